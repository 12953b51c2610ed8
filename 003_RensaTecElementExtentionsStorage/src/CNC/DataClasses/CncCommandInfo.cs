/*
 * Holds one CNC command entry (the command, its code text, a dimension from start or end, a length
 * and a tolerance) as a bindable object. Each property setter stores its value and then raises
 * PropertyChanged with that property's name.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using RensaTec.ElementExtentions.StorageClasses.CNC.DataClasses.CncCommandInfoEditor;
using System.Runtime.CompilerServices;

namespace RensaTec.ElementExtentions.StorageClasses.CNC.DataClasses
{
    public class CncCommandInfo : INotifyPropertyChanged
    {
        /// <summary>
        /// Raised by every setter, so a bound view sees each new value.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        private CncCommand command;
        private double commandLength;
        private double dimensionFromStartEnd;
        private double commandTolerance;
        /// <summary>
        /// Starts as an empty string, so a parameterless instance reports a non-null CommandCode
        /// until something assigns null.
        /// </summary>
        private string commandCode = "";

        public CncCommandInfo()
        {

        }
        /// <summary>
        /// Assigns through the properties rather than the fields, so each one raises
        /// PropertyChanged. No handler can be attached yet, so those events go nowhere.
        /// </summary>
        public CncCommandInfo(CncCommand command, string commandCode, double dimensionFromStartEnd, double commandLength, double commandTolerance)
        {
            Command = command;
            CommandCode = commandCode;
            DimensionFromStartEnd = dimensionFromStartEnd;
            CommandLength = commandLength;
            CommandTolerance = commandTolerance;
        }
        public CncCommand Command
        {
            get => command;
            // Raises the event even when the new value equals the old one.
            set { command = value; OnPropertyChanged(); }
        }
        public string CommandCode
        {
            get => commandCode;
            set { commandCode = value; OnPropertyChanged(); }
        }
        public double DimensionFromStartEnd
        {
            get => dimensionFromStartEnd;
            set { dimensionFromStartEnd = value; OnPropertyChanged(); }
        }
        public double CommandTolerance
        {
            get => commandTolerance;
            set { commandTolerance = value; OnPropertyChanged(); }
        }
        public double CommandLength
        {
            get => commandLength;
            set { commandLength = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// CallerMemberName fills in the calling property's name, so the CommandLength setter sends
        /// "CommandLength".
        /// </summary>
        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // The null-conditional call skips raising when nothing is subscribed.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
