namespace ObmeNia.Framework
{
    /// <summary>
    /// Type (level) of a log
    /// </summary>
    public enum LogType
    {
        /// <summary>
        /// Tests expect each name to equal the stored Level. Values run from least to most severe.
        /// </summary>
        Trace,
        Debug,
        Info,
        Warn,
        Error,
        Fatal
    }
}
