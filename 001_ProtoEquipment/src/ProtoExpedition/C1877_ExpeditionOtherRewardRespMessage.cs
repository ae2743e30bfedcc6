/*
 * Response contract with a string id at tag 1 and a success flag at tag 2, both optional
 * protobuf-net fields.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace ProtoExpedition
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1877_ExpeditionOtherRewardRespMessage")]
    public class C1877_ExpeditionOtherRewardRespMessage : IExtensible
    {
        public C1877_ExpeditionOtherRewardRespMessage() {}
        
        /// <summary>
        /// id is a string here and in the matching request. This differs from the int ids of
        /// ExpeditionPartnerBattleItem and ExpeditionStageItem.
        /// </summary>
        private string _id = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// false equals the default and is omitted. A false result is therefore encoded as an
        /// absent tag 2 and reads back as false.
        /// </summary>
        private bool _success = default(bool);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"success", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(default(bool))]
        public bool success
        {
            get { return _success; }
            set { _success = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
