/// <summary>Answer of SteinGUIManager.PreOpenCheck: whether a UI may open now.</summary>
public enum UIPreOpenCheckResult
{
    CanOpen,
}
