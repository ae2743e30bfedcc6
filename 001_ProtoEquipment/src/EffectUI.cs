/*
 * Plays one particle effect over the UI, taking the effect id from the string form of the start
 * parameter. Any running effect is stopped and released before a new one starts, when the object
 * is re-enabled, and when the panel finishes closing.
 */
using UnityEngine;


public class EffectUI : ASteinUIBase
{
    ParticleEffectProxy mMarriageEffect;
    public override string DefaultLayer
    {
        get { return "Tip"; }
    }

    public override string Displayer
    {
        get { return "Main"; }
    }

    void OnEnable()
    {
        ClearEffect();
    }

    public override void OnStart(object param = null)
    {
        if (param != null)
        {
            ShowSceneEffect(param.ToString());
        }
    }

    public override void OnOpenBegin()
    {
    }
    public void ShowSceneEffect(string effectId)
    {
        // Nothing plays while the object is inactive in the hierarchy.
        if (gameObject.activeInHierarchy)
        {
            if (mMarriageEffect != null)
            {
                ClearEffect();
            }

            // The proxy is attached to this UI object and marked to attach to the panel.
            mMarriageEffect = new ParticleEffectProxy(this.gameObject);
            mMarriageEffect.SetAttachToPanel(true); 
            mMarriageEffect.SetScale(1f);
            mMarriageEffect.Play(effectId, false);
        }
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
        ClearEffect();
    }

    void ClearEffect()
    {
        // Stop and then Terminate, and the field is cleared so the next show creates a fresh
        // proxy.
        if (mMarriageEffect !=null)
        {
            mMarriageEffect.Stop();
            mMarriageEffect.Terminate();
            mMarriageEffect = null;
        }
    }
}
