/*
 * Preloads a fixed set of asset bundles and then a fixed list of Resources prefabs, and raises
 * OnBasicResReady once both stages finish. BeginLoad registers the singleton for divided frame
 * updates and requests every bundle. Each successful callback keeps the bundle and counts down. At
 * zero, TrySetResReady marks the bundles ready and starts the first Resources.LoadAsync. Each
 * FrameUpdate polls that request, stores the finished asset by path and starts the next one. After
 * the last path it unregisters and raises the event. GetResource then hands out the stored assets.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using Albenor.Commons.Bundles;

public class SteinBasicResLoader : IHFUpdateListener
{

    /// <summary>
    /// Raised once per completed load, and again by each later BeginLoad call after loading has
    /// finished.
    /// </summary>
    public event SteinSimpleDele OnBasicResReady;

    private static SteinBasicResLoader _instance;
    /// <summary>
    /// Number of bundles whose callbacks have not yet succeeded.
    /// </summary>
    private int _loadingCount = 0;
    private bool _resReady = false;

    /// <summary>
    /// Keeps the loaded bundles referenced for as long as the loader exists.
    /// </summary>
    private List<Bundle> depResList;
    protected List<FirstLoadResData> _firstLoadResDataList;
    /// <summary>
    /// Resources paths loaded one after another, in list order, after the bundles.
    /// </summary>
    private  List<string> mToloadResourcePathList;
    /// <summary>
    /// Loaded assets keyed by their Resources path, filled as each request completes.
    /// </summary>
    private  Dictionary<string, UnityEngine.Object> mPathToResource;

    private SteinBasicResLoader() {
        depResList = new List<Bundle>();
        var dataList = new List<FirstLoadResData>();
        dataList.Add(new FirstLoadResData(SteinResType.UI, "1000"));
        dataList.Add(new FirstLoadResData(SteinResType.Shaders, "1000"));
        dataList.Add(new FirstLoadResData(SteinResType.ClientData, "data"));
        dataList.Add(new FirstLoadResData(SteinResType.Mixeds, "builtin"));
        this._firstLoadResDataList = dataList;
        this.mToloadResourcePathList = new List<string>{
                "Creature/SpriteViewRoot",
                "Creature/ShadowReceiver",
                "Effect/19800_zouyan",
                "Creature/LootItem",
                "Effect/circle_skill_indicator",
                "Effect/effect_skill_indicator",
                "Effect/squre_skill_indicator",
                "Creature/DropEffectView",
                "Effect/19814_diaoluotuowei_01",
                "Effect/swim/youyong"
            };
        mPathToResource = new Dictionary<string, UnityEngine.Object>();
    }

    public static SteinBasicResLoader GetInstance() {
        if (_instance == null) {
            _instance = new SteinBasicResLoader();
        }
        return _instance;
    }

    /// <summary>
    /// Adds a bundle unless the same type and name pair is already listed. Only entries added
    /// before BeginLoad are loaded, since the count is taken there.
    /// </summary>
    public void RegistBasicRes(SteinResType resType, string resName) {
        var resData = this._firstLoadResDataList.Find(X => X.resType == resType && X.resName == resName);
        if (resData == null) {
            this._firstLoadResDataList.Add(new FirstLoadResData(resType, resName));
        }
    }

    protected class FirstLoadResData {
        public SteinResType resType;
        public string resName;

        public FirstLoadResData(SteinResType resType, string resName) {
            this.resType = resType;
            this.resName = resName;
        }
    }

    public void BeginLoad() {
        // Once everything has loaded, a later call raises the event again without reloading; while
        // the Resources prefabs still load, it leaves the event to their end.
        if (this._resReady) {
            if (mCurRequest == null) {
                InvokeOnBasicResReady();
            }
            return;
        }
        SDevidedUpdater.AddUpdateListener(this);
        try {
            // The count is set before any request, so a callback that fires at once cannot push it
            // to zero early.
            this._loadingCount = this._firstLoadResDataList.Count;
            if (this._loadingCount == 0) {
                this.TrySetResReady();
            }
            else {
                foreach (var resData in this._firstLoadResDataList) {
                    // The key is the enum member name plus "/" plus the name, so type UI with name
                    // "1000" gives "UI/1000".
                    var asyncResult = BundleResources.GetResources().LoadAssetBundle(resData.resType.ToString() + "/" + resData.resName);
                    asyncResult.OnCallback((r) => {
                        // A failed bundle is logged without counting down, so the count stays
                        // above zero and the Resources stage does not start.
                        if (!string.IsNullOrEmpty(r.Error)) {
                            Debug.LogWarningFormat("预加载AssetBundle [{0}] 失败.Error：{1}", resData.resName, r.Error);
                            return;
                        }
                        this.depResList.Add(r.Result);
                        this._loadingCount--;
                        this.TrySetResReady();
                    });
                }
            }
        }
        catch(Exception ex) {
            Debug.LogError(ex);
        }
        
    }

    protected void TrySetResReady() {
        // "<= 0" also covers an empty bundle list, where the count starts at 0.
        if (this._loadingCount <= 0) {
            this._resReady = true;
            this.BeginLoadResource();
        }
    }

    protected void InvokeOnBasicResReady() {
        // The listener is removed before the event is raised, so polling stops once loading
        // completes.
        SDevidedUpdater.RemoveUpdateListener(this);
        if (OnBasicResReady != null) OnBasicResReady();
    }


    public void FrameUpdate(float deltaTime)
    {
        UpdateResourceLoadingState();
    }

    private int loadingIndex;
    private ResourceRequest mCurRequest;
    private void BeginLoadResource()
    {
        // Starts at loadingIndex, which is 0 on the first run. This relies on the path list having
        // at least one entry.
        mCurRequest = Resources.LoadAsync(mToloadResourcePathList[loadingIndex]);
    }

    private void UpdateResourceLoadingState()
    {
        if(mCurRequest == null)
        {
            return;
        }

        if(mCurRequest.isDone)
        {
            // The asset is stored even when it is null, which is what Resources gives for a path
            // it cannot find.
            mPathToResource[mToloadResourcePathList[loadingIndex]] = mCurRequest.asset;
            loadingIndex++;
            if (loadingIndex >= mToloadResourcePathList.Count)
            {
                mCurRequest = null;
                InvokeOnBasicResReady();
            }
            else
            {
                mCurRequest = Resources.LoadAsync(mToloadResourcePathList[loadingIndex]);
            }
        }
    }
    
    /// <summary>
    /// The dictionary indexer throws KeyNotFoundException for a path that is not loaded yet or not
    /// in the list.
    /// </summary>
    public UnityEngine.Object GetResource(string path)
    {
        return mPathToResource[path];
    }
}
