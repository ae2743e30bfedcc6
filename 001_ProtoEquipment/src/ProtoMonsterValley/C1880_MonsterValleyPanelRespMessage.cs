/*
 * Carries panel data: a detail string at tag 1 and three nested messages, RoleInfoItem at tag 2, a
 * reward of ProtoGoodsCommon.TokenAndGoodsItem at tag 3, and a ProtoCommon.ShapeItem bossShape at
 * tag 4. The three nested members start as null and stay null when their tags are absent.
 */
using System;
using System.Collections.Generic;
namespace ProtoMonsterValley
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1880_MonsterValleyPanelRespMessage")]
	public class C1880_MonsterValleyPanelRespMessage : global::ProtoBuf.IExtensible
	{
		public C1880_MonsterValleyPanelRespMessage() {}

		private string _detail = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"detail", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string detail
		{
			get { return _detail; }
			set { _detail = value; }
		}
		/// <summary>
		/// RoleInfoItem is used unqualified both here and in the status reply, so both messages
		/// refer to the same type.
		/// </summary>
		private RoleInfoItem _roleInfo;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"roleInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public RoleInfoItem roleInfo
		{
			get { return _roleInfo; }
			set { _roleInfo = value; }
		}
		private ProtoGoodsCommon.TokenAndGoodsItem _reward;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoGoodsCommon.TokenAndGoodsItem reward
		{
			get { return _reward; }
			set { _reward = value; }
		}
		/// <summary>
		/// bossShape's type comes from ProtoCommon, so any change to that type's tags changes how
		/// this field decodes.
		/// </summary>
		private ProtoCommon.ShapeItem _bossShape;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"bossShape", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoCommon.ShapeItem bossShape
		{
			get { return _bossShape; }
			set { _bossShape = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
