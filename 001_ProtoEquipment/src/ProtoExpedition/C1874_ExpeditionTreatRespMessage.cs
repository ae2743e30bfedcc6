/*
 * Response contract with a success flag at tag 1 and an info string at tag 2. Both are optional,
 * so a field holding its default value is left off the wire.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace ProtoExpedition
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1874_ExpeditionTreatRespMessage")]
    public class C1874_ExpeditionTreatRespMessage : IExtensible
    {
        public C1874_ExpeditionTreatRespMessage() {}

        /// <summary>
        /// The initializer and DefaultValue must agree. false is never written, and a missing tag 1
        /// leaves false in place, so sent-false and not-sent read back the same.
        /// </summary>
        private bool _success = default(bool);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"success", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(default(bool))]
        public bool success
        {
            get { return _success; }
            set { _success = value; }
        }
        /// <summary>
        /// The field starts as empty string to match DefaultValue(""). An empty info is therefore
        /// omitted on write and reads back as "", not null.
        /// </summary>
        private string _info = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string info
        {
            get { return _info; }
            set { _info = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
