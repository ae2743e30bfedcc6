/*
 * Small contract for one stage: an int id, an int state and an int icon, each an optional
 * protobuf-net varint.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace ProtoExpedition
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ExpeditionStageItem")]
    public class ExpeditionStageItem : IExtensible
    {
        public ExpeditionStageItem() {}
        
        private int _id = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// state is a raw int with no enum mapping here. A state of 0 is not written, so the
        /// receiver cannot tell 0 apart from a field the sender never set.
        /// </summary>
        private int _state = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int state
        {
            get { return _state; }
            set { _state = value; }
        }
        /// <summary>
        /// icon follows the same rule: 0 is omitted on write and decodes as 0.
        /// </summary>
        private int _icon = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int icon
        {
            get { return _icon; }
            set { _icon = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
