/*
 * Declares two protobuf-net contracts. One declares no fields. The other holds a list of
 * ProtoCommon.AttriTypeValueItem and a battle score. Neither has any logic beyond field storage
 * and IExtensible unknown-tag retention.
 */
using System;
namespace ProtoPuzzle
{
    
    /// <summary>
    /// With no members, an instance encodes to zero bytes. It can only carry content through
    /// unknown tags kept in extensionObject.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0883_PuzzleAllAttrReqMessage")]
    public class C0883_PuzzleAllAttrReqMessage : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0883_PuzzleAllAttrRespMessage")]
    public class C0883_PuzzleAllAttrRespMessage : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Repeated tag 1, get-only, so callers add to it. Decoding into a used instance appends
        /// after the existing entries.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ProtoCommon.AttriTypeValueItem> _attrItem = new global::System.Collections.Generic.List<ProtoCommon.AttriTypeValueItem>();
        [global::ProtoBuf.ProtoMember(1, Name=@"attrItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ProtoCommon.AttriTypeValueItem> attrItem
        {
            get { return _attrItem; }
        }
    
        /// <summary>
        /// A tag 2 varint. Zero is omitted.
        /// </summary>
        private int _battleScore = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"battleScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int battleScore
        {
            get { return _battleScore; }
            set { _battleScore = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
