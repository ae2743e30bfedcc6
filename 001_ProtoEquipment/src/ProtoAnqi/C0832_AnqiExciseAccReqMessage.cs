/*
 * Request naming an anqi and an index within it, as optional ints under tags 1 and 2, each skipped
 * on the wire when 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using ProtoCommon;

namespace ProtoAnqi
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C0832_AnqiExciseAccReqMessage")]
    public class C0832_AnqiExciseAccReqMessage : global::ProtoBuf.IExtensible
    {
        private int _anqiId;
        [global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="anqiId", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int anqiId
        {
            get { return this._anqiId; }
            set { this._anqiId = value; }
        }
        /// <summary>
        /// Because 0 is not serialized, a request for index 0 and a request with no index decode
        /// the same way on the receiving side.
        /// </summary>
        private int _indexId;
        [global::ProtoBuf.ProtoMember(2, IsRequired=false, Name="indexId", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int indexId
        {
            get { return this._indexId; }
            set { this._indexId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
