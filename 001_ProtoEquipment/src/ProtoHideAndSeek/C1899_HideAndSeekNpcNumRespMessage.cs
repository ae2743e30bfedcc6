/*
 * Reply carrying one count, haveNpcNum, on its own; C1894_HideAndSeekInfoRespMessage carries a
 * field of the same name at number 3.
 */
namespace ProtoHideAndSeek
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1899_HideAndSeekNpcNumRespMessage")]
	public class C1899_HideAndSeekNpcNumRespMessage : global::ProtoBuf.IExtensible
	{
		public C1899_HideAndSeekNpcNumRespMessage() {}

		private int _haveNpcNum;
		/// <summary>
		/// Field 1 here; a value of 0 is omitted, so a reader cannot tell a sent 0 from an absent
		/// field.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"haveNpcNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int haveNpcNum
		{
			get { return _haveNpcNum; }
			set { _haveNpcNum = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
