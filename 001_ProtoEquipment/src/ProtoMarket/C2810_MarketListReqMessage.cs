/*
 * Request message with a single optional int, selectId, under tag 1; when selectId is zero nothing
 * is written and the body is empty.
 */
using System;
using System.Collections.Generic;
namespace ProtoMarket
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2810_MarketListReqMessage")]
	public class C2810_MarketListReqMessage : global::ProtoBuf.IExtensible
	{
		public C2810_MarketListReqMessage() {}

		private int _selectId = default(int);
		/// <summary>
		/// The matching response carries its own selectId at tag 2, not tag 1.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"selectId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int selectId
		{
			get { return _selectId; }
			set { _selectId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
