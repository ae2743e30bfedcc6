/*
 * Carries an activity id, a text description and an integer manaValue as protobuf fields 1 to 3,
 * each optional with a zero or empty default.
 */
namespace ProtoActivity
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C4020_ActivityImmortalMapPanelRespMessage")]
	public class C4020_ActivityImmortalMapPanelRespMessage : global::ProtoBuf.IExtensible
	{
		public C4020_ActivityImmortalMapPanelRespMessage() {}

		private int _activityId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"activityId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int activityId
		{
			get { return _activityId; }
			set { _activityId = value; }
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
		/// manaValue is decoded as a plain varint into an int, and nothing here limits its range,
		/// so a negative value arrives as-is at ten bytes on the wire; a zero is never written, so
		/// zero and absent read the same.
		/// </summary>
		private int _manaValue;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"manaValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int manaValue
		{
			get { return _manaValue; }
			set { _manaValue = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
