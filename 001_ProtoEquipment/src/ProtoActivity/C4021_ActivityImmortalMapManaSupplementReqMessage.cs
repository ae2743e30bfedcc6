/*
 * Request with no data fields: its encoded body is empty unless extension data was kept, so
 * receiving it at all is the whole signal.
 */
namespace ProtoActivity
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C4021_ActivityImmortalMapManaSupplementReqMessage")]
	public class C4021_ActivityImmortalMapManaSupplementReqMessage : global::ProtoBuf.IExtensible
	{
		public C4021_ActivityImmortalMapManaSupplementReqMessage() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
