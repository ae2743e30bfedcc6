/*
 * Carries two optional integers for protobuf-net: marketId as tag 1 and score as tag 2.
 */
using System;
namespace ProtoMarket
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2849_GalaScoreAwardInfoReqMessage")]
	public class C2849_GalaScoreAwardInfoReqMessage : global::ProtoBuf.IExtensible
	{
		public C2849_GalaScoreAwardInfoReqMessage() {}
		
		/// <summary>
		/// Both ints are written only when nonzero, and a reader that receives nothing for a field
		/// sees 0.
		/// </summary>
		private int _marketId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"marketId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int marketId
		{
			get { return _marketId; }
			set { _marketId = value; }
		}

		/// <summary>
		/// score is a signed varint without zigzag, so a score of -1 costs ten bytes while 100
		/// costs one.
		/// </summary>
		private int _score = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int score
		{
			get { return _score; }
			set { _score = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}
