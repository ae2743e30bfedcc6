/// <summary>
/// The gift sent to a friend's zone (C1214 giftType): 1 flower, 2 praise, 3 car.
/// </summary>
public enum EnumZoneGiverType
{
    flower = 1,
    praise = 2,
    car = 3,
}
