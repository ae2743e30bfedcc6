/*
 * Resizes a background sprite so a 1280x720 design image covers the whole screen, measured in
 * UIRoot units, and moves an optional effect in step with the new size. Start runs ScaleTexture
 * once in BaseOnMix mode, which reads the UIRoot's active height and writes the size through
 * SetHeighWidth.
 */
using UnityEngine;


public class NGUIBgSpriteFixer : MonoBehaviour 
{
    public float m_ExW = 2f;
    public float m_ExH = 2f;
    public UIRoot m_uiRoot;
    public UISprite m_Texture;

    private float CurTexture_s;
    private float CurScreen_s;
    private float m_Height_s;
    private float Width_s;
    private float Height_s;

    private const float Texture_Width = 1280f;
    private const float Texture_Height = 720f;

    public Transform _effect;
    public float _effectX = 0.61f;
    public float _effectY = 0.5f;

 

    void Start()
    {
        if (m_Texture == null)
        {
            m_Texture = GetComponent<UISprite>();
        }
        ScaleTexture(ScaleType.BaseOnMix);
    }

    /// <summary>
    /// 调整材质大小
    /// </summary>
    void ScaleTexture(ScaleType Type)
    {
        // A screen of exactly 1280x720 keeps the authored sprite size and effect position.
        if (Screen.width == 1280 && Screen.height == 720)
        {
            return;
        }
        if (m_uiRoot == null)
        {
            m_uiRoot = GetComponentInParent<UIRoot>();
        }

        m_Height_s = (float)m_uiRoot.activeHeight / Screen.height;
        if (Type == ScaleType.BaseOnWidth)
        {
            SetHeighWidth(Screen.width * m_Height_s, Screen.height * m_Height_s);
        }
        else if (Type == ScaleType.BaseOnMix)
        {
            Width_s = (float)Screen.width / Texture_Width * m_Height_s;
            Height_s = (float)Screen.height / Texture_Height * m_Height_s;
            // The larger factor wins, so the image covers the screen and is cropped on the other
            // axis. A 2160x1080 screen with activeHeight 720 gives m_Height_s 0.667, Width_s 1.125
            // and Height_s 1.0, so the sprite becomes about 1440x810 before padding. Equal factors
            // change no size.
            if (Width_s > Height_s)
            {
                SetHeighWidth(Texture_Width * Width_s, Texture_Height * Width_s);
            }
            else if (Width_s < Height_s)
            {
                SetHeighWidth(Texture_Width * Height_s, Texture_Height * Height_s);
            }

            if (_effect != null)
            {
                Vector3 pos = _effect.transform.localPosition;

                if(m_Texture != null)
                {
                    // The effect moves by half the sprite's excess over 960x640, scaled by its
                    // factor: a width of 1442 gives (1442 - 960) * 0.5 * 0.61 = 147.01.
                    pos.x = (m_Texture.width - 960) * 0.5f * _effectX;
                    pos.y = (m_Texture.height - 640) * 0.5f * _effectY; ;                    
                }
                _effect.transform.localPosition = pos;
            }
        }
    }

    private void SetHeighWidth(float m_ScreenWidth, float m_ScreenHeight)
    {
        if (m_Texture == null)
        {
            return;
        }
        // m_ExW and m_ExH add a margin before rounding up to whole units.
        m_Texture.width = Mathf.CeilToInt(m_ScreenWidth + m_ExW);
        m_Texture.height = Mathf.CeilToInt(m_ScreenHeight + m_ExH);
    }     

}
