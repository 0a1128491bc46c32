using Autodesk.Revit.DB;

namespace TorriNix.Revit.Extentions.Calculate.Heating
{
    /// <summary>
    /// Bundles a Revit family symbol with its power and length in public fields that the
    /// constructor fills without checks.
    /// </summary>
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
            // Produces semicolon-separated key=value pairs, with numbers in current-culture
            // format; a null symbol throws here.
            return "symbolId=" + symbol.Id.ToString() + ";Power=" + Power.ToString() + ";Length=" + Length.ToString();
        }
    }

}
