/// <summary>
/// A callback with three ints (XBCharacterManager: role id, partner id, partner level).
/// </summary>
public delegate void SteinType3IntDele(int value1, int value2, int value3);
