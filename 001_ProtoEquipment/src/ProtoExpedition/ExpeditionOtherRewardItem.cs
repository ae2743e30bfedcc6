/*
 * Contract for one reward entry. It holds a string id, an int stageId, a have flag and an optional
 * TokenAndGoodsLiteItem, which is nested as a length-prefixed sub-message at tag 4.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace ProtoExpedition
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ExpeditionOtherRewardItem")]
    public class ExpeditionOtherRewardItem : IExtensible
    {
        public ExpeditionOtherRewardItem() {}
        
        private string _id = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// stageId is a TwosComplement int. A value of 0 is not written and reads back as 0.
        /// </summary>
        private int _stageId = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"stageId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int stageId
        {
            get { return _stageId; }
            set { _stageId = value; }
        }
        /// <summary>
        /// have is sent only when true. An absent tag 3 leaves false.
        /// </summary>
        private bool _have = default(bool);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"have", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(default(bool))]
        public bool have
        {
            get { return _have; }
            set { _have = value; }
        }
        /// <summary>
        /// goods starts null, and DefaultValue(null) matches that. A null goods writes nothing, and
        /// a message without tag 4 leaves goods null, so readers must null-check before use.
        /// </summary>
        private ProtoGoodsCommon.TokenAndGoodsLiteItem _goods = null;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"goods", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public ProtoGoodsCommon.TokenAndGoodsLiteItem goods
        {
            get { return _goods; }
            set { _goods = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
