/*
 * Request message that sends a train entry id and an operation count. Both are optional varint
 * integers, under tags 1 and 2.
 */
using System;
using System.Collections.Generic;
namespace ProtoTrain
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1757_TrainTrainReqMessage")]
	public class C1757_TrainTrainReqMessage : global::ProtoBuf.IExtensible
	{
		public C1757_TrainTrainReqMessage() {}

		private int _id = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		private int _opNum = default(int);
		/// <summary>
		/// TwosComplement writes a negative opNum as a ten-byte varint. A value of 0 equals the
		/// default and is left out entirely.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"opNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int opNum
		{
			get { return _opNum; }
			set { _opNum = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
