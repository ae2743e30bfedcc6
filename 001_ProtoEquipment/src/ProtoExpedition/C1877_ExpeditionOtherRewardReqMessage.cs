/*
 * Request contract sending a single string id at tag 1. The C1877 response also carries a string
 * id at tag 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace ProtoExpedition
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1877_ExpeditionOtherRewardReqMessage")]
    public class C1877_ExpeditionOtherRewardReqMessage : IExtensible
    {
        public C1877_ExpeditionOtherRewardReqMessage() {}
        
        /// <summary>
        /// An empty id is never written. A receiver sees exactly the same bytes as for a message
        /// with no id at all.
        /// </summary>
        private string _id = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
