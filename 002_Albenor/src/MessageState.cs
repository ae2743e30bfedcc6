/// <summary>
/// A sent message's state: MessageBase.State gives Normal, Waiting after 0.2 s without an answer
/// and TimeOut after 60 s; Unknown is a listener's state before it has looked. The listeners name
/// these under their own words, listed below.
/// </summary>
public enum MessageState
{
    Unknown,
    Normal,
    Waiting,
    TimeOut,

    None = Unknown,
    Processing = Waiting,
    Quit = TimeOut,
}
