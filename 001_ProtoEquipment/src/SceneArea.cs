/*
 * Scene jump areas and shared grid helpers. SteinSceneArea is a trigger region: Init shows it only
 * when the role holds a quest from questList, keeps that visibility updated from quest events, and
 * loads an effect. Entering the trigger reports areaId to any IAreaTriggle on the collider, and
 * Release unsubscribes and destroys the area. JumpTargetStr and SceneAreaData are serializable
 * records. SteinSceneCommon holds pass lookup tables, eight-way direction constants and
 * conversions, and ground and distance helpers.
 */
using UnityEngine;
using Albenor.Commons.Bundles;
using System.Collections.Generic;
using ProtoQuest;

public class SteinSceneArea : ASceneResData {

	public int areaId = 0 ;
	public string targetMapId;
	public Vector3 targetMapPos;
	public int targetDirection = 0 ;

	public string targetMapName;
	public int minLevel;
	public int maxLevel;

	public string effectId;

	//跳转地图地区列表
	public List<JumpTargetStr> jumpTargetList;
	public List<int> questList;
	//跳转点ID
	public int jumpPointID;

	/// <summary>
	/// Colliders without an IAreaTriggle component are ignored.
	/// </summary>
	void OnTriggerEnter( Collider other){
		
		if( other == null ) return ;
        IAreaTriggle owner = other.GetComponent<IAreaTriggle>();
        if (owner != null)
        {
            owner.EnterArea( areaId );
        }
		
	}

	/// <summary>
	/// rotVec is applied as Euler angles. The area is then snapped onto the ground before its
	/// effect is loaded asynchronously.
	/// </summary>
	public void LoadEffect(string effid , Vector3 rotVec)
	{	
		var box = gameObject.EnsureComponent<BoxCollider>();
		box.enabled = true;
		// The trigger box has a fixed size and is raised 4.5 units, regardless of the effect
		// loaded.
		box.size = new Vector3(8.08f, 10.12f, 4.9f);
		box.center = new Vector3(0f, 4.5f, 0f);
		
		transform.eulerAngles = rotVec;
		
		//球心向下发射一条线段，获取地点
		RaycastHit  hit;
		// The ray starts 500 units above the area and is 800 long, so it finds ground from 500
		// above to 300 below. Mask 2048 is 1 << 11, so only layer 11 is hit. With no hit, the
		// position is kept.
		if( Physics.Raycast( transform.position + new Vector3(0,500,0), Vector3.down, out hit, 800 , 2048 ) ){
			transform.position = new Vector3( hit.point.x , hit.point.y , hit.point.z );
		}
		
		// The asset path is the enum name EFFECT, a slash, then effid.
		IAsyncResult<GameObject> asetRes = BundleResources.GetResources().LoadAssetAsync<GameObject>(SteinResType.EFFECT.ToString() + "/" + effid);
		asetRes.OnCallback(( r )=>{
			
			// On a load error, a warning is logged and no effect is created.
			if( !string.IsNullOrEmpty( r.Error ) ){
				
				Debug.LogWarningFormat("加载特效 [{0}] 失败.Error：{1}", effid,asetRes.Error );
				return;
			}
			
			var go =  GameObject.Instantiate<GameObject>(r.Result);
			go.transform.SetParent( transform , false );
			// The effect is parented in local space and sits 3 units above the area's origin.
			go.transform.localPosition = Vector3.up*3.0f;
		});
	}

    public void Init() {
        //特效处理
        bool questResult = false;
        // Only areas with quest requirements subscribe to quest events. Areas without them are
        // always shown.
        if (questList != null && questList.Count > 0)//有填写任务需求的需要验证
        {
            RoleCharacter.GetInstance().RolePlayer.questManager.roleQuestEvent +=HandleOnQuestUpdate;
            questResult = CheckQuestSatify();
        }
        else
        {
            questResult = true;
        }
        if (questResult)
        {
            gameObject.SetActive(true);
        }
        else
        {
            gameObject.SetActive(false);
        }
        // The effect is loaded even when the area starts hidden.
        LoadEffect(effectId, targetMapPos);
    }
    //检查任务 满足返回true
    private bool CheckQuestSatify()
    {
        // An empty list counts as not satisfied here. Init never reaches this call for an empty
        // list.
        if (questList == null || questList.Count <= 0)
        {
            return false;
        }
        else
        {
            // Satisfied when any quest the role holds has a questId listed in questList.
            return RoleCharacter.GetInstance().RolePlayer.questManager.roleQuestList.Find(o => questList.Contains(o.questId))!=null; 
        }

    }
    public void Release() {
        // Removing a handler that was never added does nothing, so areas without quests can be
        // released the same way.
        RoleCharacter.GetInstance().RolePlayer.questManager.roleQuestEvent -= HandleOnQuestUpdate;
        GameObject.Destroy(gameObject);
    }
    void HandleOnQuestUpdate( GameQuestManager questManager)
    {
        bool result = CheckQuestSatify();
        // Visibility changes only when the quest result differs from the current state.
        if (result&&!gameObject.activeSelf)
        {
            gameObject.SetActive(true);
        }
        else if(!result && gameObject.activeSelf)
        {
            gameObject.SetActive(false);
        }
    }
}

[System.Serializable]
public   class JumpTargetStr
{
    public string targetMapId;
    public string targetMapName;
    public int targetPosX;
    public int targetPosZ;
    public int targetDirection;
    public int minLevel;
    public int maxLevel;
	
};

[System.Serializable]
public class SceneAreaData
{
	public int areaId;
	public GameObject areaNode;  //收到场景有效区域大小
};

public class SteinSceneCommon
{
    private static readonly string[] DOODADS_PASS_NAME = new string[] 
    {
        "Untagged",
    };

    private static readonly int[] DOODADS_PASS_STEP = new int[] 
    {
        2,
    };

    /// <summary>
    /// An out-of-range index gives an empty string.
    /// </summary>
    public static string GetPassName(int index)
    {
        if (index >= 0 && index < DOODADS_PASS_NAME.Length)
        {
            return DOODADS_PASS_NAME[index];
        }
        else
        {
            return string.Empty;
        }
    }

    /// <summary>
    /// An out-of-range index gives 0.
    /// </summary>
    public static int GetPassStep(int index)
    {
        if (index >= 0 && index < DOODADS_PASS_STEP.Length)
        {
            return DOODADS_PASS_STEP[index];
        }
        else
        {
            return 0;
        }
    }
    //GRID 八方向代号
    /// <summary>Layer that other actors move to while the skill role camera shows the player (AttChangeTextPopup moves them back from 22).</summary>
    public const int LAYER_TRANSPARENT = 22;

    /// <summary>
    /// Codes go clockwise from up (+z) in 45-degree steps, which matches DirToEuler and the offsets
    /// in DirToFacePoint.
    /// </summary>
    public const byte GRID_DIR_UP = 0;
    public const byte GRID_DIR_UR = 1;
    public const byte GRID_DIR_RIGHT = 2;
    public const byte GRID_DIR_DR = 3;
    public const byte GRID_DIR_DOWN = 4;
    public const byte GRID_DIR_DL = 5;
    public const byte GRID_DIR_LEFT = 6;
    public const byte GRID_DIR_UL = 7;

    /// <summary>
    /// Axis directions add a unit offset, while diagonals add 0.5 on both x and z. For example, UR
    /// from (0,0,0) gives (0.5,0,0.5). Unknown codes fall back to forward.
    /// </summary>
    public static Vector3 DirToFacePoint( int dir , Vector3 origin )
    {
        Vector3 offset;
        switch( dir )
        {
            case GRID_DIR_UP:
                offset = new Vector3(0,0,1); break;
            case GRID_DIR_UR:
                offset = new Vector3(1.0f/2.0f , 0 , 1.0f/2.0f ); break;
            case GRID_DIR_RIGHT:
                offset = new Vector3(1,0,0); break;
            case GRID_DIR_DR:
                offset = new Vector3(1.0f/2.0f , 0 , -1.0f/2.0f ); break;
            case GRID_DIR_DOWN:
                offset = new Vector3(0,0,-1); break;
            case GRID_DIR_DL:
                offset = new Vector3(-1.0f/2.0f , 0 , -1.0f/2.0f ); break;
            case GRID_DIR_LEFT:
                offset = new Vector3(-1,0,0); break;
            case GRID_DIR_UL:
                offset = new Vector3(-1.0f/2.0f , 0 , 1.0f/2.0f ); break;
            default:
                offset = Vector3.forward; break;
        }
        return origin + offset;
    }

    public static float DirToEuler(byte dir)
    {
        // Each code is 45 degrees, so 3 gives 135.
        return 45*dir;
    }

    public static byte EulerToDir(float eulerDegree)
    {
        // Adding 22.5 before dividing by 45 rounds to the nearest sector. 350 gives 372, then 12,
        // then 0. -30 gives -7.5, which truncates to -7, wraps to 353 and becomes 7.
        int eulerDegreeInt = (int)(eulerDegree + 22.5f);
        eulerDegreeInt %= 360;
        if (eulerDegreeInt < 0) 
        {
            eulerDegreeInt += 360;
        }
        byte dirIndex = (byte)(eulerDegreeInt / 45 );
        return dirIndex;
    }

    /// <summary>
    /// Gives the horizontal distance with height ignored, as a plain magnitude rather than its
    /// square.
    /// </summary>
    public static float SqrDistanceXZ(Transform from, Transform to)
    {
        Vector3 vDistance = to.position - from.position;
        vDistance.y = 0;
        return vDistance.magnitude;
    }
    public static Vector3 GetGroundPos(Vector3 pos, int groundMask)
    {
        RaycastHit hitInfo;
        // The ray starts 3000 units above pos with unlimited length. If nothing on groundMask is
        // hit, pos is returned unchanged.
        if (Physics.Raycast(pos + Vector3.up * 3000.0f, Vector3.down, out hitInfo, float.PositiveInfinity, groundMask))
        {
            return hitInfo.point;
        }
        else
        {
            return pos;
        }
    }
};
