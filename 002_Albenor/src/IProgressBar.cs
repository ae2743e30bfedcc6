/// <summary>
/// A loading bar with a tip text; UpdateProgress takes 0 to 1.
/// </summary>
public interface IProgressBar
{
    string Tip { get; set; }

    bool ShowProgress { get; set; }

    void UpdateProgress(float progress);
}
