/*
 * Message pairing an int discount with an int joinNum. Each value is a varint that is left off the
 * wire when 0, and no relation between discount and joinNum is enforced here.
 */
using System;
using System.Collections.Generic;
namespace ProtoMarket
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GroupBuyDiscountItem")]
	public class GroupBuyDiscountItem : global::ProtoBuf.IExtensible
	{
		public GroupBuyDiscountItem() {}

		/// <summary>
		/// The scale of discount is not set by this class; it is stored and sent as given, and
		/// negative values encode as ten-byte varints.
		/// </summary>
		private int _discount = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"discount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int discount
		{
			get { return _discount; }
			set { _discount = value; }
		}
		private int _joinNum = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"joinNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int joinNum
		{
			get { return _joinNum; }
			set { _joinNum = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
