/// <summary>
/// Something whose loading progress a loading screen shows: Progress from 0 to 1, and an event when
/// it changes.
/// </summary>
public interface IProgressObject
{
    event ProgressChangeDele OnProgressChange;

    float Progress { get; }

    void ResetProgress();
}
