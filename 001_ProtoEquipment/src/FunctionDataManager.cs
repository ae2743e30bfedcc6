/*
 * A lazily created singleton that records which game functions are open, keyed by function id. The
 * id constants name individual functions. Callers register items with SetFunAllList and mark them
 * open with SetFunStateToOpen. GetFunState, IsOpen and SetObjectActiveByFunState answer queries,
 * and any id that was never registered counts as Open. GetOpenFunctionListByType builds a sorted
 * menu of open top-level items for a bitmask of flyType values. GetCloseDes reads a separate
 * source, the DefaultFunctionData message, so ClearData does not affect it.
 */
using UnityEngine;
using System.Collections.Generic;
using Albenor;
using ProtoActivity;


/***
 * 功能开放
 * 
 * ***/
public class FunctionDataManager
{
    /// <summary>
    /// Shared instance, created on the first call to GetInstance and reused after that.
    /// </summary>
    static FunctionDataManager mInstance = null;
    public static FunctionDataManager GetInstance()
    {
        if (mInstance == null)
        {
            mInstance = new FunctionDataManager();
        }
        return mInstance;
    }
    /// <summary>
    /// Function ids, meant to be passed as the id argument of GetFunState, IsOpen and the other
    /// lookups below.
    /// </summary>
    public static int STRENGTH = 101;
    public static int UPGRADE = 102;
    public static int GEM = 103;
    public static int PRECISION = 104;
    public static int BLESS = 105;
    public static int MAKE = 106;
    public static int UPGRADE_GOD = 107;    //装备进阶
    public static int STRENGTH_GOD = 108;   //装备进化
    public static int FLY_GOD = 110;

    public static int GRADE = 7001;            //渡劫
    public static int REDPACK = 7002;          //红包系统

    public static int GOD_WEAPON = 707;//神武升级点化
    public static int SKILL_GENIUS = 7703;       //技能天赋功能id
    public static int SKILL_PRACTICE = 28;       //技能修缮
    public static int SKILL_TRANSIT = 29;       //技能转移
    public static int BABY_WANDER = 31;     //宝宝游历
    public static int FAQI_LINGSHI = 32;//发起斗法灵石
    public static int FAQI_CAST = 33;//发起斗法投注
    public static int FELLOW_TRAVEL = 7305;    //伙伴游历
    public static int TASK_GUARD = 10022;       //日常任务
    public static int TASK_RUNSHOP = 10023;       //日常任务
    public static int AUCTION = 4501;   //拍卖系统
    public static int SOUL = 9;         //命魂
    public static int SOUL_FIVE = 7308; //命魂祈福
    public static int SHAPE_WARDROBE = 2306;        //坐骑衣柜系统
    public static int SHAPE_WING = 15;              //翅膀
    public static int VIP = 7003;//vip系统
    public static int INTER = 111;//交互
    public static int FAIRYMETHOD = 16; //仙族功法
    public static int BABY = 30;              //宠物系统
    //功能开放和功能限制
    public C0496_GameFunctionListNotifyMessage DefaultFunctionData;
    /// <summary>
    /// Public list that ClearData empties together with funAllList.
    /// </summary>
    public List<GameFunctionDataItem> funItemInfoList = new List<GameFunctionDataItem>();
    /// <summary>
    /// Maps function id to its item, using IntEqualityComparer for key comparison. The stored items
    /// are references, so state written through this table changes the items themselves.
    /// </summary>
    private Dictionary<int, GameFunctionDataItem> funAllList = new Dictionary<int, GameFunctionDataItem>(new IntEqualityComparer());
    /// <summary>
    /// Dictionary.Add throws on a duplicate key, so each id can be registered only once between
    /// calls to ClearData.
    /// </summary>
    public void SetFunAllList(int id, GameFunctionDataItem index)
    {
        funAllList.Add(id, index);
    }
    /// <summary>
    /// Ids missing from the table are ignored. State 1 is the value that GetOpenFunctionListByType
    /// treats as open.
    /// </summary>
    public void SetFunStateToOpen(int id)
    {
        if (funAllList.ContainsKey(id))
            funAllList[id].state = 1;
    }

    /// <summary>
    /// An unregistered id reports Open, so a function is blocked only if it was registered with a
    /// non-open state.
    /// </summary>
    public EnumFunctionState GetFunState(int id)
    {
        if (funAllList.ContainsKey(id))
        {
            return (EnumFunctionState)funAllList[id].state;
        }
        else
            return EnumFunctionState.Open;
    }
    /// <summary>
    /// type is a bitmask: an item qualifies when bit flyType is set in it. For example, type 6
    /// (binary 110) accepts flyType 1 and 2 but not 0. Only items with state 1 and subFunctionId 0
    /// are returned.
    /// </summary>
    public List<GameFunctionDataItem> GetOpenFunctionListByType(int type)
    {
        List<GameFunctionDataItem> funlist = new List<GameFunctionDataItem>();
        foreach (GameFunctionDataItem data in funAllList.Values)
        { 
            // While function 109 is closed, its state is recomputed from whether the main player
            // has god equipment. The result is written into the stored item, so once it becomes 1
            // it is never checked again.
            if (data.functionId == 109 && data.state == 0)
            {
                GameRolePlayer mainPlayer = RoleCharacter.GetInstance().RolePlayer;
                data.state = mainPlayer.equipmentmanager.HasGodEquip() ? 1 : 0;
            }

            if (data.state == 1 && data.subFunctionId == 0 && (((1 << data.flyType) & type) != 0))
                funlist.Add(data);
        }
        funlist.Sort(new System.Comparison<GameFunctionDataItem>(CompareGameFunctionData));
        return funlist;
    }


    /// <summary>
    /// Orders items by the key x*10+y. For example, x=1,y=9 gives 19 and sorts before x=2,y=3,
    /// which gives 23. A y of 10 or more can collide with the next x: x=1,y=10 and x=2,y=0 both
    /// give 20. If either argument is null, the method returns -1.
    /// </summary>
    public int CompareGameFunctionData(GameFunctionDataItem a, GameFunctionDataItem b)
    {
        if (a != null && b != null)
        {
            int index = a.x * 10 + a.y;
            int indexb = b.x * 10 + b.y;
            if (index > indexb)
                return 1;
            else if (index == indexb)
                return 0;
        }
        return -1;
    }

    /// <summary>
    /// 清理数据
    /// </summary>
    public void ClearData()
    {
        // After this call every id reads as Open until items are registered again.
        // DefaultFunctionData is kept, so GetCloseDes still answers.
        funItemInfoList.Clear();
        funAllList.Clear();
    }
    public int index;
    public Vector3 TargetPos;
    /// <summary>
    /// 控制游戏对象根据功能开放状态 设置此对象是否激活
    /// </summary>
    /// <param name="obj">游戏对象</param>
    /// <param name="id">功能id</param>
    /// <returns>打开则返回设置过的游戏对象否则返回null</returns>
    public GameObject SetObjectActiveByFunState(GameObject obj, int id)
    {
        // Returns null when the function is closed, so the caller can tell whether the object is
        // shown from the return value alone.
        if (GetFunState(id) == EnumFunctionState.Open)
        {
            obj.SetActive(true);
            return obj;
        }
        else
        {
            obj.SetActive(false);
            return null;
        }
    }
    public bool IsOpen(int id)
    {
        return GetFunState(id) == EnumFunctionState.Open;
    }
    public int functionId;
    public string GetCloseDes(int id)
    {
        // Scans the default message list in order and returns the first matching closeDes. It
        // returns an empty string when there is no message, no list or no match.
        if (DefaultFunctionData != null && DefaultFunctionData.gameFunctionDataItemList != null)
        {
            for (int i = 0; i < DefaultFunctionData.gameFunctionDataItemList.Count; ++i)
            {
                GameFunctionDataItem item = DefaultFunctionData.gameFunctionDataItemList[i];
                if (item.functionId == id)
                {
                    return item.closeDes;
                }
            }
        }
        return string.Empty;
    }
}
