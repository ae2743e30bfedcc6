/*
 * Response to a recovery action. It carries the same two optional token messages as the panel
 * response under tags 1 and 2, then recoveryId, recoveryNum and result as varints and an info
 * string under tags 3 to 6. Tags 1 and 2 match C0983_RecoveryPanelRespMessage, but the two are
 * separate contracts, so a change to one does not carry over to the other.
 */
using System;
using System.Collections.Generic;
namespace ProtoRevovery
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0984_RecoveryRespMessage")]
	public class C0984_RecoveryRespMessage : global::ProtoBuf.IExtensible
	{
		public C0984_RecoveryRespMessage() {}

		/// <summary>
		/// Null when tag 1 is absent; protobuf-net leaves the field untouched rather than creating
		/// an empty TokenTypeValueItem.
		/// </summary>
		private ProtoCommon.TokenTypeValueItem _perfectRecoveryToken;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"perfectRecoveryToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoCommon.TokenTypeValueItem perfectRecoveryToken
		{
			get { return _perfectRecoveryToken; }
			set { _perfectRecoveryToken = value; }
		}
		private ProtoCommon.TokenTypeValueItem _recoveryToken;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"recoveryToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoCommon.TokenTypeValueItem recoveryToken
		{
			get { return _recoveryToken; }
			set { _recoveryToken = value; }
		}
		/// <summary>
		/// recoveryId is tag 3 (key 0x18); an id of 12 encodes as 18 0C.
		/// </summary>
		private int _recoveryId = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"recoveryId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int recoveryId
		{
			get { return _recoveryId; }
			set { _recoveryId = value; }
		}
		private int _recoveryNum = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"recoveryNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int recoveryNum
		{
			get { return _recoveryNum; }
			set { _recoveryNum = value; }
		}
		/// <summary>
		/// Because 0 is the default, a 0 result is never written, so a 0 result and a missing one
		/// decode alike. Under TwosComplement a negative result takes ten bytes.
		/// </summary>
		private int _result = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		/// <summary>
		/// info defaults to empty and is only sent when it is non-empty.
		/// </summary>
		private string _info = "";
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
