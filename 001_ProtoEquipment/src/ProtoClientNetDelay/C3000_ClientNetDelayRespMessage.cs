/*
 * Returns one int, netdelayTime, as a varint under tag 1.
 */
namespace ProtoClientNetDelay
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C3000_ClientNetDelayRespMessage")]
	public class C3000_ClientNetDelayRespMessage : global::ProtoBuf.IExtensible
	{
		public C3000_ClientNetDelayRespMessage() {}

		private int _netdelayTime;
		/// <summary>
		/// IsRequired is false and DefaultValue is 0, so a value of 0 is not written and a reader
		/// cannot tell it from an absent field. A value of 300 is sent as 0x08 0xAC 0x02.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"netdelayTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int netdelayTime
		{
			get { return _netdelayTime; }
			set { _netdelayTime = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
