/*
 * Guides the player toward a map point given on start. Each frame, the horizontal distance from
 * the role decides one of two things: a direction effect on the role turns toward the point, or a
 * second effect placed at the point is shown. Both effects belong to the shared role character, so
 * this panel only shows, hides and moves them. A 120-second countdown started on open closes the
 * panel when it ends, and stopping hides both effects.
 */
using UnityEngine;
using LormeZa.Move;

public class MapPointerDirUI : ASteinUIBase
{
    /// <summary>
    /// Found by name during widget assembly and hidden there. OnStart adds a rotation tween to it,
    /// so assembly must come first.
    /// </summary>
    private UISprite mDir;

    private Vector3 mPointer;
    private int mDegree;
    /// <summary>
    /// Created on the first open and reused afterwards. ProcessTimer is subscribed only at
    /// creation, so reopening does not add the handler twice.
    /// </summary>
    private SteinTimer mTimer;

    private TweenRotation mDirTween;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "DIR":
                {
                    SUISpriteWidget swidget = widget as SUISpriteWidget;
                    mDir = swidget.sprite;
                    mDir.gameObject.SetActive(false); 
                    break;
                }
        }
    }

    public override string DefaultLayer
    {
        get { return "main"; }
    }

    public override string Displayer
    {
        get { return "Main"; }
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }

    public override void OnStart(object param = null)
    {
        if (mDirTween == null)
        {
            mDirTween = mDir.gameObject.AddComponent<TweenRotation>();
        }

        ProtoCommon.PointItem pointitem = param as ProtoCommon.PointItem;

        // The item's y becomes the world z. The resulting position is used for the distance checks
        // and for placing the arrival effect.
        mPointer = MoveUtils.RaycastPosition(new Vector3(pointitem.x, 0, pointitem.y), 1f);
    }

    public override void OnOpenBegin()
    {
         
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();

        // 定时器
        if (mTimer == null)
        {
            mTimer = SteinTimer.GenerateCountDownTimer();
            mTimer.OnSteinTimerEvent += ProcessTimer;
        }
        // 开启定时器
        mTimer.StartTimer(120f, 0f);
        mDegree = 90;

        if (RoleCharacter.GetInstance().mTrasureFx != null)
        {
            RoleCharacter.GetInstance().mTrasureFx.SetActive(true);

            // The first child of the direction effect bobs back and forth from its local origin.
            // Update sets the far end of that motion from the distance.
            TweenPosition tp = SteinGeneralUtils.EnsureComponent<TweenPosition>(RoleCharacter.GetInstance().mTrasureFx.transform.GetChild(0).gameObject);
            tp.from = Vector3.zero; 
            tp.style = UITweener.Style.PingPong;
            tp.duration = 0.5f;

            RoleCharacter.GetInstance().mTrasureFx.transform.GetChild(0).GetComponent<ParticleSystem>().Play(true);
        }

        if (RoleCharacter.GetInstance().mTrasureFx1 != null)
        {
            RoleCharacter.GetInstance().mTrasureFx1.transform.position = mPointer; 
        }
    }

    public override void OnStop(object param = null)
    {
        if (RoleCharacter.GetInstance().mTrasureFx != null)
        {
            RoleCharacter.GetInstance().mTrasureFx.SetActive(false); 
        }

        if (RoleCharacter.GetInstance().mTrasureFx1 != null)
        {
            RoleCharacter.GetInstance().mTrasureFx1.SetActive(false); 
        }
    }

    void Update()
    {
        Vector3 p1 = mPointer - RoleCharacter.GetInstance().GetTransform.position;
        // Height is ignored so that only ground distance counts.
        p1.y = 0f; 

        // Squared distance is compared, so the threshold 10 means a distance under about 3.16
        // units.
        if (p1.sqrMagnitude < 10f)
        {

            if (RoleCharacter.GetInstance().mTrasureFx1 != null && !RoleCharacter.GetInstance().mTrasureFx1.activeSelf)
            {
                RoleCharacter.GetInstance().mTrasureFx1.SetActive(true);
            }

            if (RoleCharacter.GetInstance().mTrasureFx != null && RoleCharacter.GetInstance().mTrasureFx.activeSelf)
            {
                RoleCharacter.GetInstance().mTrasureFx.SetActive(false);
            }
        }
        else
        {
            if (RoleCharacter.GetInstance().mTrasureFx1 != null && RoleCharacter.GetInstance().mTrasureFx1.activeSelf)
            {
                RoleCharacter.GetInstance().mTrasureFx1.SetActive(false);
            }

            if (RoleCharacter.GetInstance().mTrasureFx != null)
            {
                if (!RoleCharacter.GetInstance().mTrasureFx.activeSelf)
                {
                    RoleCharacter.GetInstance().mTrasureFx.SetActive(true); 
                }

                RoleCharacter.GetInstance().mTrasureFx.transform.LookAt(mPointer);  // 寻找宝箱
                // LookAt can tilt toward a higher or lower point, so only the yaw is kept to leave
                // the effect level.
                RoleCharacter.GetInstance().mTrasureFx.transform.rotation = Quaternion.Euler(0, RoleCharacter.GetInstance().mTrasureFx.transform.eulerAngles.y, 0);

                TweenPosition tp = SteinGeneralUtils.EnsureComponent<TweenPosition>(RoleCharacter.GetInstance().mTrasureFx.transform.GetChild(0).gameObject);
                // The bob length grows with squared distance. Mathf.Lerp clamps t, so at distance
                // 50 the value 2500 gives t 0.25 and a length of 0.875, and from distance 100 on
                // the length stays 2.
                tp.to = Vector3.forward * Mathf.Lerp(0.5f, 2f, p1.sqrMagnitude / 10000.0f);
            }
        }
    }

    public void ProcessTimer(SteinTimerEvent eventType, float[] paramArray)
    {
        switch (eventType)
        {
            // Only the end of the countdown is handled.
            case SteinTimerEvent.GAMETIMER_COUNTDOWNEND:
                SelfClose();
                break;
        }
    }
}
