/*
 * Describes one token by name together with a flag for whether it is held;
 * C1944_AncientWorldInfoRespMessage lists these in its tokens field.
 */
namespace ProtoAncientWorld
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AncientWorldTokenItem")]
	public class AncientWorldTokenItem : global::ProtoBuf.IExtensible
	{
		public AncientWorldTokenItem() {}

		private string _tokenName = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"tokenName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string tokenName
		{
			get { return _tokenName; }
			set { _tokenName = value; }
		}

		/// <summary>
		/// With DefaultValue(false) and IsRequired off, a false flag is left off the wire, so a
		/// missing field and an explicit false read back the same.
		/// </summary>
		private bool _haveToken;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"haveToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(false)]
		public bool haveToken
		{
			get { return _haveToken; }
			set { _haveToken = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
