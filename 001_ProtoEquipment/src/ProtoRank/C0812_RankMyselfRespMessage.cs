/*
 * Response holding a single rank entry: an index, a name and a data value held as text. All three
 * fields are optional, so a reply that sets none of them reads back as index zero and two empty
 * strings.
 */
using System;
using System.Collections.Generic;
namespace ProtoRank
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0812_RankMyselfRespMessage")]
	public class C0812_RankMyselfRespMessage : global::ProtoBuf.IExtensible
	{
		public C0812_RankMyselfRespMessage() {}

		private int _index = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int index
		{
			get { return _index; }
			set { _index = value; }
		}
		private string _name = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		/// <summary>
		/// The data here is a single string, whereas RankDetailItem carries a list of strings. This
		/// class does no parsing of the value.
		/// </summary>
		private string _data = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"data", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string data
		{
			get { return _data; }
			set { _data = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
