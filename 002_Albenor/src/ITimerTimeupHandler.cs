/// <summary>
/// Tells a countdown when its time is up (NormalTimeup counts real time).
/// </summary>
public interface ITimerTimeupHandler
{
    float LeftTime { get; }

    void Setup(float duration);

    void Extend(float extention);

    bool IsTimeup(float delta);
}
