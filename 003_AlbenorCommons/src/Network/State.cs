namespace Albenor.Commons.Network
{
    /// <summary>
    /// The connector's connection states, reported through IConnector.StateChanged.
    /// </summary>
    public enum State
    {
        Unestablished,
        Connecting,
        Established,
        ConnectionFailed,
        Reconnecting,
        Disconnecting,
        WaitForPause,
        Pausing,
        Paused,
        Resuming,
        Exception
    }
}
