/*
 * Shows a role's avatar in the UITexture on the same GameObject, loading it through AvatarService.
 * DateSet tags each request with an increasing id, so only the latest request's result is applied.
 * BreakCallBack or destruction drops any result still pending. The Set methods return this so
 * calls can be chained.
 */
using UnityEngine;
using Albenor.Commons.Execution;

[RequireComponent(typeof(UITexture))]
public class AvatarComponent : MonoBehaviour {

    protected UITexture _texture;
    private bool isBreak = false;
    private int loadId = 0;

    public UITexture uiTexture
    {
        get
        {
            // Looked up once and cached. RequireComponent keeps a UITexture on the object.
            if (_texture == null && gameObject != null)
            {
                _texture = GetComponent<UITexture>();
            }
            return _texture;
        }
    }

    public void BreakCallBack()
    {
        isBreak = true;
    }

    Task task;

    /// <summary>
    /// Each call clears the break flag, so only a later DateSet, BreakCallBack or OnDestroy stops this
    /// result from being applied.
    /// </summary>
    public void DateSet(string roleId, System.Action<bool> callback = null)
    {
        isBreak = false;
        int id = ++loadId;
        AvatarService.Instance.LoadPictureFromCacheOrDownload(roleId, (vo) =>
        {
            // A stale id means a newer DateSet has started. With calls numbered 1 and 2, result 1
            // is ignored because loadId is 2, and its callback is not invoked either.
            if (isBreak || id != loadId) return;

            bool succeed = false;
            if (vo != null && vo.texture != null)
            {
                succeed = true;
                SetTexture(vo.texture);
            }


            if (callback != null)
            {
                callback(succeed);
            }
        });
    }

    /// <summary>
    /// 设置 Avatar 的大小
    /// </summary>
    /// <param name="width"></param>
    /// <param name="height"></param>
    public AvatarComponent SetSize(int width, int height)
    {
        uiTexture.width = width;
        uiTexture.height = height;
        return this;
    }

    public AvatarComponent SetTexture(Texture tex)
    {
        if (uiTexture != null)
        {
            uiTexture.mainTexture = tex;
        }
        return this;
    }

    /// <summary>
    /// 设置avatar的层级
    /// </summary>
    /// <param name="depth"></param>
    public AvatarComponent SetDepth(int depth)
    {
        uiTexture.depth = depth;
        return this;
    }

    public void OnDestroy()
    {
        BreakCallBack();
        // Drops the texture reference when the component is destroyed.
        uiTexture.mainTexture= null;
    }
}
