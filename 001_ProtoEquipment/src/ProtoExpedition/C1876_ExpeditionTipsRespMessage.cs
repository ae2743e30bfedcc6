/*
 * Response contract carrying one optional string, tips, at tag 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace ProtoExpedition
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1876_ExpeditionTipsRespMessage")]
    public class C1876_ExpeditionTipsRespMessage : IExtensible
    {
        public C1876_ExpeditionTipsRespMessage() {}
        
        /// <summary>
        /// The field defaults to "" both here and in DefaultValue. An empty tips is left off the
        /// wire and decodes back to "" rather than null.
        /// </summary>
        private string _tips = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"tips", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string tips
        {
            get { return _tips; }
            set { _tips = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
