namespace ProtoCommon
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ShapeShitingGroupPointItem")]
	public class ShapeShitingGroupPointItem : global::ProtoBuf.IExtensible
	{
		public ShapeShitingGroupPointItem() {}

		private string _instanceId = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"instanceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string instanceId
		{
			get { return _instanceId; }
			set { _instanceId = value; }
		}

		private int _level;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}

		private bool _playLock;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"playLock", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool playLock
		{
			get { return _playLock; }
			set { _playLock = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
