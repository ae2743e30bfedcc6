/// <summary>
/// Raised by PointManager when its point changes: the change event and the new point.
/// </summary>
public delegate void PointUpdateDele(sbyte evt, int point);
