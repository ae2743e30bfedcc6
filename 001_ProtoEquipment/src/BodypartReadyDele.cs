/// <summary>
/// Raised when a body part has loaded its model.
/// </summary>
public delegate void BodypartReadyDele(CreatureBodypart bodypart);
