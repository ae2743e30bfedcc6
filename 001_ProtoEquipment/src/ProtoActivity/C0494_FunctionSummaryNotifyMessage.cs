/*
 * Defines a protobuf-net message with an int under tag 1 and two nested items, an ActivityTextItem
 * under tag 2 and a GraphicItem under tag 3. Both nested items start null.
 */
namespace ProtoActivity
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0494_FunctionSummaryNotifyMessage")]
	public class C0494_FunctionSummaryNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0494_FunctionSummaryNotifyMessage() {}

		private int _showTime;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"showTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int showTime
		{
			get { return _showTime; }
			set { _showTime = value; }
		}

		/// <summary>
		/// This field has no DefaultValue, but it starts null, so it is written only after it has
		/// been assigned.
		/// </summary>
		private global::ProtoActivity.ActivityTextItem _text = default(global::ProtoActivity.ActivityTextItem);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"text", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoActivity.ActivityTextItem text
		{
			get { return _text; }
			set { _text = value; }
		}

		/// <summary>
		/// DefaultValue(null) matches the null start value, so this behaves like the text field: it
		/// is omitted while null and reads back null when tag 3 is absent.
		/// </summary>
		private global::ProtoActivity.GraphicItem _graphic = null;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"graphic", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::ProtoActivity.GraphicItem graphic
		{
			get { return _graphic; }
			set { _graphic = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
