/*
 * Replies with an int result, a repeated int list named selectIndexs and an info string at fields
 * 1 to 3.
 */
using System;
using System.Collections.Generic;
namespace ProtoMarket
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2887_FlopPrepareRespMessage")]
	public class C2887_FlopPrepareRespMessage : global::ProtoBuf.IExtensible
	{
		public C2887_FlopPrepareRespMessage() {}

		private int _result = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		/// <summary>
		/// The list is not marked packed, so each int gets its own tag: indexes 3 and 5 go out as
		/// 0x10 0x03 0x10 0x05. The readonly list is filled by the deserializer, and an empty list
		/// writes nothing.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _selectIndexs = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(2, Name=@"selectIndexs", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> selectIndexs
		{
			get { return _selectIndexs; }
		}
		private string _info = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
