/*
 * Carries marketId and key as optional protobuf integers under tags 1 and 2.
 */
using System;
namespace ProtoMarket
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2850_GalaBuyReqMessage")]
	public class C2850_GalaBuyReqMessage : global::ProtoBuf.IExtensible
	{
		public C2850_GalaBuyReqMessage() {}
		
		private int _marketId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"marketId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int marketId
		{
			get { return _marketId; }
			set { _marketId = value; }
		}

		/// <summary>
		/// key is tag 2 here, tag 3 in C2850_GalaBuyRespMessage and tag 5 in GalaGoodsItem, so code
		/// that copies it between these classes must go by property and not by tag.
		/// </summary>
		private int _key = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int key
		{
			get { return _key; }
			set { _key = value; }
		}
		/// <summary>
		/// Unknown tags from a peer are kept here.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}
