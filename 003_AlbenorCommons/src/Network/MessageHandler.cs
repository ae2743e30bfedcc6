/*
 * Callback for a Notification that a connector has received.
 */
namespace Albenor.Commons.Network
{
    public delegate void MessageHandler(IConnector connector, Notification notification);
}
