/*
 * Notification describing a role's appearance and related state. It carries ids for the role and a
 * bip resource, a list of RoleOutwardItem entries, a role type, a float sprite size, a change flag
 * and an effect id. It also carries two skill lists from ProtoSkill, a role name and an action id.
 * Nested item types come from the ProtoCommon and ProtoSkill namespaces, and each of those defines
 * its own bytes. Scalars equal to their defaults are skipped on write, while the three lists
 * always exist as objects but may be empty.
 */
using System;
using System.Collections.Generic;
namespace ProtoMap
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0224_UpdateSpriteOutwardNotifyMessage")]
	public class C0224_UpdateSpriteOutwardNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0224_UpdateSpriteOutwardNotifyMessage() {}

		private int _roleId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int roleId
		{
			get { return _roleId; }
			set { _roleId = value; }
		}
		private int _bipResId = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"bipResId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int bipResId
		{
			get { return _bipResId; }
			set { _bipResId = value; }
		}
		/// <summary>
		/// Repeated tag 3: each RoleOutwardItem is written as its own length-prefixed entry. An
		/// empty list writes nothing, so a receiver gets an empty list, not null, either way.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ProtoCommon.RoleOutwardItem> _outwardList = new global::System.Collections.Generic.List<ProtoCommon.RoleOutwardItem>();
		[global::ProtoBuf.ProtoMember(3, Name=@"outwardList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ProtoCommon.RoleOutwardItem> outwardList
		{
			get { return _outwardList; }
		}
		private int _roleType = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"roleType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int roleType
		{
			get { return _roleType; }
			set { _roleType = value; }
		}
		private float _spriteSize = default(float);
		/// <summary>
		/// spriteSize is a four-byte float. Its default, 0, is not sent, so a receiver that reads 0
		/// cannot tell whether the size was zero or absent.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"spriteSize", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float spriteSize
		{
			get { return _spriteSize; }
			set { _spriteSize = value; }
		}
		private int _changeFlag = default(int);
		/// <summary>
		/// changeFlag is an opaque int here. This class defines no bit meanings for it, so its
		/// interpretation rests with the code that reads it.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"changeFlag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int changeFlag
		{
			get { return _changeFlag; }
			set { _changeFlag = value; }
		}
		private int _effectId = default(int);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"effectId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int effectId
		{
			get { return _effectId; }
			set { _effectId = value; }
		}
		/// <summary>
		/// Both skill lists are read-only properties over readonly fields. Callers fill them with
		/// Add, and deserializing into an existing instance appends to whatever is already there
		/// instead of clearing it.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ProtoSkill.RoleSkillItem> _roleSkillItems = new global::System.Collections.Generic.List<ProtoSkill.RoleSkillItem>();
		[global::ProtoBuf.ProtoMember(8, Name=@"roleSkillItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ProtoSkill.RoleSkillItem> roleSkillItems
		{
			get { return _roleSkillItems; }
		}
		private readonly global::System.Collections.Generic.List<ProtoSkill.SkillGroupPolicyItem> _skillGroupPolicyItems = new global::System.Collections.Generic.List<ProtoSkill.SkillGroupPolicyItem>();
		[global::ProtoBuf.ProtoMember(9, Name=@"skillGroupPolicyItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ProtoSkill.SkillGroupPolicyItem> skillGroupPolicyItems
		{
			get { return _skillGroupPolicyItems; }
		}
		private string _roleName = "";
		/// <summary>
		/// Tag 10 follows three list tags. Tags above 15 would need two-byte keys, so all eleven
		/// tags here stay in the one-byte range.
		/// </summary>
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"roleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string roleName
		{
			get { return _roleName; }
			set { _roleName = value; }
		}
		private int _actionId = default(int);
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"actionId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int actionId
		{
			get { return _actionId; }
			set { _actionId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
