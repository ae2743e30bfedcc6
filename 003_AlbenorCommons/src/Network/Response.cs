/*
 * A received answer that carries the sequence of its Request.
 */
namespace Albenor.Commons.Network
{
    public class Response : AbstractMessage
    {
        public Response(int commandId, int sequence, byte[] buffer) : base(commandId, sequence, buffer)
        {
        }
    }
}
