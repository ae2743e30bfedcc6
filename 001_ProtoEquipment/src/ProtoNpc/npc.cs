/*
 * Declares protobuf-net contracts for NPC function data: a request carrying an npcId, a reply with
 * an npcId and a repeated list of NpcFunctionDataItem entries, and a request naming a functionId
 * on an npcId. Each NpcFunctionDataItem bundles an id, a name, an icon id, an icon string, detail
 * text and two cooldown values, one sent as an int varint and one as a fixed four-byte float. As
 * in the other message files, default values are left off the wire and unknown fields are kept
 * through IExtensible.
 */
using ProtoBuf;
using System.Collections.Generic;

///NpcFunctionDataItem
namespace ProtoNpc
{
    [global::ProtoBuf.ProtoContract(Name = @"NpcFunctionDataItem")]
    [System.Serializable]
    public partial class NpcFunctionDataItem : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Parameterless constructor required so protobuf-net can build each list element while
        /// decoding the reply.
        /// </summary>
        public NpcFunctionDataItem() { }

        private int _functionId;

        /// <summary>
        /// Field 1, varint. An id of 0 is omitted and reads back as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"functionId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int functionId
        {
            get { return _functionId; }
            set { _functionId = value; }
        }
        private string _functionName = "";

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"functionName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string functionName
        {
            get { return _functionName; }
            set { _functionName = value; }
        }
        private int _iconId;

        /// <summary>
        /// Integer field 3, separate from the string functionIcon at field 6; the two are encoded
        /// independently.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"iconId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iconId
        {
            get { return _iconId; }
            set { _iconId = value; }
        }
        private string _detail = "";

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"detail", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string detail
        {
            get { return _detail; }
            set { _detail = value; }
        }
		/// <summary>
		/// The explicit default(int) initializer is zero, the same as no initializer, and it
		/// matches DefaultValue, so a zero cdTime is not sent under tag 5.
		/// </summary>
		private int _cdTime = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"cdTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int cdTime
		{
			get { return _cdTime; }
			set { _cdTime = value; }
		}
		private string _functionIcon = "";
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"functionIcon", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string functionIcon
		{
			get { return _functionIcon; }
			set { _functionIcon = value; }
		}
		private float _maxCdTime = default(float);
		/// <summary>
		/// Unlike cdTime, this is a float stored as four fixed bytes after tag byte 0x3D (field 7,
		/// wire type 5), so its wire size does not depend on its value.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"maxCdTime", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float maxCdTime
		{
			get { return _maxCdTime; }
			set { _maxCdTime = value; }
		}
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}



///C0447_NpcFunctionDataListReqMessage
namespace ProtoNpc
{
    [global::ProtoBuf.ProtoContract(Name = @"C0447_NpcFunctionDataListReqMessage")]
    [System.Serializable]
    public partial class C0447_NpcFunctionDataListReqMessage : global::ProtoBuf.IExtensible
    {
        public C0447_NpcFunctionDataListReqMessage() { }

        private int _npcId;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"npcId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int npcId
        {
            get { return _npcId; }
            set { _npcId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}



///C0447_NpcFunctionDataListRespMessage
namespace ProtoNpc
{
    [global::ProtoBuf.ProtoContract(Name = @"C0447_NpcFunctionDataListRespMessage")]
    [System.Serializable]
    public partial class C0447_NpcFunctionDataListRespMessage : global::ProtoBuf.IExtensible
    {
        public C0447_NpcFunctionDataListRespMessage() { }

        private int _npcId;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"npcId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int npcId
        {
            get { return _npcId; }
            set { _npcId = value; }
        }
        /// <summary>
        /// Readonly, with no setter, so decoding appends elements to this list. Each entry is
        /// written as a length-delimited record under tag byte 0x12, and an empty list sends only
        /// npcId.
        /// </summary>
        private readonly List<NpcFunctionDataItem> _NpcFunctionDataItemList = new List<NpcFunctionDataItem>();

        [global::ProtoBuf.ProtoMember(2, Name = @"NpcFunctionDataItemList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<NpcFunctionDataItem> NpcFunctionDataItemList
        {
            get { return _NpcFunctionDataItemList; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}



///C0448_NpcFunctionLogicReqMessage
namespace ProtoNpc
{
    [global::ProtoBuf.ProtoContract(Name = @"C0448_NpcFunctionLogicReqMessage")]
    [System.Serializable]
    public partial class C0448_NpcFunctionLogicReqMessage : global::ProtoBuf.IExtensible
    {
        public C0448_NpcFunctionLogicReqMessage() { }

        private int _functionId;

        /// <summary>
        /// Tag 1 here is functionId, whereas in C0447_NpcFunctionDataListReqMessage tag 1 is npcId;
        /// the two layouts differ.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"functionId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int functionId
        {
            get { return _functionId; }
            set { _functionId = value; }
        }
        private int _npcId;

        /// <summary>
        /// npcId is tag 2 in this request, written with tag byte 0x10, so a value of 5 becomes 0x10
        /// 0x05.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"npcId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int npcId
        {
            get { return _npcId; }
            set { _npcId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
