/*
 * Protobuf-net message for one calendar day, holding a repeated ActivityCalenderItem list at tag
 * 1. Unknown tags are kept in the extension object so they survive re-serialization.
 */
namespace ProtoActivity
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ActivityCalenderDayItem")]
	public class ActivityCalenderDayItem : global::ProtoBuf.IExtensible
	{
		public ActivityCalenderDayItem() {}

		/// <summary>
		/// The list has a getter only and deserialization adds into it, so it is never null and
		/// starts empty.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoActivity.ActivityCalenderItem> _item = new global::System.Collections.Generic.List<global::ProtoActivity.ActivityCalenderItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoActivity.ActivityCalenderItem> item
		{
			get { return _item; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
