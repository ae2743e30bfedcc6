/*
 * Returns a list of ActivityItem entries together with a panelId in a protobuf-net message, with
 * the list under tag 1 and the id under tag 2.
 */
namespace ProtoActivity
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C4000_ActivityPanelRespMessage")]
	public class C4000_ActivityPanelRespMessage : global::ProtoBuf.IExtensible
	{
		public C4000_ActivityPanelRespMessage() {}

		/// <summary>
		/// Readonly with only a getter, so callers add to it instead of assigning it. Each entry is
		/// written as its own length-delimited tag-1 record, and an empty list writes nothing.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoActivity.ActivityItem> _activityItems = new global::System.Collections.Generic.List<global::ProtoActivity.ActivityItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"activityItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoActivity.ActivityItem> activityItems
		{
			get { return _activityItems; }
		}

		private int _panelId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"panelId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int panelId
		{
			get { return _panelId; }
			set { _panelId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
