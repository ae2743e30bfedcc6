namespace Albenor.Commons.Network
{
    /// <summary>
    /// Called on each new connection before it counts as established; writes its messages to the
    /// channel.
    /// </summary>
    public delegate void HandshakeHandler(IConnector connector, IChannel channel);
}
