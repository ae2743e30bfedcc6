/*
 * Opening animation driven by a CustomUIAnimatorConfig on the UI. Each configured target gets one
 * of three iTween effects: a slide up from below the screen, a rotate-and-fade-in, or a plain
 * fade-in. Completion is signalled as soon as the tweens have started, not when they end. It is
 * also signalled at once when there is no config, no entries, or the UI is inactive in the
 * hierarchy.
 */
using UnityEngine;

public class CustomUIAnimator : UIAnimatorBase
{
    /// <summary>
    /// Shared by every tween here: each effect runs for half a second, and the rotate-and-fade
    /// effect first waits 0.3 seconds.
    /// </summary>
    private static float animatorTime = 0.5f;
    private static float animatorDelayTime = 0.3f;

    public override void Play(ASteinUIBase ui)
    {
        mTarget = ui;

        var config = ui.GetComponent<CustomUIAnimatorConfig>();
        if (null == config || null == config.configs || 0 == config.configs.Length
            || false == ui.gameObject.activeInHierarchy)
        {
            HandleAnimComplete();
            return;
        }

        foreach (var item in config.configs)
        {
            if (null == item || null == item.target)
            {
                continue;
            }

            switch (item.AnimatorType)
            {
                case CustomUIAnimatorType.BottomToCenter:
                    {
                        // Starts the manual screen height plus 100 units below the local origin,
                        // then moves back to the origin.
                        item.target.transform.localPosition = Vector3.down * (SteinGUIManager.GetInstance().ManualHeight + 100);
                        iTween.MoveTo(item.target,
                            iTween.Hash("position", new Vector3(), "islocal", true, "time", animatorTime, "easeType", iTween.EaseType.easeCustomOutSin));
                    }
                    break;
                case CustomUIAnimatorType.RotateAndAlphaOne:
                    {
                        item.target.transform.rotation = Quaternion.Euler(Vector3.forward * -15);
                        // The UIWidget is added if missing so its alpha can be set near zero
                        // before FadeTo raises it to 1; includechildren set to false fades only
                        // this object.
                        var panel = item.target.EnsureComponent<UIWidget>();
                        panel.alpha = 0.01f;

                        iTween.RotateTo(item.target,
                            iTween.Hash("rotation", Vector3.zero, "time", animatorTime, "delay", animatorDelayTime));

                        iTween.FadeTo(item.target,
                            iTween.Hash("alpha", 1, "time", animatorTime, "delay", animatorDelayTime, "includechildren", false));
                    }
                    break;
                case CustomUIAnimatorType.AlphaToOne:
                    {
                        var panel = item.target.EnsureComponent<UIWidget>();
                        panel.alpha = 0.01f;

                        iTween.FadeTo(item.target,
                           iTween.Hash("alpha", 1, "time", animatorTime, "includechildren", false));
                    }
                    break;
            }
        }

        HandleAnimComplete();
    }

    public override void HandleAnimComplete()
    {
        InvokeOnAnimComplete();
    }
}
