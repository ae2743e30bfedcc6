/// <summary>
/// High-frequency listener: SDevidedUpdater updates it every frame, before the other listeners.
/// </summary>
public interface IHFUpdateListener : IUpdateListener
{
}
