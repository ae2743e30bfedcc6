/*
 * Describes one entry of the panel reply under tags 1 to 13: a level limit, a group id, panel and
 * role names, a score, a nested title-effect record, a nested ProtoCommon.ShapeItem and six more
 * ints. Both nested members are null unless the sender set them, while each int and string falls
 * back to its initializer when absent. The type enforces no relation between fields, so
 * recoveryNum may exceed maxNum.
 */
using System;
using System.Collections.Generic;
namespace ProtoTml
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UiItem")]
	public class UiItem : global::ProtoBuf.IExtensible
	{
		public UiItem() {}

		/// <summary>
		/// limitLevel is a signed varint; a level of 100 is sent as 0x08 0x64.
		/// </summary>
		private int _limitLevel = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"limitLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int limitLevel
		{
			get { return _limitLevel; }
			set { _limitLevel = value; }
		}
		private int _groupId = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"groupId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int groupId
		{
			get { return _groupId; }
			set { _groupId = value; }
		}
		/// <summary>
		/// Both name strings default to empty, not null, so a missing tag reads back as an empty
		/// string.
		/// </summary>
		private string _panelName = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"panelName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string panelName
		{
			get { return _panelName; }
			set { _panelName = value; }
		}

		private string _roleName = "";
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"roleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string roleName
		{
			get { return _roleName; }
			set { _roleName = value; }
		}
		private int _score = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int score
		{
			get { return _score; }
			set { _score = value; }
		}
		/// <summary>
		/// Despite the name titleItem, the type is ProtoTitle.TitleEffectItem, not TitleItem, so
		/// only a title's drawing fields travel here; a reader must null-check it.
		/// </summary>
		private ProtoTitle.TitleEffectItem _titleItem;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"titleItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoTitle.TitleEffectItem titleItem
		{
			get { return _titleItem; }
			set { _titleItem = value; }
		}
		/// <summary>
		/// ShapeItem comes from ProtoCommon and, when set, is nested length-delimited after key
		/// 0x3A.
		/// </summary>
		private ProtoCommon.ShapeItem _shapeItem;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"shapeItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoCommon.ShapeItem shapeItem
		{
			get { return _shapeItem; }
			set { _shapeItem = value; }
		}
		private int _roleType = default(int);
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"roleType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int roleType
		{
			get { return _roleType; }
			set { _roleType = value; }
		}
		private int _npcId = default(int);
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"npcId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int npcId
		{
			get { return _npcId; }
			set { _npcId = value; }
		}
		/// <summary>
		/// animationFlag is an int, not a bool, so values other than 0 and 1 pass through
		/// unchanged; 0 is omitted.
		/// </summary>
		private int _animationFlag = default(int);
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"animationFlag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int animationFlag
		{
			get { return _animationFlag; }
			set { _animationFlag = value; }
		}
		private int _recoveryId = default(int);
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"recoveryId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int recoveryId
		{
			get { return _recoveryId; }
			set { _recoveryId = value; }
		}
		/// <summary>
		/// recoveryNum and maxNum are independent ints; no code here keeps one at or below the
		/// other.
		/// </summary>
		private int _recoveryNum = default(int);
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"recoveryNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int recoveryNum
		{
			get { return _recoveryNum; }
			set { _recoveryNum = value; }
		}
		/// <summary>
		/// Tag 13 still fits a one-byte key, 0x68; a tag of 16 or more would need two.
		/// </summary>
		private int _maxNum = default(int);
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"maxNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int maxNum
		{
			get { return _maxNum; }
			set { _maxNum = value; }
		}
		/// <summary>
		/// Holds fields this contract does not declare, so data from a peer with a newer schema is
		/// kept and written back rather than dropped.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
