/*
 * Carries four optional fields: roleId and two title ids as varint ints under tags 1, 3 and 4, and
 * a bool named type under tag 2. Each property passes straight through to its backing field, so
 * protobuf-net fills them in whatever tag order arrives.
 */
using System;
using System.Collections.Generic;
namespace ProtoTitle
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0646_TitleInitNotifyMessage")]
	public class C0646_TitleInitNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0646_TitleInitNotifyMessage() {}

		private int _roleId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int roleId
		{
			get { return _roleId; }
			set { _roleId = value; }
		}
		private bool _type = default(bool);
		/// <summary>
		/// A bool travels as a varint: true is key 0x10 then 0x01, while false matches the default
		/// and is not sent.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool type
		{
			get { return _type; }
			set { _type = value; }
		}
		private int _titleIndexId = default(int);
		/// <summary>
		/// Tag 3 sits between the bool and titleId; the number, not the declaration order, fixes
		/// its identity on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"titleIndexId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int titleIndexId
		{
			get { return _titleIndexId; }
			set { _titleIndexId = value; }
		}
		private int _titleId = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"titleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int titleId
		{
			get { return _titleId; }
			set { _titleId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
