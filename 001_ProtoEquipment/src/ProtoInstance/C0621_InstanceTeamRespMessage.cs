/*
 * Packs six int fields and a repeated ProtoInstance.InstanceItem list into one protobuf-net
 * message, with the list at tag 4 between the scalar tags. Scalars equal to zero are dropped on
 * write. The list contributes one length-delimited entry per element, so the wire size grows with
 * both the non-zero counters and the list length.
 */
namespace ProtoInstance
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0621_InstanceTeamRespMessage")]
	public class C0621_InstanceTeamRespMessage : global::ProtoBuf.IExtensible
	{
		public C0621_InstanceTeamRespMessage() {}

		private int _countType;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"countType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int countType
		{
			get { return _countType; }
			set { _countType = value; }
		}

		/// <summary>
		/// entryNum at tag 2 and maxEntryNum at tag 7 are independent fields, and nothing here
		/// keeps one at or below the other. Any bound between them has to be enforced by the code
		/// that fills them.
		/// </summary>
		private int _entryNum;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"entryNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int entryNum
		{
			get { return _entryNum; }
			set { _entryNum = value; }
		}

		private int _instanceId;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"instanceId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int instanceId
		{
			get { return _instanceId; }
			set { _instanceId = value; }
		}

		/// <summary>
		/// Readonly with no setter, so deserialization appends into the existing list. Merging a
		/// second payload into a used instance leaves the earlier items in place.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoInstance.InstanceItem> _item = new global::System.Collections.Generic.List<global::ProtoInstance.InstanceItem>();
		[global::ProtoBuf.ProtoMember(4, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoInstance.InstanceItem> item
		{
			get { return _item; }
		}

		private int _matchInstanceId;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"matchInstanceId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int matchInstanceId
		{
			get { return _matchInstanceId; }
			set { _matchInstanceId = value; }
		}

		/// <summary>
		/// Zero cannot be told apart from absence here, since 0 is the default and is not written.
		/// </summary>
		private int _matchTimes;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"matchTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int matchTimes
		{
			get { return _matchTimes; }
			set { _matchTimes = value; }
		}

		private int _maxEntryNum;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"maxEntryNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int maxEntryNum
		{
			get { return _maxEntryNum; }
			set { _maxEntryNum = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
