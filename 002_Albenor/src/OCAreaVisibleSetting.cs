/// <summary>
/// An occlusion area with its visibility: in an OCArea's list, whether that area is seen from it;
/// in OCCamera, whether it is shown now.
/// </summary>
[System.Serializable]
public class OCAreaVisibleSetting
{
    public OCArea area;
    public OCVisibleState visibleState;

    public OCAreaVisibleSetting(OCArea area, OCVisibleState visibleState)
    {
        this.area = area;
        this.visibleState = visibleState;
    }
}
