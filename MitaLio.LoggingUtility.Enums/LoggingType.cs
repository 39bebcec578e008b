/*
 * Logging severity levels, each carrying a Description attribute with its display text.
 */
using System.ComponentModel;

namespace MitaLio.LoggingUtility.Enums;
public enum LoggingType
{
    /// <summary>
    /// Being zero, Empty is the value of any uninitialized LoggingType.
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
    HardError = 4,
}
