/*
 * Response contract returning a repeated list of ExploreDetailItem at tag 1 and an int groupId at
 * tag 2.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using ProtoBuf;

namespace ProtoExplore
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1030_ExplorePanelRespMessage")]
    public class C1030_ExplorePanelRespMessage : IExtensible
    {
        public C1030_ExplorePanelRespMessage() {}
        
        /// <summary>
        /// This list is getter-only and readonly, so protobuf-net appends decoded ExploreDetailItem
        /// entries to it. Reusing one instance for several reads accumulates entries, and an empty
        /// list writes no tag 1 at all.
        /// </summary>
        private readonly List<global::ProtoExplore.ExploreDetailItem> _list = new List<global::ProtoExplore.ExploreDetailItem>();
        [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<global::ProtoExplore.ExploreDetailItem> list
        {
            get { return _list; }
        }
        
        /// <summary>
        /// groupId is tag 2 here but tag 1 in the request. Tag numbers are per message and need not
        /// match.
        /// </summary>
        private int _groupId = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"groupId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int groupId
        {
            get { return _groupId; }
            set { _groupId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
