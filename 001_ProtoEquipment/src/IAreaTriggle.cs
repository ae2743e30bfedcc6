/// <summary>
/// An object that scene areas and organ triggers tell when it enters an area.
/// </summary>
public interface IAreaTriggle
{
    void EnterArea(int areaId);
}
