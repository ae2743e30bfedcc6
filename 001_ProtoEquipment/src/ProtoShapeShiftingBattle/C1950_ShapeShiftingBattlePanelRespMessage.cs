/*
 * Response for a battle panel: a list of monster records, the role's shape record, a count and
 * three tip strings. protobuf-net matches fields by tags 1 to 6. The monsters list is filled in
 * place, roleShape stays null when tag 2 is absent, and the count and tips fall back to 0 and
 * empty strings.
 */
using System;
using System.Collections.Generic;
namespace ProtoShapeShiftingBattle
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1950_ShapeShiftingBattlePanelRespMessage")]
	public class C1950_ShapeShiftingBattlePanelRespMessage : global::ProtoBuf.IExtensible
	{
		public C1950_ShapeShiftingBattlePanelRespMessage() {}

		/// <summary>
		/// Readonly list created empty; decoding appends each tag-1 element in the order it appears
		/// in the bytes.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ShapeShiftingBattleMonsterItem> _monsters = new global::System.Collections.Generic.List<ShapeShiftingBattleMonsterItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"monsters", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ShapeShiftingBattleMonsterItem> monsters
		{
			get { return _monsters; }
		}
		private ShapeShiftingBattleRoleShapeItem _roleShape;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"roleShape", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ShapeShiftingBattleRoleShapeItem roleShape
		{
			get { return _roleShape; }
			set { _roleShape = value; }
		}
		/// <summary>
		/// Zero is both the default and an ordinary value, so the encoded message cannot
		/// distinguish a count of 0 from a missing field.
		/// </summary>
		private int _num = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int num
		{
			get { return _num; }
			set { _num = value; }
		}
		/// <summary>
		/// The three tip strings are independent fields and nothing in this type picks between
		/// them; each one is omitted when empty.
		/// </summary>
		private string _weakTip = "";
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"weakTip", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string weakTip
		{
			get { return _weakTip; }
			set { _weakTip = value; }
		}
		private string _strongTip = "";
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"strongTip", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string strongTip
		{
			get { return _strongTip; }
			set { _strongTip = value; }
		}
		private string _equalTip = "";
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"equalTip", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string equalTip
		{
			get { return _equalTip; }
			set { _equalTip = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
