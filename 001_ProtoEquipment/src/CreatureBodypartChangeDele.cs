/// <summary>
/// Raised by CharacterViewData when a body part is put on (bAdd) or taken off a creature.
/// </summary>
public delegate void CreatureBodypartChangeDele(CreatureCorporalityElementData bodypartData, bool bAdd);
