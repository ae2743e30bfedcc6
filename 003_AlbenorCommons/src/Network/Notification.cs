namespace Albenor.Commons.Network
{
    /// <summary>
    /// A message that expects no answer. A handler that has dealt with a received one marks it
    /// used, and it is handed to no further handler.
    /// </summary>
    public class Notification : AbstractMessage
    {
        private volatile bool used;

        public Notification(int commandId) : this(commandId, null)
        {
        }

        public Notification(int commandId, byte[] buffer) : base(commandId, 0, buffer)
        {
        }

        public bool Used
        {
            get { return used; }
        }

        public void MarkUsed()
        {
            used = true;
        }
    }
}
