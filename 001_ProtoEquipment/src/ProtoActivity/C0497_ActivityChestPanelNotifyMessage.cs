/*
 * Defines a protobuf-net message of five fields. It has an int under tag 1, two strings under tags
 * 2 and 3, a repeated ActivityChestPanelItem list under tag 4 and a nested PointItem under tag 5.
 * Scalars equal to their defaults, a null PointItem and an empty list are all left off the wire.
 */
namespace ProtoActivity
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0497_ActivityChestPanelNotifyMessage")]
	public class C0497_ActivityChestPanelNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0497_ActivityChestPanelNotifyMessage() {}

		private int _activityId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"activityId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int activityId
		{
			get { return _activityId; }
			set { _activityId = value; }
		}

		/// <summary>
		/// The field starts as the empty string, and that value is omitted when writing. A reader
		/// cannot tell an empty value from a missing tag 2.
		/// </summary>
		private string _fontResId = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"fontResId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string fontResId
		{
			get { return _fontResId; }
			set { _fontResId = value; }
		}

		private string _info = string.Empty;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}

		/// <summary>
		/// New elements are appended during decoding, because only a getter exists and the list
		/// instance is fixed at construction.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoActivity.ActivityChestPanelItem> _items = new global::System.Collections.Generic.List<global::ProtoActivity.ActivityChestPanelItem>();
		[global::ProtoBuf.ProtoMember(4, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoActivity.ActivityChestPanelItem> items
		{
			get { return _items; }
		}

		/// <summary>
		/// This field starts null and is written length-prefixed under tag 5 only when set. A
		/// missing tag leaves it null.
		/// </summary>
		private global::ProtoCommon.PointItem _point = default(global::ProtoCommon.PointItem);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"point", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoCommon.PointItem point
		{
			get { return _point; }
			set { _point = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Unknown tags decoded from the wire are kept here and written back out, so re-serializing
		/// does not drop fields this class does not declare.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
