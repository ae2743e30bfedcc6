/*
 * Defines protobuf-net data contracts for the partner messages. Request classes carry ids such as
 * partnerId, indexId and goodsId. Response and notify classes carry a result code, an info string
 * and updated state such as skill items, attribute lists and battleScore. The classes hold no
 * logic beyond property accessors and share no state, and each instance owns its own fields and
 * lists. ProtoMember tags, not property names or declaration order, fix the wire layout, and every
 * class implements IExtensible so fields this code does not know survive a decode and re-encode.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoCommon;
using ProtoGoodsCommon;

namespace ProtoPartner
{
	/// <summary>
	/// The Name in ProtoContract is a schema-level name; protobuf wire bytes hold only field tags,
	/// so a payload does not itself say which of these classes it belongs to.
	/// </summary>
	[ProtoContract(Name = @"C0746_PartnerRebirthAffirmRespMessage")]
	[global::System.Serializable]
	public class C0746_PartnerRebirthAffirmRespMessage : IExtensible
	{
		/// <summary>
		/// Tag 1 is a varint. Because DefaultValue is 0 and IsRequired is false, a result of 0 is
		/// not written, and a decoded message with no tag 1 also reads as 0, so the two cases can't
		/// be told apart.
		/// </summary>
		private int _result;
		/// <summary>
		/// Starts as an empty string to match DefaultValue(""), so an absent info decodes as ""
		/// rather than null, and an empty info is left off the wire.
		/// </summary>
		private string _info = string.Empty;
		/// <summary>
		/// Null until set or decoded; with DefaultValue(null) a null partnerItem writes nothing, so
		/// readers must handle null after decoding a message without tag 3.
		/// </summary>
		private PartnerBaseItem _partnerItem;
		/// <summary>
		/// Store for unrecognised fields, created lazily through GetExtensionObject; it stays null
		/// while no unknown data has been seen.
		/// </summary>
		private IExtension extensionObject;
		
		/// <summary>
		/// Field initializers run before this empty body, so a new instance, including one built
		/// for decoding, starts with info as "" and no extension store.
		/// </summary>
		public C0746_PartnerRebirthAffirmRespMessage() {}
		
		/// <summary>
		/// TwosComplement encodes the int as a plain varint: 1 takes one byte, 300 takes two (0xAC
		/// 0x02), and a negative value such as -1 takes ten bytes because it is sign-extended to 64
		/// bits.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		
		[ProtoMember(2, IsRequired = false, Name = @"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}
		
		[ProtoMember(3, IsRequired = false, Name = @"partnerItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public PartnerBaseItem partnerItem
		{
			get { return _partnerItem; }
			set { _partnerItem = value; }
		}
		
		/// <summary>
		/// Explicit IExtensible implementation. Extensible.GetExtensionObject returns the existing
		/// store, creates one into extensionObject when createIfMissing is true, and otherwise can
		/// return null; protobuf-net uses it to keep unknown tags and write them back on serialize.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	
}

namespace ProtoPartner
{
	
	/// <summary>
	/// Three independent optional ints; any left at 0 are not sent, so a receiver sees 0 for each
	/// id that was never set.
	/// </summary>
	[ProtoContract(Name = @"C0748_PartnerStudySkillReqMessage")]// 英雄学习技能请求消息
	[global::System.Serializable]
	public class C0748_PartnerStudySkillReqMessage : IExtensible
	{
		private int _partnerId;
		private int _goodsId;
		private int _indexId;
		private IExtension extensionObject;
		
		public C0748_PartnerStudySkillReqMessage() {}
		
		[ProtoMember(1, IsRequired = false, Name = @"partnerId", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int partnerId
		{
			get { return _partnerId; }
			set { _partnerId = value; }
		}
		
		[ProtoMember(2, IsRequired = false, Name = @"goodsId", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int goodsId
		{
			get { return _goodsId; }
			set { _goodsId = value; }
		}
		
		[ProtoMember(3, IsRequired = false, Name = @"indexId", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int indexId
		{
			get { return _indexId; }
			set { _indexId = value; }
		}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}



namespace ProtoPartner
{

	/// <summary>
	/// Response shape with a repeated skill list plus battleScore, unlike the upgrade response
	/// below, which returns a single skillItem.
	/// </summary>
	[ProtoContract(Name = @"C0748_PartnerStudySkillRespMessage")]//英雄学习技能响应消息
	[global::System.Serializable]
	public class C0748_PartnerStudySkillRespMessage : IExtensible
	{
		private int _result;

		private string _info = string.Empty;

		private int _partnerId;
		/// <summary>
		/// Readonly and created with the object, so skillItems is never null; decoding adds entries
		/// to this existing list, so decoding into an instance that already holds items appends to
		/// them.
		/// </summary>
		private readonly List<PartnerSkillItem> _skillItems = new List<PartnerSkillItem>();

		private int _battleScore;
		private IExtension extensionObject;
		
		public C0748_PartnerStudySkillRespMessage() {}
		
		[ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)][global::System.ComponentModel.DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		[ProtoMember(2, IsRequired = false, Name = @"info", DataFormat = global::ProtoBuf.DataFormat.Default)][global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}
		[ProtoMember(3, IsRequired = false, Name = @"partnerId", DataFormat = DataFormat.TwosComplement)][global::System.ComponentModel.DefaultValue(default(int))]
		public int partnerId
		{
			get { return _partnerId; }
			set { _partnerId = value; }
		}
		/// <summary>
		/// A repeated field with no DefaultValue: each element is written as its own tag-4 entry in
		/// list order, and an empty list writes nothing. Having no setter, the list can only be
		/// filled through Add or by the decoder.
		/// </summary>
		[ProtoMember(4, Name = @"skillItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<PartnerSkillItem> skillItems
		{
			get { return _skillItems; }
		}
		
		/// <summary>
		/// Tag 5 follows the list; receivers match by tag, so a new member needs an unused number
		/// rather than a renumbering of this one.
		/// </summary>
		[ProtoMember(5, IsRequired = false, Name = @"battleScore", DataFormat = DataFormat.TwosComplement)][global::System.ComponentModel.DefaultValue(default(int))]
		public int battleScore
		{
			get { return _battleScore; }
			set { _battleScore = value; }
		}
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	
}





namespace ProtoPartner
{

	/// <summary>
	/// Carries only partnerId and indexId; with both at 0 the message encodes to an empty body.
	/// </summary>
	[ProtoContract(Name = @"C0741_PartnerUpgradeSkillReqMessage")]	// 英雄升级技能请求消息
	[global::System.Serializable]
	public class C0741_PartnerUpgradeSkillReqMessage : IExtensible
	{
		private int _partnerId;
		private int _indexId;
		private IExtension extensionObject;
		
		public C0741_PartnerUpgradeSkillReqMessage() {}
		
		[ProtoMember(1, IsRequired = false, Name = @"partnerId", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int partnerId
		{
			get { return _partnerId; }
			set { _partnerId = value; }
		}
		
		[ProtoMember(2, IsRequired = false, Name = @"indexId", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int indexId
		{
			get { return _indexId; }
			set { _indexId = value; }
		}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

}





namespace ProtoPartner
{
	
	/// <summary>
	/// Returns one PartnerSkillItem under tag 4, where the study-skill response uses a repeated
	/// list under the same tag number; they are separate contracts, so the shared number does not
	/// conflict.
	/// </summary>
	[ProtoContract(Name = @"C0741_PartnerUpgradeSkillRespMessage")]// 英雄升级技能响应消息
	[global::System.Serializable]
	public class C0741_PartnerUpgradeSkillRespMessage : IExtensible
	{
		private int _result;
		
		private string _info = string.Empty;
		
		private int _partnerId;

		private PartnerSkillItem _skillItem;
		
		private int _battleScore;
		private IExtension extensionObject;
		
		public C0741_PartnerUpgradeSkillRespMessage() {}
		
		[ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)][global::System.ComponentModel.DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		[ProtoMember(2, IsRequired = false, Name = @"info", DataFormat = global::ProtoBuf.DataFormat.Default)][global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}
		[ProtoMember(3, IsRequired = false, Name = @"partnerId", DataFormat = DataFormat.TwosComplement)][global::System.ComponentModel.DefaultValue(default(int))]
		public int partnerId
		{
			get { return _partnerId; }
			set { _partnerId = value; }
		}
		/// <summary>
		/// Null unless set; a null value is not written, so code reading a decoded response must
		/// check it before use.
		/// </summary>
		[ProtoMember(4, IsRequired = false, Name = @"skillItem", DataFormat = global::ProtoBuf.DataFormat.Default)][global::System.ComponentModel.DefaultValue(null)]
		public PartnerSkillItem skillItem
		{
			get { return _skillItem; }
			set { _skillItem = value; }
		}
		
		[ProtoMember(5, IsRequired = false, Name = @"battleScore", DataFormat = DataFormat.TwosComplement)][global::System.ComponentModel.DefaultValue(default(int))]
		public int battleScore
		{
			get { return _battleScore; }
			set { _battleScore = value; }
		}
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	
}
namespace ProtoPartner
{
	
	/// <summary>
	/// Same fields and tags as the upgrade-skill request, but a separate class, so equal values
	/// produce identical bytes in both and only the type tells them apart.
	/// </summary>
	[ProtoContract(Name = @"C0742_PartnerUpgradeSkillPanelReqMessage")]// 英雄升级技能界面请求消息
	[global::System.Serializable]
	public class C0742_PartnerUpgradeSkillPanelReqMessage : IExtensible
	{
		private int _partnerId;
		private int _indexId;
		private IExtension extensionObject;
		
		public C0742_PartnerUpgradeSkillPanelReqMessage() {}
		
		[ProtoMember(1, IsRequired = false, Name = @"partnerId", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int partnerId
		{
			get { return _partnerId; }
			set { _partnerId = value; }
		}
		
		[ProtoMember(2, IsRequired = false, Name = @"indexId", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int indexId
		{
			get { return _indexId; }
			set { _indexId = value; }
		}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	
}

namespace ProtoPartner
{
	
	/// <summary>
	/// Response with tags 1 to 6; detail, tag 6, is declared further down next to its property,
	/// which has no effect on the encoding.
	/// </summary>
	[ProtoContract(Name = @"C0742_PartnerUpgradeSkillPanelRespMessage")]// 英雄升级技能界面响应消息
	[global::System.Serializable]
	public class C0742_PartnerUpgradeSkillPanelRespMessage : IExtensible
	{
		private int _result;

		private string _info = string.Empty;

		private int _partnerId;

		private int _indexId;
		/// <summary>
		/// Nested message under tag 5; null by default and left off the wire when null.
		/// </summary>
		private TokenAndGoodsLiteItem _tokenAndGoodsLiteItem;
		private IExtension extensionObject;
		
		public C0742_PartnerUpgradeSkillPanelRespMessage() {}
		
		[ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		[ProtoMember(2, IsRequired = false, Name = @"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}
		[ProtoMember(3, IsRequired = false, Name = @"partnerId", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int partnerId
		{
			get { return _partnerId; }
			set { _partnerId = value; }
		}
		[ProtoMember(4, IsRequired = false, Name = @"indexId", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int indexId
		{
			get { return _indexId; }
			set { _indexId = value; }
		}
		[ProtoMember(5, IsRequired = false, Name = @"tokenAndGoodsLiteItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public TokenAndGoodsLiteItem tokenAndGoodsLiteItem
		{
			get { return _tokenAndGoodsLiteItem; }
			set { _tokenAndGoodsLiteItem = value; }
		}

		/// <summary>
		/// Initialized to "" to agree with its DefaultValue, like info; protobuf-net writes members
		/// in tag order, so its position in the class does not matter.
		/// </summary>
		private string _detail = string.Empty;
		[ProtoMember(6, IsRequired = false, Name = @"detail", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string detail
		{
			get { return _detail; }
			set { _detail = value; }
		}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	
}





namespace ProtoPartner
{
	
	/// <summary>
	/// Request with the same two ids as the upgrade requests; 0 is the default for both and is not
	/// transmitted.
	/// </summary>
	[ProtoContract(Name = @"C0743_PartnerRemoveSkillReqMessage")]// 英雄移除技能请求消息
	[global::System.Serializable]
	public class C0743_PartnerRemoveSkillReqMessage : IExtensible
	{
		private int _partnerId;
		private int _indexId;
		private IExtension extensionObject;
		
		public C0743_PartnerRemoveSkillReqMessage() {}
		
		[ProtoMember(1, IsRequired = false, Name = @"partnerId", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int partnerId
		{
			get { return _partnerId; }
			set { _partnerId = value; }
		}
		
		[ProtoMember(2, IsRequired = false, Name = @"indexId", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int indexId
		{
			get { return _indexId; }
			set { _indexId = value; }
		}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	
}

namespace ProtoPartner
{
	
	/// <summary>
	/// Response with five scalar members and no nested items, so an instance left at all defaults
	/// encodes to zero bytes.
	/// </summary>
	[ProtoContract(Name = @"C0743_PartnerRemoveSkillRespMessage")]// 英雄移除技能响应消息
	[global::System.Serializable]
	public class C0743_PartnerRemoveSkillRespMessage : IExtensible
	{
		private int _result;
		
		private string _info = string.Empty;
		
		private int _partnerId;
		
		private int _indexId;
		
		private int _battleScore;
		private IExtension extensionObject;
		
		public C0743_PartnerRemoveSkillRespMessage() {}
		
		[ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)][global::System.ComponentModel.DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		[ProtoMember(2, IsRequired = false, Name = @"info", DataFormat = global::ProtoBuf.DataFormat.Default)][global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}
		[ProtoMember(3, IsRequired = false, Name = @"partnerId", DataFormat = DataFormat.TwosComplement)][global::System.ComponentModel.DefaultValue(default(int))]
		public int partnerId
		{
			get { return _partnerId; }
			set { _partnerId = value; }
		}
		[ProtoMember(4, IsRequired = false, Name = @"indexId", DataFormat = DataFormat.TwosComplement)][global::System.ComponentModel.DefaultValue(default(int))]
		public int indexId
		{
			get { return _indexId; }
			set { _indexId = value; }
		}
		[ProtoMember(5, IsRequired = false, Name = @"battleScore", DataFormat = DataFormat.TwosComplement)][global::System.ComponentModel.DefaultValue(default(int))]
		public int battleScore
		{
			get { return _battleScore; }
			set { _battleScore = value; }
		}
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	
}





namespace ProtoPartner
{
	
	/// <summary>
	/// Has no ProtoMember properties, so it serializes to an empty body unless unknown fields were
	/// kept in its extension store.
	/// </summary>
	[ProtoContract(Name = @"C0749_PartnerStudySkillBookReqMessage")]// 英雄学习技能书请求消息
	[global::System.Serializable]
	public class C0749_PartnerStudySkillBookReqMessage : IExtensible
	{
		private IExtension extensionObject;
		
		public C0749_PartnerStudySkillBookReqMessage() {}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	
}



namespace ProtoPartner
{
	
	[ProtoContract(Name = @"C0749_PartnerStudySkillBookRespMessage")]//英雄学习技能书响应消息
	[global::System.Serializable]
	public class C0749_PartnerStudySkillBookRespMessage : IExtensible
	{
		/// <summary>
		/// Readonly and never null; each decoded tag-1 entry is appended, so a reply without items
		/// decodes to an empty list rather than null.
		/// </summary>
		private readonly List<GoodsBaseItem> _skillBookItems = new List<GoodsBaseItem>();
		private IExtension extensionObject;
		
		public C0749_PartnerStudySkillBookRespMessage() {}
		
		[ProtoMember(1, Name = @"skillBookItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<GoodsBaseItem> skillBookItems
		{
			get { return _skillBookItems; }
		}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	
}




namespace ProtoPartner
{
	
	/// <summary>
	/// A pair of ints, id and level, under tags 1 and 2; as elsewhere, zero values are omitted when
	/// encoding.
	/// </summary>
	[ProtoContract(Name = @"PartnerDataItem")]
	[global::System.Serializable]
	public class PartnerDataItem : IExtensible
	{
		private int _id;
		
		private int _level;
		private IExtension extensionObject;
		
		public PartnerDataItem() {}
		
		[ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		
		[ProtoMember(2, IsRequired = false, Name = @"level", DataFormat = DataFormat.TwosComplement)][global::System.ComponentModel.DefaultValue(default(int))]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	
}



namespace ProtoPartner
{

	/// <summary>
	/// A notify message with no result or info members, only two attribute lists, groupId and
	/// battleScore.
	/// </summary>
	[ProtoContract(Name = @"C0747_PartnerBattleAttrNotifyMessage")]
	[global::System.Serializable]
	public class C0747_PartnerBattleAttrNotifyMessage : IExtensible
	{
		// 英雄战斗属性通知消息
		private readonly List<AttriTypeValueItem> _battleAttrItems = new List<AttriTypeValueItem>();
		/// <summary>
		/// Declared second but bound to tag 4 through its property; declaration order does not
		/// decide which tag a member uses.
		/// </summary>
		private readonly List<AttriTypeValueWithChangedItem> _battleBondAttrItems = new List<AttriTypeValueWithChangedItem>();
		private int _groupId;
		private int _battleScore;
		private IExtension extensionObject;
		
		public C0747_PartnerBattleAttrNotifyMessage() {}

		/// <summary>
		/// Repeated under tag 1; decoded entries keep their wire order and are added to the
		/// existing list.
		/// </summary>
		[ProtoMember(1, Name = @"battleAttrItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<AttriTypeValueItem> battleAttrItems
		{
			get { return _battleAttrItems; }
		}
		
		[ProtoMember(2, IsRequired = false, Name = @"groupId", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int groupId
		{
			get { return _groupId; }
			set { _groupId = value; }
		}
		
		[ProtoMember(3, IsRequired = false, Name = @"battleScore", DataFormat = DataFormat.TwosComplement)][global::System.ComponentModel.DefaultValue(default(int))]
		public int battleScore
		{
			get { return _battleScore; }
			set { _battleScore = value; }
		}
		
		/// <summary>
		/// Getter-only like battleAttrItems, so it can't be replaced, only filled; an empty list is
		/// not written.
		/// </summary>
		[ProtoMember(4, Name = @"battleBondAttrItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<AttriTypeValueWithChangedItem> battleBondAttrItems
		{
			get { return _battleBondAttrItems; }
		}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	
}



namespace ProtoPartner
{

	/// <summary>
	/// The groups travel as one string under tag 1 rather than as a repeated field; an empty string
	/// is the default and is not written.
	/// </summary>
	[ProtoContract(Name = @"C0734_PartnerBattleGroupSelectReqMessage")]
	[global::System.Serializable]
	public class C0734_PartnerBattleGroupSelectReqMessage : IExtensible
	{
		private string _groupIds = string.Empty;
		private IExtension extensionObject;
		
		public C0734_PartnerBattleGroupSelectReqMessage() {}
		
		[ProtoMember(1, IsRequired = false, Name = @"groupIds", DataFormat = global::ProtoBuf.DataFormat.Default)][global::System.ComponentModel.DefaultValue("")]
		public string groupIds
		{
			get { return _groupIds; }
			set { _groupIds = value; }
		}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	
}

namespace ProtoPartner
{
	
	/// <summary>
	/// Response with three repeated fields under tags 3 to 5; each list starts empty, and a tag
	/// missing from the data leaves its list empty.
	/// </summary>
	[ProtoContract(Name = @"C0734_PartnerBattleGroupSelectRespMessage")]
	[global::System.Serializable]
	public class C0734_PartnerBattleGroupSelectRespMessage : IExtensible
	{
		private int _result;
		
		private string _info = string.Empty;
		/// <summary>
		/// Repeated field holding zero or more PartnerBattleGroupItem entries, readonly and never
		/// null.
		/// </summary>
		private readonly List<PartnerBattleGroupItem> _battleGroupItem = new List<PartnerBattleGroupItem>();
		private readonly List<AttriTypeValueItem> _battleAttrItems = new List<AttriTypeValueItem>();
		private readonly List<AttriTypeValueWithChangedItem> _battleBondAttrItems = new List<AttriTypeValueWithChangedItem>();
		private IExtension extensionObject;
		
		public C0734_PartnerBattleGroupSelectRespMessage() {}
		
		[ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)][global::System.ComponentModel.DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		
		[ProtoMember(2, IsRequired = false, Name = @"info", DataFormat = global::ProtoBuf.DataFormat.Default)][global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}
		
		[ProtoMember(3, Name = @"battleGroupItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<PartnerBattleGroupItem> battleGroupItem
		{
			get { return _battleGroupItem; }
		}
		
		[ProtoMember(4, Name = @"battleAttrItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<AttriTypeValueItem> battleAttrItems
		{
			get { return _battleAttrItems; }
		}
		
		[ProtoMember(5, Name = @"battleBondAttrItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<AttriTypeValueWithChangedItem> battleBondAttrItems
		{
			get { return _battleBondAttrItems; }
		}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	
}
