using System;
using System.Collections.Generic;
namespace ProtoMarket
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MarketMonthCardWelfareItem")]
	public class MarketMonthCardWelfareItem : global::ProtoBuf.IExtensible
	{
		public MarketMonthCardWelfareItem() {}

		private string _welfare = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"welfare", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string welfare
		{
			get { return _welfare; }
			set { _welfare = value; }
		}
		/// <summary>
		/// A tokenType of 0 equals the default and is left off the wire, so a reader cannot tell 0
		/// from absent.
		/// </summary>
		private int _tokenType = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"tokenType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int tokenType
		{
			get { return _tokenType; }
			set { _tokenType = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
