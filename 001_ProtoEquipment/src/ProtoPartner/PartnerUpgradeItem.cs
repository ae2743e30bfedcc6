/*
 * Describes an upgrade tier as a protobuf-net message. It holds current and maximum upgrade level,
 * progress and progressMax, and current and next attribute lists. It also holds a goods item,
 * roleLevelLimit, detail text, a showBreak flag and two expedition attribute lists. The four
 * attribute lists share AttriTypeValueItem but use separate tags, so decoded entries always land
 * in the list their tag names. PartnerBaseItem holds two separate instances of it.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace ProtoPartner
{
    [Serializable, ProtoContract(Name = @"PartnerUpgradeItem")]
    public class PartnerUpgradeItem : global::ProtoBuf.IExtensible
    {
        public PartnerUpgradeItem() {}
        
        private int _upgradeLevel;
        [ProtoMember(1, IsRequired = false, Name=@"upgradeLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int upgradeLevel
        {
            get { return _upgradeLevel; }
            set { _upgradeLevel = value; }
        }

        private int _upgradeMaxLevel;
        [ProtoMember(2, IsRequired = false, Name=@"upgradeMaxLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int upgradeMaxLevel
        {
            get { return _upgradeMaxLevel; }
            set { _upgradeMaxLevel = value; }
        }

        /// <summary>
        /// progress and progressMax are separate varints with nothing linking them. Code computing
        /// a ratio must handle a progressMax of 0, which is also what an absent field yields.
        /// </summary>
        private int _progress;
        [ProtoMember(3, IsRequired = false, Name=@"progress", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int progress
        {
            get { return _progress; }
            set { _progress = value; }
        }

        private int _progressMax;
        [ProtoMember(4, IsRequired = false, Name=@"progressMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int progressMax
        {
            get { return _progressMax; }
            set { _progressMax = value; }
        }

        /// <summary>
        /// attrItem and nextAttrItem are getter-only lists that protobuf-net fills by appending.
        /// Their lengths are independent, and an empty list writes nothing.
        /// </summary>
        private readonly List<ProtoCommon.AttriTypeValueItem> _attrItem = new List<ProtoCommon.AttriTypeValueItem>();
        [ProtoMember(5, Name=@"attrItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<ProtoCommon.AttriTypeValueItem> attrItem
        {
            get { return _attrItem; }
        }

        private readonly List<ProtoCommon.AttriTypeValueItem> _nextAttrItem = new List<ProtoCommon.AttriTypeValueItem>();
        [ProtoMember(6, Name=@"nextAttrItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<ProtoCommon.AttriTypeValueItem> nextAttrItem
        {
            get { return _nextAttrItem; }
        }

        private ProtoGoodsCommon.GoodsBaseNumItem _goods;
        /// <summary>
        /// goods is a single optional sub-message. Null is not written, so it reads back as null
        /// when field 7 is absent.
        /// </summary>
        [ProtoMember(7, IsRequired = false, Name=@"goods", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue(null)]
        public ProtoGoodsCommon.GoodsBaseNumItem goods
        {
            get { return _goods; }
            set { _goods = value; }
        }

        private int _roleLevelLimit;
        [ProtoMember(8, IsRequired = false, Name=@"roleLevelLimit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int roleLevelLimit
        {
            get { return _roleLevelLimit; }
            set { _roleLevelLimit = value; }
        }

        private string _detail = string.Empty;
        /// <summary>
        /// detail starts as string.Empty, so a message without field 9 reads back as empty text,
        /// not null.
        /// </summary>
        [ProtoMember(9, IsRequired = false, Name=@"detail", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string detail
        {
            get { return _detail; }
            set { _detail = value; }
        }

        private bool _showBreak;
        /// <summary>
        /// showBreak is written only when true. False and absent read back the same.
        /// </summary>
        [ProtoMember(10, IsRequired = false, Name=@"showBreak", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue(default(bool))]
        public bool showBreak
        {
            get { return _showBreak; }
            set { _showBreak = value; }
        }

        private readonly List<ProtoCommon.AttriTypeValueItem> _expeditionAttrItems = new List<ProtoCommon.AttriTypeValueItem>();
        /// <summary>
        /// expeditionAttrItems under tag 11 and the list under tag 12 are filled independently by
        /// appending. Nothing in this class ties their lengths to each other or to attrItem.
        /// </summary>
        [ProtoMember(11, Name=@"expeditionAttrItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<ProtoCommon.AttriTypeValueItem> expeditionAttrItems
        {
            get { return _expeditionAttrItems; }
        }

        private readonly List<ProtoCommon.AttriTypeValueItem> _expeditionNextAttrItem2 = new List<ProtoCommon.AttriTypeValueItem>();
        /// <summary>
        /// The encoding depends on tag 12, not on the name expeditionNextAttrItem2. The property
        /// can be renamed freely, but changing the tag breaks existing data.
        /// </summary>
        [ProtoMember(12, Name=@"expeditionNextAttrItem2", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<ProtoCommon.AttriTypeValueItem> expeditionNextAttrItem2
        {
            get { return _expeditionNextAttrItem2; }
        }
        /// <summary>
        /// Stores fields with unrecognised tags so they are written back when this tier is
        /// reserialized.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
