/// <summary>
/// Low-frequency listener: SDevidedUpdater updates it once every few frames with the time gathered
/// since its last update.
/// </summary>
public interface ILFUpdateListener : IUpdateListener
{
}
