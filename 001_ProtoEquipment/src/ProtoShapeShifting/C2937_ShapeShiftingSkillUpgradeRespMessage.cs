/*
 * Six optional fields at tags 1 to 6: instanceId, a ProtoSkill.RoleSkillItem, a
 * ShapeShiftingSkillItem, battleScore, result and info. Here result is an int, not the bool used
 * by the Seance responses, and a result of 0 is not sent. The two nested messages start null and
 * stay null if their tags are absent, so readers must check them.
 */
using System;
using System.Collections.Generic;
namespace ProtoShapeShifting
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2937_ShapeShiftingSkillUpgradeRespMessage")]
	public class C2937_ShapeShiftingSkillUpgradeRespMessage : global::ProtoBuf.IExtensible
	{
		public C2937_ShapeShiftingSkillUpgradeRespMessage() {}

		private string _instanceId = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"instanceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string instanceId
		{
			get { return _instanceId; }
			set { _instanceId = value; }
		}
		/// <summary>
		/// Nested message with no initializer; it is null until set and is not written while null.
		/// </summary>
		private ProtoSkill.RoleSkillItem _roleSkillItem;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"roleSkillItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoSkill.RoleSkillItem roleSkillItem
		{
			get { return _roleSkillItem; }
			set { _roleSkillItem = value; }
		}
		/// <summary>
		/// Holds a single ShapeShiftingSkillItem, not a list, even though
		/// C2938_ShapeShiftingSkillPanelRespMessage carries the same type as a list.
		/// </summary>
		private ShapeShiftingSkillItem _shapeSkillItems;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"shapeSkillItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ShapeShiftingSkillItem shapeSkillItems
		{
			get { return _shapeSkillItems; }
			set { _shapeSkillItems = value; }
		}
		/// <summary>
		/// Varint int at tag 4; a battleScore of 0 is skipped, and the reader then keeps 0.
		/// </summary>
		private int _battleScore = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"battleScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int battleScore
		{
			get { return _battleScore; }
			set { _battleScore = value; }
		}
		private int _result = default(int);
		/// <summary>
		/// An int result that is left off the wire when 0, so a reader sees 0 whether it was sent
		/// as 0 or missing.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		/// <summary>
		/// Starts as an empty string and is not written when empty.
		/// </summary>
		private string _info = "";
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
