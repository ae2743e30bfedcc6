/*
 * A text desc and an int start, as a nested protobuf-net message that StrongItemItem carries under
 * tag 3. Both are optional and dropped from the wire at their defaults, the empty string and 0.
 */
using System;
using System.Collections.Generic;
namespace ProtoStrong
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StarDisplayItem")]
	public class StarDisplayItem : global::ProtoBuf.IExtensible
	{
		public StarDisplayItem() {}

		private string _desc = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string desc
		{
			get { return _desc; }
			set { _desc = value; }
		}
		private int _start = default(int);
		/// <summary>
		/// Varint-encoded, so a negative value would take ten bytes on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"start", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int start
		{
			get { return _start; }
			set { _start = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
