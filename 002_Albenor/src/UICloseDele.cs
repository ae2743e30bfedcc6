/// <summary>A module's UI, given by module id and UI index, has closed.</summary>
public delegate void UICloseDele(int moduleID, int uiIndex);
