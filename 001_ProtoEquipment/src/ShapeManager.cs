/*
 * A lazily created singleton holds the role's wing shape items and the id of the worn wing.
 * Creating the instance also subscribes it to the role's token-and-goods change event. Callers
 * fill the list with AddWingItem and reset it, along with the worn id, through ClearWingData.
 */
using System.Collections.Generic;
using ProtoMount;
using ProtoCommon;

public class ShapeManager
{

    static ShapeManager wingManager;
    public static ShapeManager GetInst()
    {
        if (wingManager == null)
        {
            wingManager = new ShapeManager();
            RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt += wingManager.OnGoodsAndTockenUpdateInvoke;
        }
        return wingManager;
    }

    List<ProtoMount.MountShapeItem> roleWingList = new List<ProtoMount.MountShapeItem>();
    int curDressWingId = 0;

    public int CurDressWingId
    {
        get
        {
            return curDressWingId;
        }

        set
        {
            curDressWingId = value;
        }
    }

    public void AddWingItem(MountShapeItem item)
    {
        roleWingList.Add(item);
    }

    public void SetCurWingId(int id)
    {
        CurDressWingId = id;
    }

    public void ClearWingData()
    {
        CurDressWingId = 0;
        roleWingList.Clear();
    }

    public MountShapeItem GetWingItem(int wingid)
    {
        // Linear search by id that returns the first match, or null when no item has the id, as
        // with an empty list.
        for(int i = 0;i < roleWingList.Count;i++)
        {
            if(roleWingList[i].id == wingid)
            {
                return roleWingList[i];
            }      
        }
        return null;
    }

    public List<ProtoMount.MountShapeItem> GetWingInfoList()
    {
        return roleWingList;
    }
    
    void OnGoodsAndTockenUpdateInvoke()
    {
    }
}
