/// <summary>
/// A listener that SDevidedUpdater updates at low frequency, every few frames, with the time since
/// its last update.
/// </summary>
public interface ILFUpdateListener : IUpdateListener
{
}
