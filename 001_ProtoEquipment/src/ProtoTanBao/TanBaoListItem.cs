/*
 * Carries one list entry as a protobuf-net contract with three optional fields: two ints under
 * tags 1 and 2 and a string under tag 3. When writing, protobuf-net leaves out any field still
 * equal to its DefaultValue, so an entry with id 0, ticketGoodsId 0 and name "" encodes to zero
 * bytes.
 */
using System;
using System.Collections.Generic;
namespace ProtoTanBao
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TanBaoListItem")]
	public class TanBaoListItem : global::ProtoBuf.IExtensible
	{
		public TanBaoListItem() {}

		private int _id = default(int);
		/// <summary>
		/// TwosComplement writes the int as a plain varint, so 300 costs two bytes after the key,
		/// but a negative id costs ten.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		private int _ticketGoodsId = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ticketGoodsId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int ticketGoodsId
		{
			get { return _ticketGoodsId; }
			set { _ticketGoodsId = value; }
		}

		/// <summary>
		/// Starts as "" rather than null, so a message read without tag 3 still hands callers an
		/// empty string.
		/// </summary>
		private string _name = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Tags this class does not know are kept in extensionObject, created on first use, so they
		/// survive a read followed by a rewrite.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
