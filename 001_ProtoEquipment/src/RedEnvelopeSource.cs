/// <summary>
/// Where a guild red packet panel was opened from (C2829 baseItem.panelType). 0 and 3 are the
/// operating list's own panel types (activity list and limited list, as GameMainMarketAndOpertionManager
/// routes them); the guild, PK hall and personal sources lie outside that list's range.
/// </summary>
public enum RedEnvelopeSource
{
    LeftNav = 0,
    Union = 1,
    Operating = 3,
    Pk = 11,
    Personal = 12,
}
