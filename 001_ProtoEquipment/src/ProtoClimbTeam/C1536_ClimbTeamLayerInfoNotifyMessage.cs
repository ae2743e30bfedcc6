/*
 * Carries two ints, curLayer at tag 1 and time at tag 2. Both are encoded as varints and left off
 * the wire when zero, so a message with both at zero has an empty body.
 */
namespace ProtoClimbTeam
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1536_ClimbTeamLayerInfoNotifyMessage")]
	public class C1536_ClimbTeamLayerInfoNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C1536_ClimbTeamLayerInfoNotifyMessage() {}

		private int _curLayer;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"curLayer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int curLayer
		{
			get { return _curLayer; }
			set { _curLayer = value; }
		}

		/// <summary>
		/// This time is a whole-number int, unlike the float time of the entry notice. A value of
		/// 30 encodes as the tag byte 0x10 followed by the varint 0x1E.
		/// </summary>
		private int _time;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int time
		{
			get { return _time; }
			set { _time = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
