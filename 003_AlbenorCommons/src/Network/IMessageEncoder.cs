/*
 * Writes one message's frame to a stream; DefaultMessageEncoder implements it.
 */
using System.IO;

namespace Albenor.Commons.Network
{
    public interface IMessageEncoder
    {
        void Encode(IMessage message, Stream stream);
    }
}
