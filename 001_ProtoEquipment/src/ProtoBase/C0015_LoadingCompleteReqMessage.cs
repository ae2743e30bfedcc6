/*
 * A protobuf-net message whose only field is a LoadingCompleteEventItem at tag 1.
 */
namespace ProtoBase
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0015_LoadingCompleteReqMessage")]
	public class C0015_LoadingCompleteReqMessage : global::ProtoBuf.IExtensible
	{
		public C0015_LoadingCompleteReqMessage() {}

		private global::ProtoBase.LoadingCompleteEventItem _completeEvent = default(global::ProtoBase.LoadingCompleteEventItem);
		/// <summary>
		/// The field starts as null and is skipped while null, so an unassigned instance serializes
		/// to an empty payload.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"completeEvent", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoBase.LoadingCompleteEventItem completeEvent
		{
			get { return _completeEvent; }
			set { _completeEvent = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
