using UnityEngine;

/// <summary>
/// Sits on a UITexture that shows an effect's render texture (CommonTools.SetTextureEffect). While
/// the texture's object is enabled it counts as a viewer of mEffectId, so the effect's camera runs
/// only while some texture shows it.
/// </summary>
public class TextureEffectListener : MonoBehaviour
{
    public string mEffectId;

    void OnEnable()
    {
        UITexture texture = GetComponent<UITexture>();
        if (texture != null)
        {
            CommonTools.ActiveTextureEffect(texture, mEffectId);
        }
    }

    void OnDisable()
    {
        UITexture texture = GetComponent<UITexture>();
        if (texture != null)
        {
            CommonTools.DeActiveTextureEffect(texture, mEffectId);
        }
    }
}
