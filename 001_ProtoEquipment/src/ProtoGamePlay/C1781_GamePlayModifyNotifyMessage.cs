/*
 * Carries a single curNum under tag 1. In C1780_GamePlayNotifyMessage curNum sits at tag 2, so
 * bytes of one message cannot be decoded as the other.
 */
namespace ProtoGamePlay
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1781_GamePlayModifyNotifyMessage")]
	public class C1781_GamePlayModifyNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C1781_GamePlayModifyNotifyMessage() {}

		/// <summary>
		/// A curNum of 0 is not written, so an empty message decodes to curNum 0.
		/// </summary>
		private int _curNum;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"curNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int curNum
		{
			get { return _curNum; }
			set { _curNum = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
