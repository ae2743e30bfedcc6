/// <summary>A module's UI has opened.</summary>
public delegate void UIOpenDele(ASteinModuleBase module, ASteinUIBase ui);
