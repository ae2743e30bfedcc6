/*
 * Carries a bool result under tag 1 and an info string under tag 2.
 */
using System;
using System.Collections.Generic;
namespace ProtoTml
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0896_TmlTransferRespMessage")]
	public class C0896_TmlTransferRespMessage : global::ProtoBuf.IExtensible
	{
		public C0896_TmlTransferRespMessage() {}

		/// <summary>
		/// false is the default and is omitted, so a false result with an empty info serializes to
		/// zero bytes and still reads back as false with info empty.
		/// </summary>
		private bool _result = default(bool);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool result
		{
			get { return _result; }
			set { _result = value; }
		}
		/// <summary>
		/// The string starts empty rather than null, so a reader needs no null check when tag 2 is
		/// absent.
		/// </summary>
		private string _info = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
