/*
 * Distance-based LOD controller that shows and hides a whole group of objects together, optionally
 * fading their material alpha. LODManager calls LODUpdate each frame, which maps the squared
 * horizontal distance to a level index. The level past the last distance means out of view, and
 * any lower level means in view. Entering or leaving view drives a four-state machine, and Update
 * advances fades by Time.deltaTime, deactivating objects only when a fade-out ends. SetObserver
 * recomputes the level at once and sets the state without fading.
 */
using UnityEngine;
using System.Collections.Generic;

///<summary>
/// 物件组lod控制器 用于同类物件 与其它物件的关联控制
///</summary>
public class SteinLODGroup : LODObject
{
    private enum State
    {
        OutView,
        FadingIn,
        InView,
        FadingOut,
    }

    public List<GameObject> groupObjects;
    public float[] lodDistance;                     //View distance for the individual level in meters (per vertical units if the terrain is not flat)
    /// <summary>
    /// Squared copy of lodDistance built in InitInternal, so no square roots are taken; later edits
    /// to lodDistance are not picked up.
    /// </summary>
    private float[] sqrLodDistance;
    public int curLodLevel;
    public bool useFade = true;
    
    /// <summary>
    /// Alpha currently written to every group material; during fades it moves toward
    /// mGroupTargetAlpha.
    /// </summary>
    private float mGroupAlpha = 1f;
    private float mGroupTargetAlpha;

    /// <summary>
    /// Starts as OutView, the enum's first value, so the first change to an in-view level runs the
    /// enter logic.
    /// </summary>
    private State mGroupState;

    /// <summary>
    /// Editor-only markers: a sphere 100 units above each member and a wire sphere per LOD
    /// distance, truncated to an int, so 50.7 draws at 50.
    /// </summary>
    public void OnDrawGizmosSelected()
    {
        Gizmos.color = Color.red;
        foreach (var go in groupObjects)
        {
            if (go == null)
                continue;

            Gizmos.DrawSphere(go.transform.position + new Vector3(0, 100), 3);
        }
        foreach (float line in lodDistance)
        {
            int i = (int)line;
            Gizmos.DrawWireSphere(transform.position + new Vector3(0, 100), i);
        }
    }

    ///<summary>
    /// 初始化
    ///</summary>
    protected override void InitInternal()
    {
        sqrLodDistance = new float[lodDistance.Length];
        for (int i = 0; i < lodDistance.Length; i++)
        {
            sqrLodDistance[i] = lodDistance[i] * lodDistance[i];
        }
    }

    /// <summary>
    /// Runs every frame apart from LODManager, so fades go on even while disableForDebug stops
    /// level checks.
    /// </summary>
    void Update()
    {
        UpdateFade();
    }

    ///<summary>
    /// 更新LOD
    ///</summary>
    public override void LODUpdate()
    {
        // Expects ascending distances; the loop never breaks, so the highest index passed wins.
        // With lodDistance {50, 100}, the squares are {2500, 10000}; a squared distance of 4900
        // gives level 1, and 10000 or more gives level 2.
        int lodLevel = 0;
        float sqrDist = CalcuSqrDistance();
        for (int i = 0; i < sqrLodDistance.Length; i++)
        {
            if (sqrDist >= sqrLodDistance[i])
            {
                lodLevel = i+1;
            }
        }

        // Acts only on a change, so a running fade is not restarted every frame.
        if (lodLevel != curLodLevel)
        {
            curLodLevel = lodLevel;
            OnLodLevelChange(curLodLevel);
        }
    }

    /// <summary>
    /// A level equal to lodDistance.Length means beyond the last distance, so the group leaves
    /// view; with {50, 100} that is level 2, while levels 0 and 1 both keep it in view.
    /// </summary>
    protected void OnLodLevelChange(int level)
    {
        //lodDistance.Length 为最后一级lod级数 当level落在大于最后一级时认为是超出出现范围
        if (level != lodDistance.Length)
        {
            OnEnterView();
        }
        else
        {
            OnExitView();
        }
    }

    protected void SetGroupActive()
    {
        // Fading states count as active, so objects stay visible while their alpha changes.
        bool active = !(mGroupState == State.OutView);
        foreach (var obj in groupObjects)
        {
            obj.SetActive(active);
        }
    }

    ///<summary>
    /// 动态添加item到group
    ///</summary>
    ///<param name="itemGo">物件gameObject</param>
    public void AddItem(GameObject itemGo)
    {
        if (groupObjects == null)
            groupObjects = new List<GameObject>();
        if (groupObjects.Contains(itemGo))
            return;

        groupObjects.Add(itemGo);
        // A new item takes the group's current visibility; it is not given the current alpha.
        itemGo.SetActive(!(mGroupState == State.OutView));
    }

    ///<summary>
    /// 刷新距离 主要在切Observer时对LOD状态的即时修正
    ///</summary>
    public override void SetObserver(Transform observer)
    {
        base.SetObserver(observer);
        //lodUpdate时计算sqrDistance等级 判断进入新的lod或可见与否
        int lodLevel = 0;
        float sqrDist = CalcuSqrDistance();
        for (int i = 0; i < sqrLodDistance.Length; i++)
        {
            if (sqrDist >= sqrLodDistance[i])
            {
                lodLevel = i + 1;
            }
        }
        //lodLevel 如果与现在的一致，存值 判断进出group用
        curLodLevel = lodLevel;
        //判断它是属于gourpActive还是notActive
        if (curLodLevel != lodDistance.Length)
        {
            // Becomes fully visible without a fade, ending any fade in progress.
            mGroupState = State.InView;
            if (mGroupAlpha != 1f)
            {
                mGroupAlpha = 1f;
                SetAlpha(mGroupAlpha);
            }
        }
        else
        {
            // Alpha is left as it is; the objects are only deactivated below.
            mGroupState = State.OutView;
        }

        SetGroupActive();
    }

    void OnExitView()
    {
        if (mGroupState == State.OutView || mGroupState == State.FadingOut)
            return;

        //先淡出逻辑完成后再触动outview相关逻辑
        if (useFade == true)
        {
            // The fade-out starts from full opacity even if a fade-in was partway through; objects
            // stay active until UpdateFade reaches 0.
            mGroupTargetAlpha = 0.0f;
            mGroupAlpha = 1f;
            SetAlpha(mGroupAlpha);
            mGroupState = State.FadingOut;
        }
        else
        {
            mGroupState = State.OutView;
            SetGroupActive();
        }
    }

    void OnEnterView()
    {
        if (mGroupState == State.InView || mGroupState == State.FadingIn)
            return;

        if (useFade == true)
        {
            mGroupTargetAlpha = 1f;
            // Starts transparent, and the objects are activated at once so the fade-in can be
            // seen.
            mGroupAlpha = 0f;
            SetAlpha(mGroupAlpha);
            mGroupState = State.FadingIn;
            SetGroupActive();
        }
        else
        {
            mGroupState = State.InView;
            SetGroupActive();
        }
        
    }

    void UpdateFade()
    {
        if (!useFade)
            return;

        //fadeIn
        if (mGroupState == State.FadingIn)
        {
            // Alpha changes by one unit per second, so a full fade takes about a second at any
            // frame rate.
            mGroupAlpha += Time.deltaTime;
            if (mGroupAlpha >= mGroupTargetAlpha)
            {
                mGroupState = State.InView;
                // Clamped to the target, so a long frame cannot push alpha past 1.
                mGroupAlpha = mGroupTargetAlpha;
            }
            SetAlpha(mGroupAlpha);
        }
        //fadeOut
        if (mGroupState == State.FadingOut)
        {
            mGroupAlpha -= Time.deltaTime;
            if (mGroupAlpha <= mGroupTargetAlpha)
            {
                mGroupState = State.OutView;
                mGroupAlpha = mGroupTargetAlpha;
                // Deactivation waits until the fade-out has finished.
                SetGroupActive();
            }
            SetAlpha(mGroupAlpha);
        }
    }

    private void SetAlpha(float alpha)
    {
        foreach (var obj in groupObjects)
        {
            Renderer render = obj.GetComponent<Renderer>();

            // Only materials with a _Color property fade; Renderer.material gives each renderer
            // its own material instance, so shared materials keep their colour.
            if (render.material.HasProperty("_Color"))
            {
                Color tempC = render.material.GetColor("_Color");
                tempC.a = alpha;
                render.material.SetColor("_Color", tempC);
            }
        }
    }
}
