/*
 * Callback that tells a connector's handlers of each new State.
 */
namespace Albenor.Commons.Network
{
    public delegate void StateChangedHandler(IConnector connector, State state);
}
