namespace Albenor.Commons.Network
{
    /// <summary>
    /// Called when the send queue has been idle for the heartbeat interval.
    /// </summary>
    public delegate void HeartbeatHandler(IConnector connector);
}
