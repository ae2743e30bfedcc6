/*
 * Sends one bool, born, at tag 1 for the C1269 request.
 */
namespace ProtoBaby
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1269_BabySpeedUpReqMessage")]
	public class C1269_BabySpeedUpReqMessage : global::ProtoBuf.IExtensible
	{
		public C1269_BabySpeedUpReqMessage() {}

		/// <summary>
		/// Only true is written, as the key byte 0x08 followed by 0x01; false leaves the message
		/// empty.
		/// </summary>
		private bool _born;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"born", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool born
		{
			get { return _born; }
			set { _born = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
