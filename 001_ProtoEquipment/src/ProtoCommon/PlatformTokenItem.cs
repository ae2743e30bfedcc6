/*
 * Bundles seven string fields, env, openkey, payToken, pf, pfkey, ptType and refreshToken, under
 * tags 1 through 7. Every field starts empty and carries DefaultValue(""), so a fresh instance
 * serializes to zero bytes and any field left empty is absent on the wire. On reading, an absent
 * field keeps its empty start rather than becoming null.
 */
namespace ProtoCommon
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlatformTokenItem")]
	public class PlatformTokenItem : global::ProtoBuf.IExtensible
	{
		public PlatformTokenItem() {}

		/// <summary>
		/// Strings use wire type 2: an env of two ASCII letters goes out as tag byte 0x0A ((1
		/// &lt;&lt; 3) | 2), a length byte of 0x02, then the two UTF-8 bytes.
		/// </summary>
		private string _env = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"env", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string env
		{
			get { return _env; }
			set { _env = value; }
		}

		/// <summary>
		/// The setter stores whatever it is given without checks. The empty start keeps getters on
		/// a fresh instance from returning null.
		/// </summary>
		private string _openkey = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"openkey", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string openkey
		{
			get { return _openkey; }
			set { _openkey = value; }
		}

		/// <summary>
		/// Uses tag 3, so its tag byte is 0x1A. A value of 200 UTF-8 bytes needs a two-byte length
		/// prefix, 0xC8 0x01, because lengths over 127 spill into a second varint byte.
		/// </summary>
		private string _payToken = string.Empty;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"payToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string payToken
		{
			get { return _payToken; }
			set { _payToken = value; }
		}

		private string _pf = string.Empty;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"pf", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string pf
		{
			get { return _pf; }
			set { _pf = value; }
		}

		private string _pfkey = string.Empty;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"pfkey", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string pfkey
		{
			get { return _pfkey; }
			set { _pfkey = value; }
		}

		private string _ptType = string.Empty;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"ptType", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string ptType
		{
			get { return _ptType; }
			set { _ptType = value; }
		}

		private string _refreshToken = string.Empty;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"refreshToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string refreshToken
		{
			get { return _refreshToken; }
			set { _refreshToken = value; }
		}

		/// <summary>
		/// Keeps fields whose tags this class does not declare, so a message carrying an eighth
		/// field passes through a read and a write here without losing it.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
