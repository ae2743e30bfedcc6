/*
 * Request contract carrying one groupId at tag 1. The C1030 response carries its groupId at tag 2,
 * next to its list.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace ProtoExplore
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1030_ExplorePanelReqMessage")]
    public class C1030_ExplorePanelReqMessage : IExtensible
    {
        public C1030_ExplorePanelReqMessage() {}
        
        /// <summary>
        /// A groupId of 0 is omitted, so the whole request then serializes to zero bytes.
        /// </summary>
        private int _groupId = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"groupId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
