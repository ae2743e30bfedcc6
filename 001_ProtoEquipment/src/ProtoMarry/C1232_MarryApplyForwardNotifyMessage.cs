/*
 * Holds a protobuf-net message with a string info and two ints, roleId and ringId, as fields 1 to
 * 3. Zero ints and an empty info are left out on write, so a receiver cannot tell them apart from
 * values that were never set.
 */
using System;
using System.Collections.Generic;
namespace ProtoMarry
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1232_MarryApplyForwardNotifyMessage")]
	public class C1232_MarryApplyForwardNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C1232_MarryApplyForwardNotifyMessage() {}

		private string _info = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}
		private int _roleId = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int roleId
		{
			get { return _roleId; }
			set { _roleId = value; }
		}
		/// <summary>
		/// ringId is field 3 here, while C1231_MarryApplyReqMessage carries its ringId as field 1,
		/// so the two layouts are not interchangeable on the wire.
		/// </summary>
		private int _ringId = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ringId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int ringId
		{
			get { return _ringId; }
			set { _ringId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
