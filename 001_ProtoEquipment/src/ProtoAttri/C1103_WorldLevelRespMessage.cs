/*
 * Carries one string, worldLevelDetail, as field 1 of a protobuf-net message.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

namespace ProtoAttri
{
    [Serializable, ProtoContract(Name="C1103_WorldLevelRespMessage")]
    public class C1103_WorldLevelRespMessage : IExtensible
    {
        /// <summary>
        /// The initial empty string matches the default. An empty detail is therefore not written,
        /// and an absent field reads back as an empty string.
        /// </summary>
        private string _worldLevelDetail = string.Empty;
        [ProtoMember(1, IsRequired = false, Name="worldLevelDetail", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string worldLevelDetail
        {
            get { return _worldLevelDetail; }
            set { _worldLevelDetail = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
