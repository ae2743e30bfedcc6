/*
 * Carries a single integer, time, as field 1 of a protobuf-net message.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

namespace ProtoAsyncArena
{
    [Serializable, ProtoContract(Name="C0417_CountDownNotifyMessage")]
    public class C0417_CountDownNotifyMessage : IExtensible
    {
        /// <summary>
        /// A time of 0 equals the declared default and is not written. The receiver therefore
        /// cannot tell 0 from an absent field.
        /// </summary>
        private int _time;
        [ProtoMember(1, IsRequired = false, Name="time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int time
        {
            get { return _time; }
            set { _time = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
