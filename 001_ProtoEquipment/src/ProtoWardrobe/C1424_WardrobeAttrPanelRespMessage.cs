/*
 * Carries a repeated list of ProtoCommon.AttriTypeValueItem entries under tag 1, plus an extension
 * object that keeps fields with unknown tags.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace ProtoWardrobe
{
    [global::ProtoBuf.ProtoContract(Name = @"C1424_WardrobeAttrPanelRespMessage")]
    [Serializable]
    public partial class C1424_WardrobeAttrPanelRespMessage : IExtensible
    {
        /// <summary>
        /// The list is created once and has no setter, so deserialization adds entries into it; an
        /// empty list writes nothing for tag 1.
        /// </summary>
        private readonly List<ProtoCommon.AttriTypeValueItem> _attrItem = new List<ProtoCommon.AttriTypeValueItem>();
        [global::ProtoBuf.ProtoMember(1, Name = @"attrItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<ProtoCommon.AttriTypeValueItem> attrItem
        {
            get { return _attrItem; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
