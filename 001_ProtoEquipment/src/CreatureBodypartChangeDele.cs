/// <summary>
/// Raised by CharacterViewData when a body part is put on (bAdd) or taken off.
/// </summary>
public delegate void CreatureBodypartChangeDele(CreatureCorporalityElementData bodypartData, bool bAdd = true);
