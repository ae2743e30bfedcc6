/*
 * Queries a directory service for the server tree and keeps the result in static fields. InitTDR
 * ensures a GameObject hosting this component is active, then creates and initializes the
 * directory instance for the given open id. It also registers a one-shot handler that stores the
 * tree, deactivates the object and runs the caller's action. Update pumps the instance every
 * frame. Once the instance is connected, Update issues a single tree query for a big-area id
 * chosen from the publish setting and the platform.
 */
using GCloud;
using Albenor.Commons;
using Albenor.Commons.Asynchronous;
using Albenor.Commons.Network;
using UnityEngine;
using System;
using Telvorio.Protocols.Outgoing;

public class DolphineManager : MonoBehaviour {

    /// <summary>
    /// Reset by each InitTDR, so each initialization sends at most one query.
    /// </summary>
    private static bool needQueryTree = true;
    private static GCloud.QueryTreeHandler mQueryTreeHandler;
    private static GameObject mDolphineObj;
    public static ITdir TdirInstance;
    public static TreeInfo TDRTreeInfo;

    void Start () {

    }
    void OnDestroy()
    {
        mDolphineObj = null;
    }
    void Update () {
	    if(TdirInstance != null)
        {
            TdirInstance.Update();

            // Area choice: publish index 0 gives 7 and index 2 gives 6. Index 1 gives 8 for
            // platform 5, 1 for platform 1 and 2 otherwise, and becomes 4 while Android checking
            // is on. Any other index leaves 0, so no query is sent and an error is logged.
            if(TdirInstance.IsConnected() && needQueryTree)
            {
                needQueryTree = false;
                MGServerItem.mServerBigAreaID = 0;
                if (ServerInfoHelper.GetInstance().PublishSetting.Index == 0)
                    MGServerItem.mServerBigAreaID = 7;
                else if (ServerInfoHelper.GetInstance().PublishSetting.Index == 2)
                    MGServerItem.mServerBigAreaID = 6;
                else if (ServerInfoHelper.GetInstance().PublishSetting.Index == 1)
                {
                    if(SDKConnecterRoot.sPlatformType == 5)
                    {
                        MGServerItem.mServerBigAreaID = 8;
                    }
                    else if(SDKConnecterRoot.sPlatformType == 1)
                    {
                        MGServerItem.mServerBigAreaID = 1;
                    }                      
                    else                      
                        MGServerItem.mServerBigAreaID = 2;

                    if (SDKConnecterRoot.sAndroidChecking)
                    {
                        MGServerItem.mServerBigAreaID = 4;
                    }
                }
                if (MGServerItem.mServerBigAreaID > 0)
                {
                    TdirInstance.QueryTree(MGServerItem.mServerBigAreaID);
                }
                else
                    Debug.LogError("No Server Big Area!!" );
            }
        }
	}

    public static void InitTDR(string id,Action pAction)
    {
        if( mDolphineObj == null )
        {
            mDolphineObj = new GameObject("DolphineManger", typeof(DolphineManager));
        }
        // Reactivated so that Update runs again. The query handler deactivates the object once a
        // result arrives.
        mDolphineObj.SetActive(true);

        needQueryTree = true;
        TdirInstance = TdirFactory.CreateInstance();
        TdirInitInfo initInfo = new TdirInitInfo();
        //NOTE: 线上
        if(ServerInfoHelper.GetInstance().PublishSetting.Index == 1)
            initInfo.Url = "dir.3.YOUR_GCLOUD_GAME_ID.cs.gcloud.qq.com";
        else
            initInfo.Url = "pre-dir.4.YOUR_GCLOUD_GAME_ID.cs.gcloud.qq.com";


        initInfo.OpenID = id;
        TdirInstance.Initialize(initInfo);
        // The handler unsubscribes itself, so it runs once for each InitTDR. TDRTreeInfo becomes
        // null on failure or when no tree is returned, and pAction runs in both cases.
        mQueryTreeHandler = (Result result, TreeInfo tree) =>
        {
            if(mDolphineObj!=null)
                mDolphineObj.SetActive(false);
            TdirInstance.QueryTreeEvent -= mQueryTreeHandler;
            Debug.Log("Dolphine QueryTree result: " + result );
            //NOTE: tree 为服务器列表
            if (result.IsSuccess() && tree != null)
            {
                TDRTreeInfo = tree;
            }
            else
                TDRTreeInfo = null;
            pAction();
        };
        TdirInstance.QueryTreeEvent += mQueryTreeHandler;
    }

    public static void InitDolphin()
    {
        IGCloud.Instance.Initialize(new InitializeInfo(0L /* YOUR_GCLOUD_GAME_ID */, "YOUR_GCLOUD_GAME_KEY"));
    }

}
