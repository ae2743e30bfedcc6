/*
 * Holds one optional varint, selectTaoBaoId under tag 1, for a protobuf-net message of the TanBao
 * group. C1025_TanBaoListRespMessage shares its number 1025 and carries a selectId.
 */
using System;
using System.Collections.Generic;
namespace ProtoTanBao
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1025_TanBaoListReqMessage")]
	public class C1025_TanBaoListReqMessage : global::ProtoBuf.IExtensible
	{
		public C1025_TanBaoListReqMessage() {}

		private int _selectTaoBaoId = default(int);
		/// <summary>
		/// 0 is the default and is not sent, so selecting id 0 looks the same to the receiver as
		/// selecting nothing.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"selectTaoBaoId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int selectTaoBaoId
		{
			get { return _selectTaoBaoId; }
			set { _selectTaoBaoId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
