/*
 * Request body for the FourSeas panel, paired by name with C2100_FourSeasPanelRespMessage, sending
 * one activity id under tag 1 that is omitted when it equals the default of 0.
 */
namespace ProtoFourSeas
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2100_FourSeasPanelReqMessage")]
	public class C2100_FourSeasPanelReqMessage : global::ProtoBuf.IExtensible
	{
		public C2100_FourSeasPanelReqMessage() {}

		private int _activityId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"activityId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int activityId
		{
			get { return _activityId; }
			set { _activityId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
