namespace TorriNix.WorkshopDrawings.Assembly.Log
{
    /// <summary>
    /// Kind of an item in the assembly error report.
    /// </summary>
    public enum ReportItemType
    {
        Error
    }
}
