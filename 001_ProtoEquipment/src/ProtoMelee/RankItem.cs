/*
 * Describes one ranking row with role name, career, headIcon, score, a nested TokenAndGoodsItem
 * and role id under tags 1 to 6. Scalar fields equal to their DefaultValue are skipped when
 * writing and decode from the initializers, and item stays null when absent.
 * C0286_MeleeRankRespMessage carries these rows as a repeated list.
 */
using System;
using System.Collections.Generic;
namespace ProtoMelee
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RankItem")]
	public class RankItem : global::ProtoBuf.IExtensible
	{
		public RankItem() {}

		/// <summary>
		/// Starts as "" so a row without tag 1 yields an empty name, not null.
		/// </summary>
		private string _roleName = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string roleName
		{
			get { return _roleName; }
			set { _roleName = value; }
		}
		private int _career = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"career", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int career
		{
			get { return _career; }
			set { _career = value; }
		}
		private int _headIcon = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"headIcon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int headIcon
		{
			get { return _headIcon; }
			set { _headIcon = value; }
		}
		private int _score = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int score
		{
			get { return _score; }
			set { _score = value; }
		}
		/// <summary>
		/// Null unless set; a null item is not written and reads back as null, so readers must
		/// check it before use.
		/// </summary>
		private ProtoGoodsCommon.TokenAndGoodsItem _item;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoGoodsCommon.TokenAndGoodsItem item
		{
			get { return _item; }
			set { _item = value; }
		}
		private int _roleId = default(int);
		/// <summary>
		/// roleId is tag 6; tags, not declaration order, decide the wire layout, so reordering
		/// properties does no harm but renumbering does.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int roleId
		{
			get { return _roleId; }
			set { _roleId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
