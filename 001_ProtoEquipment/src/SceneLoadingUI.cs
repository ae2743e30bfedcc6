/*
 * Loading screen that polls SteinSceneManager.LoadingProgress every frame to fill a bar and a
 * percentage label. It shows a tip chosen by the player's level and offers a quit button once
 * progress has stalled for 30 seconds. OnStart resets the bar and hides quit. OnOpenComplete sends
 * any pending instance quit and picks the tip. OnStop freezes the display. OnCloseComplete unloads
 * bundles and starts loading a random background, so it is ready for the next open.
 */
using System;
using System.Collections.Generic;
using Albenor;
using UnityEngine;

public class SceneLoadingUI : ASteinUIBase
{
    /// <summary>
    /// The last progress value seen, and the real time when it last changed; together they drive
    /// the stall timer in Update.
    /// </summary>
    private float mPreLoadingChange = 0;
    private float mPreLoadingChangeTick = 0;

    private GameObject mQuitBtn;
    private GameObject mQuitAssertObj;


    UILabel mTipLabel;
    UISprite mTipBGSprite;

    UITexture mBgTexture;

    GameObjectWidget mLoadingEffect;
    UILabel mProgressLabel;
    UISprite mLoadingProgressSprite;

    bool mUpdateActive;

    static Dictionary<string, int> bgz;

    #region Override properties and methods

    public override string DefaultLayer { get { return "main"; } }
    public override string Displayer { get { return "Guide"; } }


    // 背景图
    bool isFirst = true;
    /// <summary>
    /// RandomBgTexture picks one of these names at random; LoadingImageManager also caches the
    /// "dl-3" texture.
    /// </summary>
    string[] imageNames = new string[] { "dl-1", "dl-2", "dl-3", "dl-4", "dl-5", "dl-6" };

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "effectTexture":
                mLoadingEffect = widget as GameObjectWidget;
                break;
            case "bg":
                mBgTexture = widget.GetComponent<UITexture>();
                break;
            case "tipLabel":
                mTipLabel = widget.GetComponent<UILabel>();
                break;
            case "tipBG":
                mTipBGSprite = widget.GetComponent<UISprite>();
                break;
            case "Foreground":
                mLoadingProgressSprite = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Progress":
                mProgressLabel = widget.widgetGo.GetComponent<UILabel>();
                // When SDKConnecterRoot.sChecking is set, the whole parent of the progress label
                // is hidden, not just the label.
                if (SDKConnecterRoot.sChecking)
                {
                    mProgressLabel.transform.parent.gameObject.SetActive(false);
                }
                break;
            case "Quit":
                this.mQuitBtn = widget.widgetGo;
                // Quit only opens the confirmation. positive_btn then closes it and exits the
                // battle, and negtive_btn just closes it.
                UIEventListener.Get(widget.widgetGo).onClick = (o) => { mQuitAssertObj.SetActive(true); };
                break;
            case "QuitAssert":
                this.mQuitAssertObj = widget.widgetGo;
                break;

            case "positive_btn":
                UIEventListener.Get(widget.widgetGo).onClick = (o) =>
                {
                    this.mQuitAssertObj.SetActive(false);
                    GameMainSceneManager.GetInstance().OnExitBattle();
                };
                break;
            case "negtive_btn":
                UIEventListener.Get(widget.widgetGo).onClick = (o) => { this.mQuitAssertObj.SetActive(false); };
                break;

            case "Vi18":
                // Shown only when sIsSea is set and the language index is 4.
                widget.widgetGo.SetActive(SDKConnecterRoot.sIsSea && (GameLangDataForm.sCurLanguageIndex == 4));
                break;
        }
    }

    public override void OnStart(object param = null)
    {
        // These fields are dereferenced here, so the widgets must already be assembled when
        // OnStart runs.
        this.mQuitBtn.SetActive(false);
        this.mQuitAssertObj.SetActive(false);
        mLoadingProgressSprite.fillAmount = 0;
        mProgressLabel.text = "0%";
        mUpdateActive = true;
        mPreLoadingChange = 0;
        mPreLoadingChangeTick = Time.realtimeSinceStartup;
    }

    public override void OnOpenBegin()
    {
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        // Remembers whether a video exists, so Update can release it once loading is under way.
        needReleaseVideo = VideoManager.instance.HaveVideo();
        mUpdateActive = true;
        var mModule = SteinModuleManager.GetInstance().GetModule(XBModuleDefine.DefineInstance.MODULE_ID);
        var inModule = mModule as InstanceModule;
        if (inModule != null && inModule.quitInstanceClearFlag == true)
        {
            // The flag is cleared before the command is sent, so each time the flag is set it
            // produces exactly one QUIT_INSTANCE command.
            inModule.quitInstanceClearFlag = false;
            SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineInstance.MODULE_ID, XBModuleDefine.DefineInstance.QUIT_INSTANCE));
        }

        if (isKaiChang())
        {
            // In the case isKaiChang detects, a fixed string replaces the random tip.
            mTipLabel.text = ManualLangCommon.GetString(99999);
        }
        else
        {
            this.RandomTip();
        }
    }

    private void RandomBgTexture()
    {
        // The integer overload of Random.Range excludes its maximum, so the index runs from 0 to
        // 5.
        var imageName = imageNames[UnityEngine.Random.Range(0, imageNames.Length)];

        // 加载图片
        LoadingImageManager.ApplyBgTexture(this.mBgTexture, imageName);
    }

    private void RandomTip()
    {
        List<string> tips = new List<string>();
        int lvl = RoleCharacter.GetInstance().RolePlayer.Level;
        // Config is built on first use and reused for every later open.
        if (Config == null)
        {
            ParseConfig();
        }

        foreach (var item in Config)
        {
            // A tip qualifies when its level is no higher than the player's. Example: at level 10,
            // a tip of level 5 is included and one of level 12 is not. If no tip qualifies, the
            // label keeps its previous text.
            if (item.Value.Level <= lvl)
            {
                tips.Add(item.Value.Content);
            }
        }
        if (tips.Count > 0)
        {
            mTipLabel.text = tips[UnityEngine.Random.Range(0, tips.Count)];
            // The background sprite is the label's width plus 180 units of padding.
            mTipBGSprite.width = mTipLabel.width + 180;
        }
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
        mBgTexture.mainTexture = null;
        Albenor.Commons.Bundles.BundleResources.GetResources().UnloadAssetBundle();

        // The next background is loaded after the bundles are unloaded, so it is in place when the
        // screen opens again.
        RandomBgTexture();

        CancelInvoke();
    }

    //显示随机内容  是否 开场副本
    public bool isKaiChang()
    {
        // True only when the role level is at most 1 and the current scene id matches this
        // literal.
        return RoleCharacter.GetInstance().Level <= 1 && SteinSceneManager.GetInstance().CurSceneId == "kaichangfuben";
    }

    public override void OnStop(object param = null)
    {
        mUpdateActive = false;
        mLoadingProgressSprite.fillAmount = 0;
        mProgressLabel.text = "0%";
    }

    bool needReleaseVideo = false;

    void Update()
    {
        // Any change in progress restarts the stall timer and hides quit and its confirmation. If
        // progress stays unchanged for more than 30 real-time seconds, the quit button appears.
        // Example: progress stuck at 0.4 from t=100 shows quit once t passes 130. This runs even
        // while mUpdateActive is false.
        if (mPreLoadingChange != SteinSceneManager.GetInstance().LoadingProgress)
        {
            mPreLoadingChange = SteinSceneManager.GetInstance().LoadingProgress;
            mPreLoadingChangeTick = Time.realtimeSinceStartup;
            this.mQuitBtn.SetActive(false);
            this.mQuitAssertObj.SetActive(false);
        }
        else if (!this.mQuitBtn.activeSelf && Time.realtimeSinceStartup - mPreLoadingChangeTick > 30f)
        {
            this.mQuitBtn.SetActive(true);
        }

        if (needReleaseVideo)
        {
            // The video is released once progress passes 0.1, and the flag is cleared, so this
            // happens at most once per open.
            if (SteinSceneManager.GetInstance().LoadingProgress > 0.1f)
            {
                needReleaseVideo = false;
                VideoManager.instance.Release();
            }
        }

        if (mUpdateActive)
        {
            mLoadingProgressSprite.fillAmount = SteinSceneManager.GetInstance().LoadingProgress;
            // Rounding up means any nonzero progress shows at least 1%. For example, 0.421 becomes
            // 42.1, which shows as 43%.
            int precent = Mathf.CeilToInt(SteinSceneManager.GetInstance().LoadingProgress * 100);
            mProgressLabel.text = string.Format("{0}%", precent);
        }
    }

    ParticleEffectProxy effectProxy;
    /// <summary>
    /// Creates the proxy on the loading effect's object the first time it is needed, then replays
    /// the same effect on it.
    /// </summary>
    void PlayEffect()
    {
        if (effectProxy == null)
        {
            effectProxy = new ParticleEffectProxy(mLoadingEffect.widgetGo.gameObject);
        }

        effectProxy.Play(26012.ToString(), false);
    }

    #endregion


    /// <summary>
    /// Reads language strings from id 100001 upward and stops at the first id whose lookup returns
    /// the id itself as text. Each string is split on commas: the first part is the content and the
    /// last part is the level. A level that does not parse becomes 0. Example: "Tip text,15" gives
    /// level 15. "a,b,5" gives content "a" and level 5. "Hello" gives content "Hello" and level 0,
    /// because Split always returns at least one element.
    /// </summary>
    private void ParseConfig()
    {
        if (Config != null)
        {
            return;
        }

        Config = new Dictionary<int, TipsConfig>(new IntEqualityComparer());

        int id = 100000;
        while (true)
        {
            id++;
            var content = ManualLangCommon.GetString(id);

            if (content.Equals(id.ToString()))
                break;
            var array = content.Split(new char[] { ',' });
            int level = 0;
            if (0 < array.Length)
            {
                var levelstring = array[array.Length - 1];
                if (!int.TryParse(levelstring, out level))
                {
                    level = 0;
                }

                if (!Config.ContainsKey(id))
                {
                    TipsConfig lConfig = new TipsConfig();
                    lConfig.Level = level;
                    lConfig.Content = array[0];
                    Config.Add(id, lConfig);
                }
            }
        }
    }

    private Dictionary<int, TipsConfig> Config;

    /// <summary>
    /// One parsed tip: its text and the lowest player level that may see it.
    /// </summary>
    private class TipsConfig
    {
        public int Level;
        public string Content;
    }
}
