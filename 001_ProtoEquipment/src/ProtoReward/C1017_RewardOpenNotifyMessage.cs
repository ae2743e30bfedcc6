/*
 * Carries one integer function id as protobuf field 1, encoded as a TwosComplement varint.
 */
using System;
using System.Collections.Generic;
namespace ProtoReward
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1017_RewardOpenNotifyMessage")]
	public class C1017_RewardOpenNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C1017_RewardOpenNotifyMessage() {}

		/// <summary>
		/// A value of 0 equals the declared default, so it is not written. A message without field
		/// 1 decodes back to 0, and the two cases cannot be told apart.
		/// </summary>
		private int _functionId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"functionId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int functionId
		{
			get { return _functionId; }
			set { _functionId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
