/*
 * Shows an icon sprite whose atlas is loaded on demand. Setting Content or IconID records the id,
 * subscribes to the atlas manager's shared completion event and requests the atlas. When an atlas
 * arrives, the handler ignores any that do not match the current id, then assigns the atlas and
 * sprite name and optionally fits the sprite into a square. It then unsubscribes and raises
 * OnIconSetComplete. Update shows a spinning loading mark while a load is pending, if enabled, and
 * drives the cooldown mask fill from the content.
 */
using UnityEngine;

//------------------
// UIIcon
// 饰件 / 法宝 图标
//------------------
[RequireComponent (typeof (UISprite))]
public class UIIcon : MonoBehaviour
{
	// 冷却用的黑色遮罩
	public UISprite mCDSprite;

	private UISprite _mSprite;
	// 物品引用
	private IIconContent mContent;
	// 用于显示的图片的 atlas 的 id
	private int _iconId;
	// 用于标记是否已经成功调用了 start
	private bool isStart = false;
	// 是否正则显示loading
	private bool _needShowLoading;
	// 是否使用loading
	private bool _useLoading;
    // 是否让显示宽高最接近的正方尺寸
    public bool mMakePerfect = false;

    //---- 技能icon的发光表现
    //是否显示高亮
    private bool showSkillEff = false;
    //loading 标记
    private UISprite loadingSpirte;
    //loading 标记所用的 atlas
    public UIAtlas loadingAtlas;
    //是否显示CD
    public bool useCd;
    //---- VFX表现的实例
    GameObject skillEffObj;
    //第一次显示
    private bool firstShow;

    //所有图标加载完成的回调
    public event SteinSimpleDele OnIconSetComplete;

    private UISprite _sprite
    {
        get
        {
            return _mSprite;
        }
        set
        {
            _mSprite = value;
        }
    }

    public UISprite UISprite
    {
        get { return _sprite; }
    }

    /// <summary>
    /// Adds a UIIcon to the sprite's object if one is missing and sets the id, which starts
    /// loading.
    /// </summary>
    public static void SetIcon(UISprite sprite, int iconId)
    {
        var icon = sprite.gameObject.AddMissingComponent<UIIcon>();
        icon.IconID = iconId;
    }

    public void SetDimensions(int w, int h)
    {
        _sprite.SetDimensions(w, h);
    }

    //显示 / 隐藏技能发光
    public GameObject ShowSkillEff()
    {
        // Only a child named skillEff is used; without one, the field keeps its previous object,
        // which is null at first.
        Transform effArea = transform.Find("skillEff");

        if(effArea)
        {
            showSkillEff = true;
            firstShow = true;
            skillEffObj = effArea.gameObject;
        }

        return skillEffObj;
    }

    //外部调用这个来设置
    public IIconContent Content
    {
        get
        {
            // get 可以在初始化完成之前调用
            return mContent;
        }
        set
        {
            mContent = value;
            if (mContent != null)
            {
                // Setting content that has an icon id starts loading it; setting null keeps the
                // current icon.
                this.IconID = mContent.IconRes;
            }
        }
    }

    //外部调用这个来设置
    public int IconID
    {
        get
        {
            // get 可以在初始化完成之前调用
            return _iconId;
        }
        set
        {
            if (false == isStart)
            {
                // 通过外部直接调用设置的时候，先调用Start, 确保初始化
                Start();
            }

            // Zero is stored and clears the sprite without any atlas request, even when zero was
            // already set.
            if (0 == value)
            {
                // 清空，设置为默认图标
                _iconId = value;
                _sprite.atlas = null;
                _sprite.spriteName = string.Empty;
                return;
            }

            // The same id again causes no new request and no resubscription.
            if (_iconId == value)
            {
                return;
            }

            _iconId = value;

            // Marks a load as pending so Update can show the loading mark.
            _needShowLoading = true;

            SetDelegate(true);
            AtlasManager.GetInstance().RequestAtlas(AtlasManager.GetAtlasId(_iconId));
        }
    }

    public void UseLoading(bool useLoading)
    {
        _useLoading = useLoading;
    }

	void Start()
	{
		_sprite = GetComponent<UISprite>();

		isStart = true;

        // useCd is forced to true on each Start, overriding any inspector value.
        useCd = true;
	}

    void OnDisable()
    {
        if (skillEffObj != null)
        {
            skillEffObj.SetActive(false);
        }
    }

    void OnDestroy()
    {
        // Unsubscribes so the shared atlas event no longer calls into a destroyed icon.
        SetDelegate(false);

        _sprite = null;
        this.mCDSprite = null;
        if (mContent != null)
        {
            mContent = null;  
        }

        _iconId = -1;

        isStart = false;
    }

    // 资源下载完成
    private void OnRequestAtlasHandler(UIAtlas atlas, string resId)
    {
        // 1.检查是否是需要的数据
        if (atlas == null)
        {
            return;
        }
        // Every waiting icon receives every completed atlas, so one whose atlas id differs from
        // the current icon's is ignored; before Start has run, no filtering is done.
        if (isStart && false == resId.Equals(AtlasManager.GetAtlasId(_iconId)))
        {
            // 不是自己关系的alas资源，丢弃
            return;
        }

        // 2.清理loading状态
        _needShowLoading = false;

        // 3.使用下载好的数据
        _sprite.atlas = atlas;
        _sprite.spriteName = AtlasManager.GetSpriteName(_iconId);
        // 是否让显示宽高最接近的正方形
        if (mMakePerfect)
        {
            // Worked example of square fitting: a 100 by 60 sprite sets a 100 by 100 box. If the
            // native size is then 40 by 80, r is 2 and 100 × 2 = 200 exceeds 100. The sprite
            // becomes 50 wide and 100 high, keeping its aspect ratio inside the box.
            int w = _sprite.width;
            int h = _sprite.height;
            if (w > h)
            {
                h = w;
            }
            else
            {
                w = h;
            }

            _sprite.MakePixelPerfect();

            // 调整成正方形
            float r = _sprite.height * 1f / _sprite.width;
            if (w * r > h)
            {
                _sprite.width = Mathf.RoundToInt(h / r);
                _sprite.height = h;
            }
            else
            {
                _sprite.height = Mathf.RoundToInt(w * r);
                _sprite.width = w;
            }
        }
        _sprite.InitUpdate();

        // 4.结束。清理delegate
        SetDelegate(false);

        // 5.回调会造成自己被destroy，所以回调后不能再使用任何东西
        if (OnIconSetComplete != null)
        {
            OnIconSetComplete();
        }

    }

    private void SetDelegate(bool isAdd)
    {
        if (isAdd)
        {
            // Removing first keeps at most one subscription, however often the id changes.
            AtlasManager.GetInstance().RequestAtlasOkEvent -= OnRequestAtlasHandler;
            AtlasManager.GetInstance().RequestAtlasOkEvent += OnRequestAtlasHandler;
        }
        else
        {
            AtlasManager.GetInstance().RequestAtlasOkEvent -= OnRequestAtlasHandler;
        }
    }

    protected void CreateLoadingSprite()
    {
        if (loadingAtlas == null) return;

        // The mark is a child of the icon on the same layer, one depth above it and sized to
        // match.
        var loading = new GameObject("alert_loading_mark");
        loading.layer = gameObject.layer;
        loadingSpirte = loading.AddComponent<UISprite>();

        loadingSpirte.transform.parent = _sprite.transform;
        loadingSpirte.transform.localPosition = Vector3.zero;
        loadingSpirte.transform.localScale = Vector3.one;
        loadingSpirte.width = _sprite.width;
        loadingSpirte.height = _sprite.height;
        loadingSpirte.depth = _sprite.depth + 1;

        loadingSpirte.atlas = loadingAtlas;
        loadingSpirte.spriteName = "alert_loading_mark";

        // Loops a one-second rotation to -359 degrees around z, so the mark spins.
        var tw = TweenRotation.Begin(loading, 1f, Quaternion.Euler(0f, 0f, -1));
        tw.to = new Vector3(0f, 0f, -359);
        tw.style = UITweener.Style.Loop;
    }

    protected void DestroyLoadingSprite()
    {
        if (loadingAtlas != null)
        {
            Destroy(loadingSpirte.gameObject);
        } 
    }

    /// <summary>
    /// When loading marks are enabled, creates the mark while a load is pending and destroys it
    /// once the load is done. Separately, when cooldown is on, the content has a cooldown and a
    /// mask is present, fills the mask from the content's CD progress every frame.
    /// </summary>
    protected void Update()
    {
        if (_useLoading)
        {
            if (_needShowLoading)
            {
                if (loadingSpirte == null)
                {
                    CreateLoadingSprite();
                }
            }
            else
            {
                if (loadingSpirte != null)
                {
                    DestroyLoadingSprite();
                }
            }
        }

        //进行一些显示效果的处理
        if (useCd && mContent != null && mContent.HaveCD && mCDSprite != null)
        {
            //CD waring
            mCDSprite.fillAmount = mContent.CDProgress;
        }
    }
}
