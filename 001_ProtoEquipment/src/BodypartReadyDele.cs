/// <summary>
/// A body part of a creature finished loading.
/// </summary>
public delegate void BodypartReadyDele(CreatureBodypart bodypart);
