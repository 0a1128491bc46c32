namespace TorriNix.Revit.UnitUtilities
{
    /// <summary>
    /// Converts display units to the host's internal unit, the foot.
    /// </summary>
    public static class UnitsToApiConversionExtensionMethods
    {
        public static double DUT_MILLIMETERS_ToApi(this double millimeters)
        {
            return millimeters / 304.8;
        }
    }
}
