/*
 * Holds a Revit family symbol with a power and length value, and formats all three as one
 * semicolon-separated line.
 */
using Autodesk.Revit.DB;

namespace RensaTec.Revit.Extentions.Calculate.Heating
{
    public class RadiatorSymbolInfo
    {
        public FamilySymbol symbol;
        public double Power;
        public double Length;

        public RadiatorSymbolInfo(FamilySymbol symbol, double Power, double Length)
        {
            this.symbol = symbol;
            this.Power = Power;
            this.Length = Length;
        }

        public override string ToString()
        {
            // A null symbol throws here, since the constructor never checks it.
            return $"symbolId={symbol.Id.ToString()};" +
                $"Power={Power.ToString()};" +
                $"Length={Length.ToString()}";
        }
    }
}
