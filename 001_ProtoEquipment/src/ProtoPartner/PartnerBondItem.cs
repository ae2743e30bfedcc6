/*
 * Describes one bond as a protobuf-net message: bondId and bondName, the partner ids it lists, a
 * detail string, activeNum and groupId. Each scalar is optional and left off the wire when it
 * equals its default of zero or an empty string, so such a value and an absent one read back the
 * same.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace ProtoPartner
{
    [Serializable, ProtoContract(Name = @"PartnerBondItem")]
    public class PartnerBondItem : global::ProtoBuf.IExtensible
    {
        public PartnerBondItem() {}
        
        private int _bondId;
        [ProtoMember(1, IsRequired = false, Name=@"bondId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int bondId
        {
            get { return _bondId; }
            set { _bondId = value; }
        }

        private string _bondName = string.Empty;
        [ProtoMember(2, IsRequired = false, Name=@"bondName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string bondName
        {
            get { return _bondName; }
            set { _bondName = value; }
        }

        /// <summary>
        /// partnerIds is a repeated int without IsPacked, so each id gets its own tag and varint.
        /// For example, ids 5 and 7 become two separate field-3 entries. The list keeps stream
        /// order and does not remove duplicates.
        /// </summary>
        private readonly List<int> _partnerIds = new List<int>();
        [ProtoMember(3, Name=@"partnerIds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> partnerIds
        {
            get { return _partnerIds; }
        }

        /// <summary>
        /// Like bondName, detail starts as string.Empty, so an absent field reads back as empty
        /// text rather than null.
        /// </summary>
        private string _detail = string.Empty;
        [ProtoMember(4, IsRequired = false, Name=@"detail", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string detail
        {
            get { return _detail; }
            set { _detail = value; }
        }

        private int _activeNum;
        [ProtoMember(5, IsRequired = false, Name=@"activeNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int activeNum
        {
            get { return _activeNum; }
            set { _activeNum = value; }
        }

        private int _groupId;
        [ProtoMember(6, IsRequired = false, Name=@"groupId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int groupId
        {
            get { return _groupId; }
            set { _groupId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
