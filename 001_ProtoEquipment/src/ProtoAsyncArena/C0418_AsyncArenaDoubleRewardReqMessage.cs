/*
 * Carries one integer, type, as field 1 of an otherwise empty protobuf-net request.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

namespace ProtoAsyncArena
{
    [Serializable, ProtoContract(Name="C0418_AsyncArenaDoubleRewardReqMessage")]
    public class C0418_AsyncArenaDoubleRewardReqMessage : IExtensible
    {
        private int _type;
        /// <summary>
        /// As a varint, type values 0 to 127 fit in one byte. 0 itself is skipped on write because
        /// it matches the default.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name="type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
