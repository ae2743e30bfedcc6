/*
 * A request carrying one integer, targetId, as protobuf tag 1 in varint form. A zero value is
 * omitted when written because it matches the declared default, so a receiver can't tell zero from
 * an absent field.
 */
using System;
using System.Collections.Generic;
namespace ProtoMaster
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2947_MasterApprenticeTargetReceiveReqMessage")]
	public class C2947_MasterApprenticeTargetReceiveReqMessage : global::ProtoBuf.IExtensible
	{
		public C2947_MasterApprenticeTargetReceiveReqMessage() {}

		private int _targetId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"targetId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int targetId
		{
			get { return _targetId; }
			set { _targetId = value; }
		}

		/// <summary>
		/// Unknown tags from an incoming payload are kept here across a round trip.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
