/*
 * Holds one protobuf-net message with seven optional fields: an integer result with a text info,
 * followed by marketId and four integer counters. A reader gets each value through its property
 * after deserialization. Nothing in the class checks the fields or relates them to one another.
 */
using System;
namespace ProtoMarket
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2847_GroupBuyBuyRespMessage")]
	public class C2847_GroupBuyBuyRespMessage : global::ProtoBuf.IExtensible
	{
		public C2847_GroupBuyBuyRespMessage() {}
		
		/// <summary>
		/// result is sent as tag 1 and skipped when 0, so a reader that receives no tag 1 sees 0
		/// and cannot tell whether it was sent.
		/// </summary>
		private int _result = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		/// <summary>
		/// info starts as string.Empty and is written only when a nonempty value has been set.
		/// </summary>
		private string _info = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}
  
		/// <summary>
		/// marketId is tag 3 here but tag 1 in C2847_GroupBuyBuyReqMessage, so neither class can
		/// decode the other's bytes.
		/// </summary>
		private int _marketId = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"marketId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int marketId
		{
			get { return _marketId; }
			set { _marketId = value; }
		}

  
		private int _curJoinNum = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"curJoinNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int curJoinNum
		{
			get { return _curJoinNum; }
			set { _curJoinNum = value; }
		}

  
		/// <summary>
		/// A negative value costs ten bytes on the wire, as it does for every TwosComplement int in
		/// this message.
		/// </summary>
		private int _curDiscount = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"curDiscount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int curDiscount
		{
			get { return _curDiscount; }
			set { _curDiscount = value; }
		}

  
		private int _buyTimesLimt = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"buyTimesLimt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int buyTimesLimt
		{
			get { return _buyTimesLimt; }
			set { _buyTimesLimt = value; }
		}

		/// <summary>
		/// couponTotal is tag 7 here and tag 13 in the detail message, so values are matched by
		/// property and not by tag.
		/// </summary>
		private int _couponTotal = default(int);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"couponTotal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int couponTotal
		{
			get { return _couponTotal; }
			set { _couponTotal = value; }
		}
		/// <summary>
		/// Holds unknown tags so they are written back unchanged.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}
