/// <summary>A UI has come to the foreground or gone to the background.</summary>
public delegate void UIEventDele(ASteinUIBase ui);
