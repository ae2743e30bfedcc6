/*
 * Response with five ints (roleType, roleId, casterId, targetCurHp and deadState) and a nested
 * FontItem font, serialized by protobuf-net as fields 1 to 6. All values pass through without
 * checks. An int equal to 0 and a null font are each left off the wire.
 */
using System;
using System.Collections.Generic;
namespace ProtoSkill
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0308_BuffRespMessage")]
	public class C0308_BuffRespMessage : global::ProtoBuf.IExtensible
	{
		public C0308_BuffRespMessage() {}

		private int _roleType = default(int);
		/// <summary>
		/// The roleType and roleId pair uses fields 1 and 2 here, the same numbers as in
		/// C0309_SkillInterruptRespMessage.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int roleType
		{
			get { return _roleType; }
			set { _roleType = value; }
		}
		private int _roleId = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int roleId
		{
			get { return _roleId; }
			set { _roleId = value; }
		}
		private FontItem _font;
		/// <summary>
		/// font stays null when field 3 is absent, because protobuf-net writes nothing for a null
		/// reference.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"font", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public FontItem font
		{
			get { return _font; }
			set { _font = value; }
		}
		private int _casterId = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"casterId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int casterId
		{
			get { return _casterId; }
			set { _casterId = value; }
		}
		private int _targetCurHp = default(int);
		/// <summary>
		/// targetCurHp is a signed varint. Its default of 0 is omitted, so a receiver reads 0
		/// whether the sender set 0 or left the field out.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"targetCurHp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int targetCurHp
		{
			get { return _targetCurHp; }
			set { _targetCurHp = value; }
		}
		private int _deadState = default(int);
		/// <summary>
		/// deadState is a raw int with no enum attached. Its default of 0 is not written.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"deadState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int deadState
		{
			get { return _deadState; }
			set { _deadState = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
