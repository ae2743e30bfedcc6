/*
 * Carries a single string, help, under tag 1 as length-prefixed UTF-8 in a protobuf-net message.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace ProtoWardrobe
{
    [global::ProtoBuf.ProtoContract(Name = @"C1425_WardrobeHelpRespMessage")]
    [Serializable]
    public partial class C1425_WardrobeHelpRespMessage : IExtensible
    {
        /// <summary>
        /// An empty string equals the DefaultValue and is not written, so a reader cannot tell an
        /// empty help from an absent one.
        /// </summary>
        private string _help = string.Empty;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"help", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string help
        {
            get { return _help; }
            set { _help = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
