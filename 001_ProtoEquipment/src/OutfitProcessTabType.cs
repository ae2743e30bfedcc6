/// <summary>
/// The tabs of the equipment-processing screen, by the index that OutfitProcessModule's SWITCH_UI
/// opens: 0-4 on the regular hub, 6-8 on the god hub; Baptize and Decompose open no panel.
/// </summary>
public enum OutfitProcessTabType
{
    Strength = 0,
    Recast = 1,
    Hole = 2,
    Make = 3,
    Precision = 4,
    Baptize = 5,
    UpdateGod = 6,
    Decompose = 9,
}
