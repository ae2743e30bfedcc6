/*
 * Shows one collection entry: the act sprite when activated, the non sprite otherwise. Each
 * SetContentImpl call plays two particle effects at half scale, 23403 on the Effer object and
 * 23404 on the act sprite.
 */
using Albenor.Commons.Network;
using UnityEngine;
using ProtoAnqi;

public class AnQiHandBookItem : ASUIItemBase
{
    public UISprite m_act;
    UISprite m_non;
    public UISprite m_xian;
    public GameObject mEffer;
    ProtoAnqi.AnqiMenuCollectItem item;
    ParticleEffectProxy mLightEffect;
    ParticleEffectProxy mLightEffect1;
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "act":
                {
                    m_act = widget.widgetGo.GetComponent<UISprite>();
                    break;
                }
            case "non":
                {
                    m_non = widget.widgetGo.GetComponent<UISprite>();
                    break;
                }
            case "xian":
                {
                    m_xian = widget.widgetGo.GetComponent<UISprite>();
                    // The xian sprite is switched on and the Effer object switched off once at
                    // assembly, and SetContentImpl does not change either.
                    m_xian.gameObject.SetActive(true);
                    break;
                }
            case "Effer":
                {
                    mEffer = widget.widgetGo;
                    mEffer.SetActive(false);
                    break;
                }
        }
    }

    public override void SetContentImpl(object content)
    {
        item = content as AnqiMenuCollectItem;
        if (item.activate)
        {
            m_act.gameObject.SetActive(true);
            m_non.gameObject.SetActive(false);
        }
        else
        {
            m_act.gameObject.SetActive(false);
            m_non.gameObject.SetActive(true);
        }
        SetEffer1();
        SetEffer();
    }

    /// <summary>
    /// The proxy is created on first use and reused after that, so repeated content updates replay
    /// on the same proxy instead of creating new ones.
    /// </summary>
    void SetEffer()
    {
        if (mLightEffect == null)
        {
            mLightEffect = new ParticleEffectProxy(m_act.gameObject);
        }
        mLightEffect.SetAttachToPanel(true);
        mLightEffect.SetScale(0.5f);
        mLightEffect.Play(23404.ToString());
    }


    void SetEffer1()
    {
        if (mLightEffect1 == null)
        {
            mLightEffect1 = new ParticleEffectProxy(mEffer);
        }
        mLightEffect1.SetAttachToPanel(true);
        mLightEffect1.SetScale(0.5f);
        mLightEffect1.Play(23403.ToString());
    }


    /// <summary>
    /// Only switches the look to not activated and sends no request.
    /// </summary>
    public void ClickItem()
    {
        m_act.gameObject.SetActive(false);
        m_non.gameObject.SetActive(true);
    }
}
