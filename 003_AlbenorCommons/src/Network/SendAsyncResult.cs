using System;
using Albenor.Commons.Asynchronous;

namespace Albenor.Commons.Network
{
    /// <summary>
    /// A queued outgoing message and its outcome: the Response for a Request, nothing for a
    /// Notification. A timeout of 0 or less never expires.
    /// </summary>
    public class SendAsyncResult : AsyncResult<Response>
    {
        private readonly DateTime deadline;
        private readonly int timeout;

        public SendAsyncResult(IMessage request, int timeout)
        {
            Request = request;
            this.timeout = timeout;
            deadline = DateTime.UtcNow.AddMilliseconds(timeout);
        }

        public IMessage Request { get; private set; }

        public bool IsTimeout
        {
            get { return timeout > 0 && DateTime.UtcNow > deadline; }
        }

        public bool WaitResponse()
        {
            return Request is Request;
        }
    }
}
