/*
 * Declares the request and reply for an anqi break step as protobuf-net messages. The request
 * carries only anqiId, and the reply returns that id, a success flag, failure text, an
 * AnqiUpgradeDataItem snapshot and the battle score. The reply reuses the item type from C0821,
 * but its own numbering differs: newDataItem is 4 and battleScore is 5, not 5 and 6.
 */
using System;
using ProtoBuf;

namespace ProtoAnqi
{
    /// <summary>
    /// 暗器突破请求
    /// </summary>
    [Serializable, ProtoContract(Name = @"C0822_AnqiBreakReqMessage")]
    public partial class C0822_AnqiBreakReqMessage : IExtensible
    {
        private int _anqiId;

        /// <summary>
        /// This is the only field, so an anqiId of 0 equals the default, is left off the wire, and
        /// makes the serialized request empty.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"anqiId", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int anqiId
        {
            get { return _anqiId; }
            set { _anqiId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
  }

    [Serializable, ProtoContract(Name = @"C0822_AnqiBreakRespMessage")]
    public partial class C0822_AnqiBreakRespMessage : IExtensible
    {
        private int _anqiId;

        [ProtoMember(1, IsRequired = false, Name = @"anqiId", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int anqiId
        {
            get { return _anqiId; }
            set { _anqiId = value; }
        }

        private bool _success;

        [ProtoMember(2, IsRequired = false, Name = @"success", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool success
        {
            get { return _success; }
            set { _success = value; }
        }

        private string _failureInfo = string.Empty;

        [ProtoMember(3, IsRequired = false, Name = @"failureInfo", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string failureInfo
        {
            get { return _failureInfo; }
            set { _failureInfo = value; }
        }

        private AnqiUpgradeDataItem _newDataItem;

        /// <summary>
        /// This is field 4 here but field 5 in C0821_AnqiUpgradeRespMessage. Each message keeps its
        /// own numbering, so copying members between the two replies must not carry the numbers
        /// across. It reads as null when absent.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name = @"newDataItem", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public AnqiUpgradeDataItem newDataItem
        {
            get { return _newDataItem; }
            set { _newDataItem = value; }
        }

        /// <summary>
        /// The explicit default(int) initializer is the same zero the field would hold anyway. It
        /// matches the DefaultValue, so a zero score is omitted on the wire.
        /// </summary>
        private int _battleScore = default(int);

        [ProtoMember(5, IsRequired = false, Name = @"battleScore", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int battleScore
        {
            get { return _battleScore; }
            set { _battleScore = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
