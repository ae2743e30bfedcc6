/*
 * Reply to a wardrobe change, command 1422 in the ProtoWardrobe enum. It returns the index,
 * function type and instance id together with a total battle score, a text message and an integer
 * result. The tag order differs from the request (funcType is tag 2 and instanceId is tag 3 here),
 * so each class's own attributes fix its wire form.
 */
using System;
using System.Collections.Generic;
namespace ProtoWardrobe
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1422_WardrobeChangeRespMessage")]
	public class C1422_WardrobeChangeRespMessage : global::ProtoBuf.IExtensible
	{
		public C1422_WardrobeChangeRespMessage() {}

		private int _indexId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"indexId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int indexId
		{
			get { return _indexId; }
			set { _indexId = value; }
		}
		/// <summary>
		/// Tag 2 varint: a funcType of 5 is written as key byte 0x10 followed by 0x05, and a 0 is
		/// not written at all.
		/// </summary>
		private int _funcType = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"funcType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int funcType
		{
			get { return _funcType; }
			set { _funcType = value; }
		}
		private string _instanceId = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"instanceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string instanceId
		{
			get { return _instanceId; }
			set { _instanceId = value; }
		}
		/// <summary>
		/// Same name and type as in the 1420 notification and the 1421 reply, but at tag 4 here
		/// instead of tag 2.
		/// </summary>
		private int _sumBattleScore = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"sumBattleScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int sumBattleScore
		{
			get { return _sumBattleScore; }
			set { _sumBattleScore = value; }
		}
		private string _info = "";
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}
		/// <summary>
		/// Zero is the default and is omitted, so the reader cannot tell a zero result from a
		/// missing one.
		/// </summary>
		private int _result = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
