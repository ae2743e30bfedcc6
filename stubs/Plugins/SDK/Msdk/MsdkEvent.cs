// Stands in for the MSDK platform SDK's MsdkEvent: the callbacks through which WGPlatform answers.
using System;

namespace Msdk
{
    public class MsdkEvent
    {
        static MsdkEvent sInstance;

        /// <summary>
        /// Created lazily on first use; the getter takes no lock.
        /// </summary>
        public static MsdkEvent Instance { get { return sInstance ?? (sInstance = new MsdkEvent()); } }

        public event Action<LoginRet> LoginEvent;
        public event Action<WakeupRet> WakeupEvent;
        public event Action<ShareRet> ShareEvent;
        public event Action<RelationRet> RelationEvent;
        public event Action<WebviewRet> WebviewEvent;
        public event Action<GroupRet> OnCreateGroupV2Event;
        public event Action<GroupRet> QueryGroupInfoV2Event;
        public event Action<GroupRet> GetGroupCodeV2Event;
        public event Action<GroupRet> OnJoinGroupV2Event;
        public event Action<GroupRet> UnbindGroupV2Event;
        public event Action<GroupRet> CreateWXGroupEvent;
        public event Action<GroupRet> JoinWXGroupEvent;
        public event Action<GroupRet> QueryGroupEvent;

        /// <summary>
        /// Each raiser calls its handlers synchronously on the caller's thread and skips the call
        /// when nobody has subscribed.
        /// </summary>
        internal void Login(LoginRet ret) { if (LoginEvent != null) LoginEvent(ret); }
        internal void Wakeup(WakeupRet ret) { if (WakeupEvent != null) WakeupEvent(ret); }
        internal void Share(ShareRet ret) { if (ShareEvent != null) ShareEvent(ret); }
        internal void Relation(RelationRet ret) { if (RelationEvent != null) RelationEvent(ret); }
        internal void Webview(WebviewRet ret) { if (WebviewEvent != null) WebviewEvent(ret); }
        internal void CreateGroupV2(GroupRet ret) { if (OnCreateGroupV2Event != null) OnCreateGroupV2Event(ret); }
        internal void QueryGroupInfoV2(GroupRet ret) { if (QueryGroupInfoV2Event != null) QueryGroupInfoV2Event(ret); }
        internal void GetGroupCodeV2(GroupRet ret) { if (GetGroupCodeV2Event != null) GetGroupCodeV2Event(ret); }
        internal void JoinGroupV2(GroupRet ret) { if (OnJoinGroupV2Event != null) OnJoinGroupV2Event(ret); }
        internal void UnbindGroupV2(GroupRet ret) { if (UnbindGroupV2Event != null) UnbindGroupV2Event(ret); }
        internal void CreateWXGroup(GroupRet ret) { if (CreateWXGroupEvent != null) CreateWXGroupEvent(ret); }
        internal void JoinWXGroup(GroupRet ret) { if (JoinWXGroupEvent != null) JoinWXGroupEvent(ret); }
        internal void QueryGroup(GroupRet ret) { if (QueryGroupEvent != null) QueryGroupEvent(ret); }
    }
}
