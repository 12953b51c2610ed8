using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using RensaTec.Revit.Extentions.Calculate.Heating;
using RensaTec.Revit.Extentions.Common.Controls.Modify2MenuCommands;
using RensaTec.Revit.Extentions.Common.Controls.SortMarkClasses.Config;
using RensaTec.Revit.Extentions.Utilities;
using RensaTec.Utilities.AppDomainUtils;
using Xunit;
using PointType = RensaTec.Revit.Extentions.Common.Controls.Modify2MenuCommands.CalculateCoordinates.CurveCalculationtype;

namespace RensaTec.Tests
{
    /// <summary>
    /// Joining the AppDomain collection shares the AppDataFolder fixture. It also keeps these tests
    /// from running at the same time as others that change domain settings, such as the display
    /// name set below.
    /// </summary>
    [Collection("AppDomain")]
    public class ExtentionsTests
    {
        private readonly Document _doc = new Document();
        private readonly UIApplication _uiApp;

        public ExtentionsTests()
        {
            _uiApp = new UIApplication(new UIDocument(_doc));
        }

        /// <summary>
        /// Every element is built in _doc, so it belongs to the active document. The test passes
        /// the Mark parameter's data type because only a text parameter gets the coordinates.
        /// </summary>
        private Element ElementWithMark(Location location, ForgeTypeId dataType)
        {
            var element = new Element(_doc) { Location = location };
            element.Parameters.Add(new Parameter(new Definition("Mark", dataType)));
            return element;
        }

        /// <summary>
        /// Gives null while the parameter has never been set.
        /// </summary>
        private static string Mark(Element element)
        {
            return element.LookupParameter("Mark").AsString();
        }

        [Fact]
        public void MenuShowsOnlyForElementsOfTheActiveDocument()
        {
            var elements = new List<Element> { new Element(_doc) };
            Assert.True(CalculateCoordinatesCommand.SetCalculateCoordinatesMenu(elements, _uiApp));

            // A single element from a second document that is not the active one is enough to make
            // the check fail for the whole list.
            elements.Add(new Element(new Document()));

            Assert.False(CalculateCoordinatesCommand.SetCalculateCoordinatesMenu(elements, _uiApp));
        }

        [Fact]
        public void CoordinatesAreWrittenIntoTextParameters()
        {
            Element point = ElementWithMark(new LocationPoint(new XYZ(1, 2, 3)), SpecTypeId.String.Text);
            Element line = ElementWithMark(new LocationCurve(Line.CreateBound(XYZ.Zero, new XYZ(10, 0, 0))), SpecTypeId.String.Text);
            // Mark has a length data type here, so the command leaves it unset.
            Element number = ElementWithMark(new LocationPoint(XYZ.Zero), new ForgeTypeId("autodesk.spec.aec:length-2.0.0"));
            // The fourth element has no Mark parameter, and the command must pass over it without
            // throwing.
            var elements = new List<Element> { point, line, number, new Element(_doc) { Location = new LocationPoint(XYZ.Zero) } };

            CalculateCoordinatesCommand.CalculateCoordinates(PointType.MiddlePoint, "Mark", elements, _uiApp);

            // (1, 2, 3) ft is 304.8, 609.6 and 914.4 mm, which round to 305, 610 and 914.
            Assert.Equal("X=305;Y=610;Z=914", Mark(point));
            // The middle point of the 0 to 10 ft line is at 5 ft, which is 1524 mm.
            Assert.Equal("X=1524;Y=0;Z=0", Mark(line));
            Assert.Null(Mark(number));
        }

        [Fact]
        public void CurvePointsFollowThePointType()
        {
            Element line = ElementWithMark(new LocationCurve(Line.CreateBound(new XYZ(0, 0, 1), new XYZ(10, 0, 1))), SpecTypeId.String.Text);

            CalculateCoordinatesCommand.CalculateCoordinates(PointType.StartPoint, "Mark", new List<Element> { line }, _uiApp);
            // The start point's Z of 1 ft is 304.8 mm, which rounds to 305. The end point at 10 ft
            // gives X=3048.
            Assert.Equal("X=0;Y=0;Z=305", Mark(line));

            CalculateCoordinatesCommand.CalculateCoordinates(PointType.EndPoint, "Mark", new List<Element> { line }, _uiApp);
            Assert.Equal("X=3048;Y=0;Z=305", Mark(line));
        }

        [Fact]
        public void SharedCoordinatesTurnAndMoveThePoint()
        {
            // Places the project 100 ft east, 200 ft north and 10 ft up, turned a quarter turn.
            // This changes only this test's document.
            _doc.ActiveProjectLocation = new ProjectLocation(new ProjectPosition(100, 200, 10, Math.PI / 2));
            var element = new Element(_doc) { Location = new LocationPoint(new XYZ(1, 0, 0)) };

            // With the angle at π/2, cos is about 0 and sin is 1. X becomes 1·0 − 0 + 100 = 100
            // ft, which is 30480 mm. Y becomes 1·1 + 0 + 200 = 201 ft, which is 61264.8 and rounds
            // to 61265. Z becomes 0 + 10 = 10 ft, which is 3048 mm.
            Assert.Equal("X=30480;Y=61265;Z=3048", new CalculateCoordinates(_uiApp, true).CalculateCoordinatess(element, PointType.StartPoint));
            Assert.Equal("X=305;Y=0;Z=0", new CalculateCoordinates(_uiApp, false).CalculateCoordinatess(element, PointType.StartPoint));
            // An element with no Location gives the empty text.
            Assert.Equal("", new CalculateCoordinates(_uiApp, false).CalculateCoordinatess(new Element(_doc), PointType.StartPoint));
        }

        [Fact]
        public void SortDataHasAStartPlaneAndAnUnboundCopy()
        {
            var modelCurve = new ModelCurve(_doc, Line.CreateBound(new XYZ(1, 1, 0), new XYZ(1, 1, 5)));

            // A null second argument is accepted, while a null modelCurve throws, as the last
            // assert checks.
            var data = new SortCurvesData(modelCurve, null);

            // The start plane sits at the curve's start point, and its normal is the unit
            // direction from (1,1,0) to (1,1,5).
            Assert.True(data.StartPlane.Origin.IsAlmostEqualTo(new XYZ(1, 1, 0)));
            Assert.True(data.StartPlane.Normal.IsAlmostEqualTo(new XYZ(0, 0, 1)));
            Assert.True(data.Curve.GetEndPoint(1).IsAlmostEqualTo(new XYZ(1, 1, 5)));
            // CurveUnbound is an unbound copy, so asking it for an end point throws, while Curve
            // keeps both end points.
            Assert.Throws<InvalidOperationException>(() => data.CurveUnbound.GetEndPoint(1));
            Assert.Equal("modelCurve", Assert.Throws<ArgumentNullException>(() => new SortCurvesData(null, data.Curve)).ParamName);
        }

        [Fact]
        public void RadiatorSymbolIsDescribed()
        {
            var symbol = new FamilySymbol(_doc);

            // Prints the id through ElementId.ToString, which is its number.
            Assert.Equal("symbolId=" + symbol.Id + ";Power=1500;Length=2", new RadiatorSymbolInfo(symbol, 1500, 2).ToString());
        }

        [Fact]
        public void NameCheckShowsItsMessages()
        {
            // Sets the process-wide display name that every message box uses as its caption.
            ConfigAppDomain.SetComponentDisplayName("Tools Display");

            Assert.Empty(BoxesShownBy(() => Assert.True(StringUtilities.CheckForValidName("Wall 1"))));
            Assert.Equal(new[] { "Tools Display: The name can not be empty." },
                BoxesShownBy(() => Assert.False(StringUtilities.CheckForValidName(""))));
            // The message lists the refused symbols separated by spaces.
            Assert.Equal(new[] { @"Tools Display: The name can not contain any of these symbols: \ : { } [ ] | ; < > ? ` ~" },
                BoxesShownBy(() => Assert.False(StringUtilities.CheckForValidName("Wall{1}"))));
        }

        /// <summary>
        /// Closes every message box the action shows and returns "caption: text" of each.
        /// </summary>
        private static List<string> BoxesShownBy(Action action)
        {
            var shown = new List<string>();
            // This WinForms Timer ticks only while a message loop runs. A modal message box runs
            // one, so each tick closes the open box and lets the action go on.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                // Works on a copy because closing a form takes it out of OpenForms during the
                // loop.
                foreach (Form form in new List<Form>(Application.OpenForms.Cast<Form>()))
                {
                    // The form's Text is the caption, so the message comes from the box form's
                    // private field msgbox_text.
                    string text = (string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                    shown.Add(form.Text + ": " + text);
                    form.Close();
                }
            };
            timer.Start();
            action();
            // Stopping before returning keeps a later tick from closing forms shown elsewhere.
            timer.Stop();
            return shown;
        }
    }
}
