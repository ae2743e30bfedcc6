/*
 * Replies with an integer result code, an info text and a list of role entries. Each part is
 * optional: a result of 0 and an empty info are not written, and the list may arrive empty.
 */
using System;
using System.Collections.Generic;
namespace ProtoMarry
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1243_MarriageAddRespMessage")]
	public class C1243_MarriageAddRespMessage : global::ProtoBuf.IExtensible
	{
		public C1243_MarriageAddRespMessage() {}

		/// <summary>
		/// Encoded as a varint. A negative code would take ten bytes, while 0 is skipped entirely
		/// because it equals the default.
		/// </summary>
		private int _result = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		private string _info = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}
		/// <summary>
		/// Never null and has no setter. Decoding adds entries to the list this instance already
		/// holds, so reusing an instance for a second decode appends to the earlier entries unless
		/// the caller clears the list first.
		/// </summary>
		private readonly global::System.Collections.Generic.List<MarryBaseRoleItem> _roleItems = new global::System.Collections.Generic.List<MarryBaseRoleItem>();
		[global::ProtoBuf.ProtoMember(3, Name=@"roleItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<MarryBaseRoleItem> roleItems
		{
			get { return _roleItems; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
