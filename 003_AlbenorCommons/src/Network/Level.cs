namespace Albenor.Commons.Network
{
    /// <summary>
    /// Log levels of the connector, lowest first: a message is logged when LogLevel is at or below
    /// its level.
    /// </summary>
    public enum Level
    {
        Debug,
        Info,
        Warn,
        Error
    }
}
