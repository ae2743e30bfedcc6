/*
 * Defines a protobuf-net notification that bundles three repeated lists (titles, reward data and
 * target data), a text detail, an optional nested MasterMoralityItem and three integers. The lists
 * are getter-only and are filled in place when deserialized, and the scalars follow the
 * skip-if-default rule.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using ProtoMaster;

namespace ProtoMaster
{
    [Serializable, ProtoContract(Name=@"C2940_MasterApprenticeNotifyMessage")]
    public class C2940_MasterApprenticeNotifyMessage : IExtensible
    {
        /// <summary>
        /// Repeated sub-messages are not packed, so each MasterMoralityTitleItem is written as its
        /// own tag-1 entry with a length prefix.
        /// </summary>
        private readonly List<MasterMoralityTitleItem> _titleItems = new List<MasterMoralityTitleItem>();
        [ProtoMember(1, Name=@"titleItems", DataFormat = DataFormat.Default)]
        public List<MasterMoralityTitleItem> titleItems
        {
            get { return _titleItems; }
        }
        private string _detail = string.Empty;
        [ProtoMember(2, IsRequired = false, Name=@"detail", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string detail
        {
            get { return _detail; }
            set { _detail = value; }
        }

        /// <summary>
        /// Tag numbering jumps from 2 to 4, so a field 3 arriving on the wire maps to no member and
        /// ends up in the extension object.
        /// </summary>
        private readonly List<MasterApprenticeRewardDataItem> _rewardDataItems = new List<MasterApprenticeRewardDataItem>();
        [ProtoMember(4, Name=@"rewardDataItems", DataFormat = DataFormat.Default)]
        public List<MasterApprenticeRewardDataItem> rewardDataItems
        {
            get { return _rewardDataItems; }
        }

        private readonly List<MasterApprenticeTargetDataItem> _targetDataItem = new List<MasterApprenticeTargetDataItem>();
        [ProtoMember(5, Name=@"targetDataItem", DataFormat = DataFormat.Default)]
        public List<MasterApprenticeTargetDataItem> targetDataItem
        {
            get { return _targetDataItem; }
        }

        /// <summary>
        /// Null unless tag 6 is present, so readers need a null check before using it.
        /// </summary>
        private MasterMoralityItem _moralityItem = default(MasterMoralityItem);
        [ProtoMember(6, IsRequired = false, Name=@"moralityItem", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public MasterMoralityItem moralityItem
        {
            get { return _moralityItem; }
            set { _moralityItem = value; }
        }

        private int _rankId = default(int);
        [ProtoMember(7, IsRequired = false, Name=@"rankId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int rankId
        {
            get { return _rankId; }
            set { _rankId = value; }
        }

        /// <summary>
        /// masterLevel and apprenticeLevel are independent varints at tags 8 and 9, and a level of
        /// 0 is not transmitted.
        /// </summary>
        private int _masterLevel = default(int);
        [ProtoMember(8, IsRequired = false, Name=@"masterLevel", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int masterLevel
        {
            get { return _masterLevel; }
            set { _masterLevel = value; }
        }

        private int _apprenticeLevel = default(int);
        [ProtoMember(9, IsRequired = false, Name=@"apprenticeLevel", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int apprenticeLevel
        {
            get { return _apprenticeLevel; }
            set { _apprenticeLevel = value; }
        }
        /// <summary>
        /// Stores unrecognised tags, including any field 3, so they are preserved when the object
        /// is written back out.
        /// </summary>
        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
