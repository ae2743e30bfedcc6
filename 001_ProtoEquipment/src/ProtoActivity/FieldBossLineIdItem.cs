/*
 * Pairs an integer lineId with an integer status as protobuf fields 1 and 2;
 * FieldBossMonsterInfoItem keeps a list of these in lineIdItems.
 */
namespace ProtoActivity
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FieldBossLineIdItem")]
	public class FieldBossLineIdItem : global::ProtoBuf.IExtensible
	{
		public FieldBossLineIdItem() {}

		private int _lineId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"lineId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int lineId
		{
			get { return _lineId; }
			set { _lineId = value; }
		}

		/// <summary>
		/// status is an unchecked int; because 0 is the DefaultValue it is never written, so a line
		/// with status 0 looks exactly like one sent without a status.
		/// </summary>
		private int _status;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int status
		{
			get { return _status; }
			set { _status = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
