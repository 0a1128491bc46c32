/*
 * Enumerates logging categories, each carrying an uppercase label in its Description attribute.
 */
using System.ComponentModel;

namespace TorriNix.LoggingUtility.Enums;

public enum LoggingType
{
    /// <summary>
    /// Zero value, so an uninitialized LoggingType defaults to Empty.
    /// </summary>
    [Description("EMPTY")]
    Empty = 0,
    [Description("DEBUG")]
    Debug = 1,
    [Description("ERROR")]
    Error = 2,
    [Description("SOFT ERROR")]
    SoftError = 3,
    [Description("HARD ERROR")]
    HardError = 4
}
