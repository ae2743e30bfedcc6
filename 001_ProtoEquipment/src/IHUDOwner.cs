using UnityEngine;

/// <summary>
/// What a head-up display needs from the object it follows: its bones, its view and the events
/// that make the display react.
/// </summary>
public interface IHUDOwner : ICreatureBip
{
    event SteinSimpleDele OnCharactorLayerChange;
    event SteinSimpleDele OnCharacterHit;
    event SteinSimpleDele OnCharacterSelected;
    event SteinSimpleDele OnHudSourceReady;
    event SteinBoolDele OnCharacterRide;

    bool HudSourceReady { get; }

    CreatureView HUDCreatureView { get; }

    Transform dummy { get; }
}
