/*
 * Defines the protobuf-net contracts for camp messages: an empty panel request, a panel response,
 * a camp change request, and a notification that a role's camp changed. The panel response carries
 * the role's camp, a description text, an optional join reward and a list of prosperity ints. The
 * reward is a nested ProtoGoodsCommon.TokenAndGoodsItem message. Each class maps its fields to
 * fixed tag numbers and keeps an extension buffer for tags it does not declare.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace ProtoCamp
{

    /// <summary>
    /// With no members, an instance serializes to an empty body, and an empty payload deserializes
    /// to a valid instance. Any fields a peer adds beyond these are kept in the extension buffer.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"C1500_CampPanelReqMessage")]
    [global::System.Serializable]
    public class C1500_CampPanelReqMessage : global::ProtoBuf.IExtensible
    {
        public C1500_CampPanelReqMessage() {}
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Tags 1 to 4 carry the camp, the description, the reward and the prosperity list. A role camp
    /// of 0 or an empty description is left off the wire.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"C1500_CampPanelRespMessage")]
    [global::System.Serializable]
    public class C1500_CampPanelRespMessage : global::ProtoBuf.IExtensible
    {
        public C1500_CampPanelRespMessage() {}
        
        private int _roleCamp;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleCamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int roleCamp
        {
            get { return _roleCamp; }
            set { _roleCamp = value; }
        }
        private string _desc = string.Empty;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string desc
        {
            get { return _desc; }
            set { _desc = value; }
        }
        /// <summary>
        /// null is the default, so a response without a reward omits tag 3 and decodes with
        /// joinReward null. Code using it must check for null first. A reward that is set is
        /// written as a nested length-delimited message.
        /// </summary>
        private ProtoGoodsCommon.TokenAndGoodsItem _joinReward = null;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"joinReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ProtoGoodsCommon.TokenAndGoodsItem joinReward
        {
            get { return _joinReward; }
            set { _joinReward = value; }
        }
        /// <summary>
        /// This is a read-only list, so deserialization appends each tag 4 value to this same list.
        /// Reading into an instance that already holds values therefore adds to them rather than
        /// replacing them. Without IsPacked, each int is written with its own tag, and an empty
        /// list writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _prosperity = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(4, Name=@"prosperity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> prosperity
        {
            get { return _prosperity; }
        }
  
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::ProtoBuf.ProtoContract(Name=@"C1501_CampChangeReqMessage")]
    [global::System.Serializable]
    public class C1501_CampChangeReqMessage : global::ProtoBuf.IExtensible
    {
        public C1501_CampChangeReqMessage() {}
        
        /// <summary>
        /// Only the target camp is sent. A campId of 0 equals the default and is not written, so a
        /// request for camp 0 has an empty body.
        /// </summary>
        private int _campId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"campId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int campId
        {
            get { return _campId; }
            set { _campId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::ProtoBuf.ProtoContract(Name=@"C1502_CampChangedNotifyMessage")]
    [global::System.Serializable]
    public class C1502_CampChangedNotifyMessage : global::ProtoBuf.IExtensible
    {
        public C1502_CampChangedNotifyMessage() {}
        
        private int _roleType;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int roleType
        {
            get { return _roleType; }
            set { _roleType = value; }
        }
        private int _roleId;
        /// <summary>
        /// Unlike every other int field here, roleId uses ZigZag, which maps 0, -1, 1, -2 to 0, 1,
        /// 2, 3. This keeps small negative ids short: -1 takes one byte instead of ten. Both ends
        /// must use the same format, because a peer reading tag 2 as a plain varint would see 2 for
        /// a sent 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int roleId
        {
            get { return _roleId; }
            set { _roleId = value; }
        }
        private int _campId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"campId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int campId
        {
            get { return _campId; }
            set { _campId = value; }
        }
        /// <summary>
        /// Unknown tags in a received notification are kept here. They are written back out if the
        /// same instance is serialized again.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
