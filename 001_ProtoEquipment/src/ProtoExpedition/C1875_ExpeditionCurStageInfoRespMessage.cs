/*
 * Response contract that carries several kinds of data in one protobuf-net message: the
 * enemy-prefixed scalars (career, name, level, guild, head icon and its background), two lists of
 * ExpeditionPartnerBattleItem, the stage counters, the treat counters, and a self-side level and
 * guild. Scalars are optional and omitted when equal to their defaults, so after a round trip 0
 * and "" cannot be told apart from fields that were never sent. Tags 1 to 14 are the wire
 * contract; the order of properties in the class does not affect the encoding.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using ProtoBuf;

namespace ProtoExpedition
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1875_ExpeditionCurStageInfoRespMessage")]
    public class C1875_ExpeditionCurStageInfoRespMessage : IExtensible
    {
        public C1875_ExpeditionCurStageInfoRespMessage() {}

        /// <summary>
        /// TwosComplement is a plain varint. A value like 5 takes one byte, but a negative value
        /// such as -1 is sign-extended and costs ten bytes.
        /// </summary>
        private int _enemyCareer = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"enemyCareer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int enemyCareer
        {
            get { return _enemyCareer; }
            set { _enemyCareer = value; }
        }
        /// <summary>
        /// Empty string is the default and is skipped on write. A received empty enemyName and an
        /// absent one both read back as "".
        /// </summary>
        private string _enemyName = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"enemyName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string enemyName
        {
            get { return _enemyName; }
            set { _enemyName = value; }
        }
        /// <summary>
        /// This read-only list has no setter, so protobuf-net adds decoded items to this same
        /// instance. Deserializing into an object that already holds items appends to them rather
        /// than replacing them, and an empty list writes nothing.
        /// </summary>
        private readonly List<ProtoExpedition.ExpeditionPartnerBattleItem> _enemyBattlePartnerList = new List<ProtoExpedition.ExpeditionPartnerBattleItem>();
        [global::ProtoBuf.ProtoMember(3, Name=@"enemyBattlePartnerList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<ProtoExpedition.ExpeditionPartnerBattleItem> enemyBattlePartnerList
        {
            get { return _enemyBattlePartnerList; }
        }
        
        /// <summary>
        /// Same repeated-field rules as enemyBattlePartnerList. Each element is written as its own
        /// length-prefixed tag 4 entry, in list order.
        /// </summary>
        private readonly List<ProtoExpedition.ExpeditionPartnerBattleItem> _selfAllPartnerList = new List<ProtoExpedition.ExpeditionPartnerBattleItem>();
        [global::ProtoBuf.ProtoMember(4, Name=@"selfAllPartnerList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<ProtoExpedition.ExpeditionPartnerBattleItem> selfAllPartnerList
        {
            get { return _selfAllPartnerList; }
        }
        
        /// <summary>
        /// curStage and maxStage are independent ints with no ordering between them checked here. A
        /// value of 0 for either is not transmitted.
        /// </summary>
        private int _curStage = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"curStage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int curStage
        {
            get { return _curStage; }
            set { _curStage = value; }
        }
        private int _maxStage = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"maxStage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int maxStage
        {
            get { return _maxStage; }
            set { _maxStage = value; }
        }
        /// <summary>
        /// haveTreatNum and maxTreatNum travel as tags 7 and 8. As with every int field here, a
        /// value of 0 is indistinguishable from the field not being sent.
        /// </summary>
        private int _haveTreatNum = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"haveTreatNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int haveTreatNum
        {
            get { return _haveTreatNum; }
            set { _haveTreatNum = value; }
        }
        private int _maxTreatNum = default(int);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"maxTreatNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int maxTreatNum
        {
            get { return _maxTreatNum; }
            set { _maxTreatNum = value; }
        }
        /// <summary>
        /// Tag 9 sits among later fields in the class but is placed purely by its number on the
        /// wire. Renumbering any tag breaks compatibility with the other endpoint.
        /// </summary>
        private int _enemyLevel = default(int);
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"enemyLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int enemyLevel
        {
            get { return _enemyLevel; }
            set { _enemyLevel = value; }
        }
        private string _enemyGuild = "";
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"enemyGuild", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string enemyGuild
        {
            get { return _enemyGuild; }
            set { _enemyGuild = value; }
        }
        /// <summary>
        /// level and guild (tags 11 and 12) have no enemy prefix, unlike tags 9 and 10. They follow
        /// the same optional int and string rules.
        /// </summary>
        private int _level = default(int);
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        private string _guild = "";
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"guild", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string guild
        {
            get { return _guild; }
            set { _guild = value; }
        }
        /// <summary>
        /// enemyHeadIcon and enemyHeadIconBg are plain ints as far as this contract goes. A value
        /// of 0 is omitted when written.
        /// </summary>
        private int _enemyHeadIcon = default(int);
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"enemyHeadIcon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int enemyHeadIcon
        {
            get { return _enemyHeadIcon; }
            set { _enemyHeadIcon = value; }
        }
        private int _enemyHeadIconBg = default(int);
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"enemyHeadIconBg", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int enemyHeadIconBg
        {
            get { return _enemyHeadIconBg; }
            set { _enemyHeadIconBg = value; }
        }
        /// <summary>
        /// Holds tags this class does not declare. It is created only when protobuf-net passes
        /// createIfMissing true, so unknown fields survive a read and a re-write.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
