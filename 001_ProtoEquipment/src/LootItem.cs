/*
 * A single piece of loot in the scene, driven by its own Update in two phases. After SetData and
 * SetLootView build the model and a ground effect, BeginPopup launches it with a velocity that
 * gravity pulls down until it lands on the RuntimeTerrain ground. Once it has landed and
 * minLootTime has passed, CanLoot lets a manager call Loot. Loot hides the model, attaches a trail
 * effect and steers the object straight at a target transform until it is within hitRadius, then
 * the item releases its view and effects and destroys itself. It also exposes bones, a display
 * name and events for the HUD.
 */
using System;
using UnityEngine;
using LormeZa.Move;

public class LootItem : MonoBehaviour, ICreatureBip, IHUDOwner
{
    private LayerMask groundMask;
    public const float G = 9.8f;

    /// <summary>
    /// Seconds after BeginPopup before CanLoot can be true; the manager overrides it to 1.
    /// </summary>
    public float minLootTime = 3.0f;
    public float kProportionalConst = 0.45f;
    public float maxSpeed = 5.0f;

    protected bool mIsDropping = false;
    protected bool mIsLooting = false;
    protected Transform mLootTarget = null;
    /// <summary>
    /// Velocity of the popup arc; only its y part changes, losing G every second.
    /// </summary>
    private Vector3 mSpeed;

    public CreatureView mLootView;
    public FXBase lootFx;

    protected float mBornTime = 0.0f;
    /// <summary>
    /// 是否可以拾取
    /// </summary>
    public bool CanLoot
    {
        get
        {
            // Example: an item popped at Time.time 10 with minLootTime 1 is lootable from 11
            // onward, but only once it has landed.
            return !mIsDropping && Time.time >= mBornTime + minLootTime;
        }
    }

    protected ProtoMap.DropEffectItem mDropItem;
    public float BornTime
    {
        get { return mBornTime; }
    }

    /// <summary>
    /// Must come before SetLootView and Name, which read mDropItem; it also fills the mask that
    /// ReachGround tests against.
    /// </summary>
    public void SetData(ProtoMap.DropEffectItem data)
    {
        groundMask = LayerMask.GetMask(new string[] { "RuntimeTerrain" });
        mDropItem = data;
    }

    /// <summary>
    /// The started ground effect is kept in lootFx so that Loot and Release can remove it.
    /// </summary>
    public void SetLootView()
    {
        mLootView.Init();
        mLootView.OnCreatureBipLoaded += LootViewBipLoaded;
        mLootView.ChangeBip(mDropItem.bipResId.ToString());
        for (int i = 0; i < mDropItem.outwardList.Count; i++)
        {
            mLootView.ChangeBodypart(new CreatureCorporalityElementData(mDropItem.outwardList[i].partType, mDropItem.outwardList[i].id.ToString()));

        }
        this.lootFx = FXManager.GetInstance().StartFX(FXType.Common, GetFxNameByQuality(), this, null, 9, default(Vector3));
    }

    /// <summary>
    /// dummy stays null until the bip has loaded and this handler has run.
    /// </summary>
    void LootViewBipLoaded()
    {
        if (OnHudSourceReady != null)
            OnHudSourceReady();

        _dummy = FindBone("Head_tx");
    }

    string GetFxNameByQuality()
    {
        string fxPath = string.Empty;
        switch (mDropItem.quality)
        {
            case 0:
                fxPath = "22096";
                break;
            case 1:
                fxPath = "22096";
                break;
            case 2:
                fxPath = "22096";
                break;
            case 3:
                fxPath = "22096";
                break;
            case 4:
                fxPath = "22096";
                break;
            case 5:
                fxPath = "22096";
                break;
            default:
                fxPath = "22096";
                break;
        }
        return fxPath;
    }
    /// <summary>
    /// hitRadius must already be set, because its square is taken here; the manager's 0.5 gives
    /// 0.25.
    /// </summary>
    public void BeginPopup(Vector3 initSpeed)
    {
        mIsDropping = true;
        mSpeed = initSpeed;
        mLootView.AnimBeginMove();

        sqrHitRadius = hitRadius * hitRadius;
        mBornTime = Time.time;
    }
    /// <summary>
    /// 碰撞判定
    /// </summary>
    public float hitRadius;
    float sqrHitRadius;
    private void Update()
    {
        if (mIsDropping)
        {
            // Per-frame gravity: an upward speed of 4 reaches zero after about 0.41 seconds.
            mSpeed.y -= G * Time.deltaTime;
            this.transform.Translate(mSpeed * Time.deltaTime);
            if (ReachGround(transform))
            {
                mIsDropping = false;
                mLootView.AnimEndMove();
            }
        }

        if (mIsLooting)
        {
            // A finished trace releases the view and effects before the object is destroyed.
            if (UpdateTrace())
            {
                mIsLooting = false;
                Release();
                XBSceneLootManager.DestroyLoot(this);
            }
        }
    }

    GameObject lootMoveFx;
    Vector3 startPos;

    /// <summary>
    /// Moves the item from the ground phase to the trace phase; Update picks this up on the next
    /// frame.
    /// </summary>
    public void Loot(Transform lootTarget)
    {
        mIsLooting = true;
        mLootTarget = lootTarget;
        if (lootFx != null)
        {
            FXManager.GetInstance().RemoveEffect(lootFx);
            lootFx = null;
        } 
        mLootView.gameObject.SetActive(false);
        UnityEngine.Object obj = GameObject.Instantiate((SteinBasicResLoader.GetInstance().GetResource("Effect/19814_diaoluotuowei_01")));
        lootMoveFx = obj as GameObject;
        lootMoveFx.transform.parent = this.transform;
        lootMoveFx.transform.localPosition = Vector3.zero;
        lootMoveFx.transform.localScale = Vector3.one;
        lootMoveFx.SetActive(false);
        lootMoveFx.SetActive(true);
        startPos = this.transform.position;
        // Without a target, the handler below fills one in when the character's bip is ready;
        // until then UpdateTrace sees null and ends the trace at once.
        if (mLootTarget == null)
        {
            RoleCharacter.GetInstance().CharacterView.MainBipReady += CharacterMainBipReady;
        }
    }

    void CharacterMainBipReady()
    {
        mLootTarget = RoleCharacter.GetInstance().FindBone("Bip01_Spine");

        if (mLootTarget == null)
        {
            mLootTarget = RoleCharacter.GetInstance().ViewTrans;
        }
    }


    Vector3 subValue;
    Vector3 desiredVelocity;
    Vector3 error;
    Vector3 currentVelocity;
    Vector3 sForce;

    /// <summary>
    /// Moves straight at the target by maxSpeed times the frame time (8 times 0.02 gives 0.16
    /// units). It reports done when no target is set or when the squared distance is within
    /// sqrHitRadius.
    /// </summary>
    private bool UpdateTrace()
    {
        if (mLootTarget == null)
        {
            return true;
        }
        subValue = mLootTarget.transform.position - this.transform.position;
        if (subValue.sqrMagnitude <= sqrHitRadius)
        {
            return true;
        }
        subValue.Normalize();
        desiredVelocity = subValue * maxSpeed;
        currentVelocity = desiredVelocity * Time.deltaTime;

        this.transform.Translate(new Vector3(currentVelocity.x, currentVelocity.y, currentVelocity.z));
        return false;
    }


    private bool UpdateTraceNew()
    {
        if (mLootTarget == null)
        {
            return true;
        }
        subValue = mLootTarget.transform.position - this.transform.position;
        if (subValue.sqrMagnitude <= sqrHitRadius)
        {
            return true;
        }
        subValue.Normalize();

        return false;
    }

    /// <summary>
    /// When the object is at or below the ground height beneath it, snaps it onto the ground and
    /// reports that it has landed.
    /// </summary>
    private bool ReachGround(Transform pos)
    {
        Vector3 gpos = MoveUtils.GetGroundPos(pos.position, groundMask);
        if (pos.position.y <= gpos.y)
        {
            pos.position = gpos;
            return true;
        }
        return false;
    }

    /// <summary>
    /// Unsubscribes the bip-ready handler, releases the view and removes any ground effect; Update
    /// calls it before the object is destroyed.
    /// </summary>
    public void Release()
    {
        RoleCharacter.GetInstance().CharacterView.MainBipReady -= CharacterMainBipReady;

        if (mLootView != null)
        {
            mLootView.ReleaseView();
        }
        if (lootFx != null)
        {
            FXManager.GetInstance().RemoveEffect(lootFx);
            lootFx = null;
        }
    }

    /// <summary>
    /// Wraps the text in a quality colour prefix and the closing [-] tag. Drop type 5 uses the
    /// quality and name of token type 5 instead of the goods name.
    /// </summary>
    public string Name
    {
        get
        {
            if (mDropItem.dropType == 5) //固定掉落
            {
                return CommonTools.GetColorByQuality(CommonTools.GetTokenTypeQuality(5)) + CommonTools.GetTokenTypeName(5) + "[-]";
            }
            return CommonTools.GetColorByQuality(CommonTools.GetTokenTypeQuality(mDropItem.quality)) + mDropItem.goodsName + "[-]";
        }
    }
    /// <summary>
    /// 获取骨骼
    /// </summary>
    /// <param name="boneName"></param>
    /// <returns></returns>
    public Transform FindBone(string boneName)
    {
        if (mLootView == null)
            return null;

        if (string.IsNullOrEmpty(boneName))
            return mLootView.transform;

        // Looks up a child path on this object first, then asks the view. An empty name returns
        // the view's root, and a missing view returns null.
        Transform t = transform.Find(boneName);
        if (t == null)
        {
            t = mLootView.FindBone(boneName);
        }

        return t;
    }
    public Transform GetTransform
    {
        get { return this.transform; }
    }

    public event SteinSimpleDele OnCharactorLayerChange;

    public event SteinSimpleDele OnCharacterHit;

    public event SteinSimpleDele OnCharacterSelected;

    public event SteinSimpleDele OnHudSourceReady;

    public event SteinBoolDele OnCharacterRide;

    public bool HudSourceReady
    {
        get
        {
            return mLootView.BipReady;
        }
    }
    private Transform _dummy;
    public int Layer
    {
        get { return 8; }
    }
    public CreatureView HUDCreatureView
    {
        get { return mLootView; }
    }

    public Transform dummy
    {
        get { return _dummy; }
    }
}
