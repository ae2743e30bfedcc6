/*
 * Response contract holding an int way at tag 1 and a success flag at tag 2, each optional and
 * omitted at its default.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace ProtoExpedition
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1878_ExpeditionWayBattleResultRespMessage")]
    public class C1878_ExpeditionWayBattleResultRespMessage : IExtensible
    {
        public C1878_ExpeditionWayBattleResultRespMessage() {}

        /// <summary>
        /// way uses a TwosComplement varint. Values 1 to 127 fit in one byte, 0 is skipped
        /// entirely, and negative values cost ten bytes.
        /// </summary>
        private int _way = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"way", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int way
        {
            get { return _way; }
            set { _way = value; }
        }
        /// <summary>
        /// Only true is written to the wire. false and an absent tag 2 decode identically.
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
