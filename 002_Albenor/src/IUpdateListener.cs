/// <summary>
/// Receives the frame update from SDevidedUpdater while it is added there.
/// </summary>
public interface IUpdateListener
{
    void FrameUpdate(float deltaTime);
}
