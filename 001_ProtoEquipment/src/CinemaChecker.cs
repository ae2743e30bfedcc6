/*
 * Walks a list of cutscene assets one at a time, loading each prefab from the Cinema resource
 * folder, instantiating it and collecting every failure into one error log. OnGUI picks either the
 * built-in name list or the single typed name, and LoadCinema starts the chain. Each finished
 * cutscene ends in OnLoadCompleteInvoke, which loads the next name or prints the log. Per
 * cutscene, CreateObjects starts one loader per Prefab or Effect element and LoadComplete counts
 * them down before SetUpObjects checks references; DelayCheck is a 20-second timeout that moves on
 * regardless.
 */
using CinemaDirector;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CinemaChecker : MonoBehaviour {
    public string loadSingleCinemaName = string.Empty;

    /// <summary>
    /// Index of the next name in loadCinemaNames; it is post-incremented on each load, so it stays
    /// one past the cutscene being checked.
    /// </summary>
    private int cinemaTick;
    private string[] loadCinemaNames;
    /// <summary>
    /// Gains one line per problem across every cutscene of the run and is printed only after the
    /// last name has been handled.
    /// </summary>
    private string logError;
    private Cutscene mCurCutScene;
    /// <summary>
    /// Element loaders still outstanding for the current cutscene; LoadComplete decrements it and
    /// DelayCheck forces it to zero on timeout.
    /// </summary>
    private int mLoadTick;

    string[] allCinamaNames = new string[] { "8880101", "8880012", "888003", "888101", "888102", "888103", "888104", "888105", "888201", "888202", "888203", "888204", "888301", "889401" };

    void OnGUI() {
        // Each button resets cinemaTick and replaces loadCinemaNames before loading index 0, so a
        // press restarts the chain from the first name.
        if (GUI.Button(new Rect(Screen.width / 2 - 100, Screen.height / 2 - 50, 200, 60), "加载所有剧情")) {
            cinemaTick = 0;
            loadCinemaNames = allCinamaNames;
            LoadCinema(loadCinemaNames[cinemaTick++]);
        }

        loadSingleCinemaName = GUI.TextField(new Rect(Screen.width / 2 - 300, Screen.height / 2 + 50, 200, 60), loadSingleCinemaName);
        if (GUI.Button(new Rect(Screen.width / 2 - 100, Screen.height / 2 + 50, 200, 60), "加载单个剧情")) {
            cinemaTick = 0;
            // A one-element array reuses the same chain: after index 0 cinemaTick is 1, which
            // exceeds Length - 1 = 0, so the next OnLoadCompleteInvoke prints the log.
            loadCinemaNames = new string[] { loadSingleCinemaName };
            LoadCinema(loadCinemaNames[cinemaTick++]);
        }
    }

    void Start() {
        List<string> variants = new List<string>{"unity3d"};
        SteinResourceManager.GetInstance().Variants = variants;
        SteinResourceManager.GetInstance().Startup();

        Albenor.Commons.Execution.Executors.Create(true, true);
    }

    private void LoadCinema(string pStr) {
        // The path is the enum member's name, a slash and the cutscene name; the callback runs
        // when the asynchronous load finishes.
        var async = Albenor.Commons.Bundles.BundleResources.GetResources().LoadAssetAsync<GameObject>(SteinResType.Cinema.ToString() + "/" + pStr);
        async.OnCallback(r => {
            // A failed load is logged and skipped to the next name, so one missing cutscene does
            // not stop the run.
            if (!string.IsNullOrEmpty(r.Error)) {
                logError += "剧情： " + pStr + " 加载失败!\n";
                OnLoadCompleteInvoke();
                return;
            }

            GameObject obj = Instantiate(r.Result);
            mCurCutScene = obj.GetComponent<Cutscene>();
            if (mCurCutScene != null) {
                // The cutscene is paused while its elements are checked; the timeout starts before
                // CreateObjects because the count can reach zero inside it, and
                // OnLoadCompleteInvoke then stops all coroutines.
                mCurCutScene.Pause();
                StartCoroutine(DelayCheck());

                CreateObjects(obj); //开始创建结构中的场景物件
            } else {
                logError += "剧情： " + pStr + " 加载失败!\n";
                OnLoadCompleteInvoke();
            }
        });
    }

    private IEnumerator DelayCheck() {
        // If the loaders have not all reported within 20 seconds, this inspects what arrived and
        // advances without running SetUpObjects.
        yield return new WaitForSeconds(20);

        CinemaDirector.CutSceneStructData pStructData = mCurCutScene.gameObject.GetComponentInChildren<CutSceneStructData>();
        for (int i = 0; i < pStructData.bodyElementStruct.Count; i++) {
            CutSceneStructElementData obj = pStructData.bodyElementStruct[i];
            if (obj.meshType == CutSceneElementResType.Prefab || obj.meshType == CutSceneElementResType.Effect) {
                // Finds the holder CreateObjects named after the element index; the element counts
                // as failed when the first child under it has no children.
                Transform tran = pStructData.transform.Find(i.ToString());
                if (tran.GetChild(0).childCount == 0) {
                    logError += "剧情： " + mCurCutScene.name + " 中的对象 " + obj.resName + " " + obj.resName1 + " 加载失败!\n";
                }
            }
        }

        mLoadTick = 0;
        OnLoadCompleteInvoke();
    }

    private void LoadComplete() {
        // Called once per element, by its loader or directly. Example: three elements with one
        // Prefab set the count to 3; the two plain ones call this at once (3 to 1) and the Prefab
        // loader's callback takes it to 0, running SetUpObjects and advancing.
        mLoadTick--;
        if (mLoadTick <= 0) {
            mLoadTick = 0;
            SetUpObjects();
            OnLoadCompleteInvoke();
        }
    }

    private void OnLoadCompleteInvoke() {
        // This cancels the pending DelayCheck of the cutscene just finished, so its timeout cannot
        // fire during the next one.
        StopAllCoroutines();

        // With the 14 built-in names, indices 0 to 13 are loaded; after index 13 cinemaTick is 14,
        // the test fails and the log is printed.
        if (cinemaTick <= loadCinemaNames.Length - 1) {
            LoadCinema(loadCinemaNames[cinemaTick++]);
            return;
        }

        Debug.LogError(logError);
        Debug.LogError("cinema 检查完成!!!!");
    }

    #region  生成Cutscene中的物件
    public void CreateObjects(GameObject pCutSceneObj) {
        var pStructData = pCutSceneObj.GetComponentInChildren<CutSceneStructData>();
        if (pStructData != null) {
            // The counter is set before any loader exists, since elements without a loader
            // decrement it synchronously inside the loop.
            mLoadTick = pStructData.bodyElementStruct.Count;
            if (pStructData.bodyElementStruct.Count == 0) {
                SetUpObjects();
                OnLoadCompleteInvoke();
            } else {
                for (int i = 0; i < pStructData.bodyElementStruct.Count; i++) {
                    CutSceneStructElementData obj = pStructData.bodyElementStruct[i];

                    // Each element gets a holder named by its index under the struct data, the
                    // name DelayCheck later looks up.
                    GameObject pNew = new GameObject(i.ToString());
                    pNew.transform.SetParent(pStructData.transform, false);

                    CinemaObjLoader loaderObj = null;
                    //创建object装载器
                    if (obj.meshType == CutSceneElementResType.Prefab || obj.meshType == CutSceneElementResType.Effect) {
                        // Only Prefab and Effect elements get a loader; every other element is
                        // counted as done immediately.
                        loaderObj = CinemaObjLoaderFactory.instance.CreateCinemaObjLoader(mCurCutScene, obj);
                    }

                    //设置装载器
                    if (loaderObj != null) {
                        loaderObj.LoadCompleteInVoke = LoadComplete;
                        loaderObj.SetUp(obj, pNew);
                    } else {
                        LoadComplete();
                    }
                }
            }
        } else {
            // Without struct data there is nothing to load or check, so the cutscene is skipped.
            OnLoadCompleteInvoke();
        }
    }
    #endregion

    #region 与场景物件做关联
    /// <summary>
    /// Checks, without changing anything, that references of actor and character track groups
    /// resolve, logging each one that cannot be found.
    /// </summary>
    void SetUpObjects() {
        /*获取Cutscene相机可能出问题的节点*/
        var listElementsRefs = mCurCutScene.transform.GetComponentsInChildren<CutSceneStructElementRefData>(true);

        Transform ts = mCurCutScene.transform.GetComponentInChildren<CutSceneStructData>().transform;
        for (int i = 0; i < listElementsRefs.Length; i++) {
            CutSceneStructElementRefData element = listElementsRefs[i];

            TrackGroup group = element.transform.GetComponent<TrackGroup>();
            if (group == null) {
                continue;
            }

            // Elements without a TrackGroup, or with any other group type, are not checked.
            if (!(group is ActorTrackGroup || group is CharacterTrackGroup)) {
                continue;
            }

            if (element.isCamera) {//是照相机
                // 需要绑定到父节点底下
                if (!string.IsNullOrEmpty(element.actorSetParent)) {
                    // The value is read as 'first;second': the first part is a path under the
                    // struct data, the second is searched at any depth below it; values not
                    // splitting into exactly two parts are not checked.
                    string[] strs = element.actorSetParent.Split(';');
                    if (strs.Length == 2) {
                        Transform parent1 = ts.Find(strs[0]);
                        Transform parent2 = FindChild(parent1, strs[1]);

                        if (parent2 == null) {
                            logError += "剧情： " + mCurCutScene.name + "的节点: " + element.gameObject.name + " 未找到照相机要绑定的父节点: " + element.actorSetParent + "\n";
                        }
                    }
                }
            } else if (element.isAudio || element.isBgm || element.isDialog) {

            } else {
                // Actor
                if (!string.IsNullOrEmpty(element.actorParentRefname)) {
                    Transform actorTranSpm = ts.Find(element.actorParentRefname);
                    // If the parent itself is not found, nothing is logged for this element.
                    if (actorTranSpm != null) {
                        // 'Animator' is a special name: any Animator component below the parent
                        // satisfies it instead of a child of that name.
                        if (element.actorRefName == "Animator") {
                            Animator animator = actorTranSpm.GetComponentInChildren<Animator>();
                            if (animator == null) {
                                logError += "剧情： " + mCurCutScene.name + "的节点: " + element.gameObject.name + " 未找到相应的对象: " + element.actorRefName + "\n";
                            }
                        } else {
                            Transform actorTran = FindChild(actorTranSpm, element.actorRefName);
                            if (actorTran == null) {
                                logError += "剧情： " + mCurCutScene.name + "的节点: " + element.gameObject.name + " 未找到相应的对象: " + element.actorRefName + "\n";
                            }
                        }
                    }
                } else {
                    if (!string.IsNullOrEmpty(element.actorRefName)) {
                        // Without a parent name the reference is looked up among the scene's
                        // Doodad objects, whose names carry the '(Clone)' suffix of instantiated
                        // prefabs.
                        Transform spmTran = SceneViewObject.GetInstance().SceneGO.transform.Find("Doodad/" + element.actorRefName + "(Clone)");

                        if (spmTran == null) {
                            logError += "剧情： " + mCurCutScene.name + "的节点: " + element.gameObject.name + " 未找到相应的场景对象: " + element.actorRefName + "\n";
                        }
                    }
                }

                // 绑定到父节点
                if (!string.IsNullOrEmpty(element.actorSetParent)) {
                    // A 'Camera' parent is not checked; continue is harmless because this is the
                    // element's last step.
                    if (element.actorSetParent.Equals("Camera")) {
                        continue;
                    }
                    string[] str = element.actorSetParent.Split(';');
                    if (str.Length == 2) {
                        Transform parent1 = ts.Find(str[0]);
                        Transform parent2 = FindChild(parent1, str[1]);
                        if (parent2 == null) {
                            logError += "剧情： " + mCurCutScene.name + "的节点: " + element.gameObject.name + " 未找到要绑定的父节点: " + element.actorSetParent + "\n";
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Tries a direct Find first, then searches depth-first through the children in order,
    /// returning the first match; a null parent yields null, so a missing first path part simply
    /// reports not found.
    /// </summary>
    private Transform FindChild(Transform pParent, string pName) {
        if (pParent != null) {
            Transform ret = pParent.Find(pName);
            if (ret == null) {
                foreach (Transform tran in pParent) {
                    ret = FindChild(tran, pName);
                    if (ret != null)
                        return ret;
                }
                return null;
            }
            return ret;
        }
        return null;
    }
    #endregion
}
