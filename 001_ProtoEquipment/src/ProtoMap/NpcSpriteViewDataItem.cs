/*
 * Carries one sprite's view state as a flat protobuf-net contract of 41 tagged members. These
 * cover identity, position and direction, health and mana, appearance resources, name and bubble
 * text and display switches, plus a nested TitleEffectItem and two repeated lists. Each property
 * wraps a field, and its setter stores the value without checks, so nothing here enforces ranges
 * such as curHp against maxHp. On read, protobuf-net matches members by tag number and not by
 * order, so the tags must stay fixed. When the object is written, scalars equal to their declared
 * default are omitted, and they read back as that default.
 */
#pragma warning disable 1591, 0612
using pb = global::ProtoBuf;
namespace ProtoMap {
	#region Messages

		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NpcSpriteViewDataItem")]
		public class NpcSpriteViewDataItem : pb::IExtensible
		{
			public NpcSpriteViewDataItem() {}	
			
		    /// <summary>
		    /// roleType uses TwosComplement while roleId uses ZigZag, so each side must use the
		    /// matching format. For example, a ZigZag-encoded -1 arrives as the value 1 and would
		    /// read as 1 under TwosComplement.
		    /// </summary>
		    private int _roleType = default(int);
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int roleType
			{
				get { return _roleType; }
				set { _roleType = value; }
			}
		  
		    /// <summary>
		    /// Here roleId is tag 2 and roleType is tag 1, the reverse of
		    /// C0307_DropGoodsRespMessage, so the raw field bytes of one type cannot be read as the
		    /// other.
		    /// </summary>
		    private int _roleId = default(int);
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int roleId
			{
				get { return _roleId; }
				set { _roleId = value; }
			}
		  
		    /// <summary>
		    /// Strings are written as length-delimited UTF-8 bytes. A message that lacks this field
		    /// leaves the initial string.Empty in place.
		    /// </summary>
		    private string _roleName = string.Empty;
			[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"roleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
			[global::System.ComponentModel.DefaultValue("")]
			public string roleName
			{
				get { return _roleName; }
				set { _roleName = value; }
			}
		  
		    /// <summary>
		    /// level and the other plain ints are varints, so values up to 127 cost one byte after
		    /// the key.
		    /// </summary>
		    private int _level = default(int);
			[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int level
			{
				get { return _level; }
				set { _level = value; }
			}
		  
		    /// <summary>
		    /// FixedSize writes the float as four bytes after the key (5&lt;&lt;3)|5 = 45, so every
		    /// non-default coordinate costs five bytes whatever its size. A coordinate of exactly 0
		    /// is omitted under the default rule.
		    /// </summary>
		    private float _mapX = default(float);
			[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"mapX", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
			[global::System.ComponentModel.DefaultValue(default(float))]
			public float mapX
			{
				get { return _mapX; }
				set { _mapX = value; }
			}
		  
		    /// <summary>
		    /// This contract carries only an X and a Z map coordinate.
		    /// </summary>
		    private float _mapZ = default(float);
			[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"mapZ", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
			[global::System.ComponentModel.DefaultValue(default(float))]
			public float mapZ
			{
				get { return _mapZ; }
				set { _mapZ = value; }
			}
		  
		    /// <summary>
		    /// dir is a varint with no range check, so any int, negative included, goes through as
		    /// given. A negative value takes ten bytes under TwosComplement.
		    /// </summary>
		    private int _dir = default(int);
			[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"dir", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int dir
			{
				get { return _dir; }
				set { _dir = value; }
			}
		  
		    private int _forceRelation = default(int);
			[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"forceRelation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int forceRelation
			{
				get { return _forceRelation; }
				set { _forceRelation = value; }
			}
		  
		    /// <summary>
		    /// curHp, maxHp, curMp and maxMp are independent varints. Nothing here keeps a current
		    /// value at or below its maximum, and a maxHp of 0 is omitted just like an unset one.
		    /// </summary>
		    private int _curHp = default(int);
			[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"curHp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int curHp
			{
				get { return _curHp; }
				set { _curHp = value; }
			}
		  
		    private int _maxHp = default(int);
			[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"maxHp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int maxHp
			{
				get { return _maxHp; }
				set { _maxHp = value; }
			}
		  
		    private int _curMp = default(int);
			[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"curMp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int curMp
			{
				get { return _curMp; }
				set { _curMp = value; }
			}
		  
		    private int _maxMp = default(int);
			[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"maxMp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int maxMp
			{
				get { return _maxMp; }
				set { _maxMp = value; }
			}
		  
		    private int _sex = default(int);
			[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int sex
			{
				get { return _sex; }
				set { _sex = value; }
			}
		  
		    private int _career = default(int);
			[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"career", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int career
			{
				get { return _career; }
				set { _career = value; }
			}
		  
		    private int _campId = default(int);
			[global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"campId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int campId
			{
				get { return _campId; }
				set { _campId = value; }
			}
		  
		    /// <summary>
		    /// From tag 16 on, each field key needs two bytes, because a one-byte key fits only
		    /// field numbers 1 to 15. For this field, (16&lt;&lt;3)|2 = 130, which is above 127.
		    /// </summary>
		    private string _factionName = string.Empty;
			[global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"factionName", DataFormat = global::ProtoBuf.DataFormat.Default)]
			[global::System.ComponentModel.DefaultValue("")]
			public string factionName
			{
				get { return _factionName; }
				set { _factionName = value; }
			}
		  
		    private int _headId = default(int);
			[global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"headId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int headId
			{
				get { return _headId; }
				set { _headId = value; }
			}
		  
		    private int _spirtProtoId = default(int);
			[global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"spirtProtoId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int spirtProtoId
			{
				get { return _spirtProtoId; }
				set { _spirtProtoId = value; }
			}
		  
		    private int _bipResId = default(int);
			[global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"bipResId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int bipResId
			{
				get { return _bipResId; }
				set { _bipResId = value; }
			}
		  
			/// <summary>
			/// Each RoleOutwardItem is a separate length-delimited entry under tag 20. The readonly
			/// list is filled by appending, so it is empty, not null, when no entries arrive.
			/// </summary>
			private readonly global::System.Collections.Generic.List<global::ProtoCommon.RoleOutwardItem> _outwardList = new global::System.Collections.Generic.List<global::ProtoCommon.RoleOutwardItem>();
			[global::ProtoBuf.ProtoMember(20, Name=@"outwardList", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public global::System.Collections.Generic.List<global::ProtoCommon.RoleOutwardItem> outwardList
			{
				get { return _outwardList; }
			}
		  
		    private int _moveSpeed = default(int);
			[global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"moveSpeed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int moveSpeed
			{
				get { return _moveSpeed; }
				set { _moveSpeed = value; }
			}
		  
		    private int _questFlag = default(int);
			[global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"questFlag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int questFlag
			{
				get { return _questFlag; }
				set { _questFlag = value; }
			}
		  
		    /// <summary>
		    /// Unlike the integer resource fields, this identifier is a string, so a missing value
		    /// reads back as string.Empty and not as 0.
		    /// </summary>
		    private string _spriteTempletId = string.Empty;
			[global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"spriteTempletId", DataFormat = global::ProtoBuf.DataFormat.Default)]
			[global::System.ComponentModel.DefaultValue("")]
			public string spriteTempletId
			{
				get { return _spriteTempletId; }
				set { _spriteTempletId = value; }
			}
		  
		    /// <summary>
		    /// spriteRadius, spriteSize and npcTalkResRate all use the FixedSize float format. A
		    /// value of 0.0 matches the default and is dropped, so a reader cannot tell an explicit
		    /// zero from an absent field.
		    /// </summary>
		    private float _spriteRadius = default(float);
			[global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"spriteRadius", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
			[global::System.ComponentModel.DefaultValue(default(float))]
			public float spriteRadius
			{
				get { return _spriteRadius; }
				set { _spriteRadius = value; }
			}
		  
		    /// <summary>
		    /// npcFunctionType at tag 25 and npcFunctionName at tag 36 travel separately, and
		    /// nothing here keeps them consistent.
		    /// </summary>
		    private int _npcFunctionType = default(int);
			[global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"npcFunctionType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int npcFunctionType
			{
				get { return _npcFunctionType; }
				set { _npcFunctionType = value; }
			}
		  
		    private string _gossip = string.Empty;
			[global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"gossip", DataFormat = global::ProtoBuf.DataFormat.Default)]
			[global::System.ComponentModel.DefaultValue("")]
			public string gossip
			{
				get { return _gossip; }
				set { _gossip = value; }
			}
		  
		    private int _nameColorType = default(int);
			[global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"nameColorType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int nameColorType
			{
				get { return _nameColorType; }
				set { _nameColorType = value; }
			}
		  
		    /// <summary>
		    /// showNameFlag is an int and not a bool, so it can carry values other than 0 and 1.
		    /// This class does not interpret it.
		    /// </summary>
		    private int _showNameFlag = default(int);
			[global::ProtoBuf.ProtoMember(28, IsRequired = false, Name=@"showNameFlag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int showNameFlag
			{
				get { return _showNameFlag; }
				set { _showNameFlag = value; }
			}
		  
		    private float _spriteSize = default(float);
			[global::ProtoBuf.ProtoMember(29, IsRequired = false, Name=@"spriteSize", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
			[global::System.ComponentModel.DefaultValue(default(float))]
			public float spriteSize
			{
				get { return _spriteSize; }
				set { _spriteSize = value; }
			}
		  
		    private int _talkSoundId = default(int);
			[global::ProtoBuf.ProtoMember(30, IsRequired = false, Name=@"talkSoundId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int talkSoundId
			{
				get { return _talkSoundId; }
				set { _talkSoundId = value; }
			}
		  
		    private int _spriteType = default(int);
			[global::ProtoBuf.ProtoMember(31, IsRequired = false, Name=@"spriteType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int spriteType
			{
				get { return _spriteType; }
				set { _spriteType = value; }
			}
		  
		    /// <summary>
		    /// This nested message stays null unless it is set. A null value is not written, so a
		    /// reader gets null when the sender set none.
		    /// </summary>
		    private global::ProtoTitle.TitleEffectItem _titleEffectItem = default(global::ProtoTitle.TitleEffectItem);
			[global::ProtoBuf.ProtoMember(32, IsRequired = false, Name=@"titleEffectItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
			[global::System.ComponentModel.DefaultValue(null)]
			public global::ProtoTitle.TitleEffectItem titleEffectItem
			{
				get { return _titleEffectItem; }
				set { _titleEffectItem = value; }
			}
		  
		    private float _npcTalkResRate = default(float);
			[global::ProtoBuf.ProtoMember(33, IsRequired = false, Name=@"npcTalkResRate", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
			[global::System.ComponentModel.DefaultValue(default(float))]
			public float npcTalkResRate
			{
				get { return _npcTalkResRate; }
				set { _npcTalkResRate = value; }
			}
		  
		    /// <summary>
		    /// bubbleInterval is sent apart from the bubbles list, and nothing here ties its value
		    /// to whether the list has entries.
		    /// </summary>
		    private int _bubbleInterval = default(int);
			[global::ProtoBuf.ProtoMember(34, IsRequired = false, Name=@"bubbleInterval", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int bubbleInterval
			{
				get { return _bubbleInterval; }
				set { _bubbleInterval = value; }
			}
		  
			/// <summary>
			/// Repeated strings are not packed, so each bubble is written as its own tag-35 entry
			/// in the sender's order. Three bubbles therefore cost three keys, and each key is two
			/// bytes because the tag is above 15.
			/// </summary>
			private readonly global::System.Collections.Generic.List<string> _bubbles = new global::System.Collections.Generic.List<string>();
			[global::ProtoBuf.ProtoMember(35, Name=@"bubbles", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public global::System.Collections.Generic.List<string> bubbles
			{
				get { return _bubbles; }
			}
		  
		    private string _npcFunctionName = string.Empty;
			[global::ProtoBuf.ProtoMember(36, IsRequired = false, Name=@"npcFunctionName", DataFormat = global::ProtoBuf.DataFormat.Default)]
			[global::System.ComponentModel.DefaultValue("")]
			public string npcFunctionName
			{
				get { return _npcFunctionName; }
				set { _npcFunctionName = value; }
			}
		  
		    private int _relationshipId = default(int);
			[global::ProtoBuf.ProtoMember(37, IsRequired = false, Name=@"relationshipId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int relationshipId
			{
				get { return _relationshipId; }
				set { _relationshipId = value; }
			}
		  
		    private int _height = default(int);
			[global::ProtoBuf.ProtoMember(38, IsRequired = false, Name=@"height", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int height
			{
				get { return _height; }
				set { _height = value; }
			}
		  
		    /// <summary>
		    /// Bools are written as a varint 0 or 1 under the key (39&lt;&lt;3)|0 = 312, which
		    /// takes two bytes. False is the default and is omitted, so only true appears on the
		    /// wire.
		    /// </summary>
		    private bool _closeAutoFaceRole = default(bool);
			[global::ProtoBuf.ProtoMember(39, IsRequired = false, Name=@"closeAutoFaceRole", DataFormat = global::ProtoBuf.DataFormat.Default)]
			[global::System.ComponentModel.DefaultValue(default(bool))]
			public bool closeAutoFaceRole
			{
				get { return _closeAutoFaceRole; }
				set { _closeAutoFaceRole = value; }
			}
		  
		    private int _idleActionId = default(int);
			[global::ProtoBuf.ProtoMember(40, IsRequired = false, Name=@"idleActionId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int idleActionId
			{
				get { return _idleActionId; }
				set { _idleActionId = value; }
			}
		  
		    /// <summary>
		    /// Like closeAutoFaceRole, this bool is sent only when it is true, and a missing field
		    /// reads back as false.
		    /// </summary>
		    private bool _playShapeAction = default(bool);
			[global::ProtoBuf.ProtoMember(41, IsRequired = false, Name=@"playShapeAction", DataFormat = global::ProtoBuf.DataFormat.Default)]
			[global::System.ComponentModel.DefaultValue(default(bool))]
			public bool playShapeAction
			{
				get { return _playShapeAction; }
				set { _playShapeAction = value; }
			}
			/// <summary>
			/// Keeps any tag this contract does not declare, for example a tag 42, so that it is
			/// written back out and not lost when the object is written again.
			/// </summary>
			private pb::IExtension extensionObject;

			pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
			{ return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
	
	#endregion
	
}

#pragma warning restore 1591, 0612
