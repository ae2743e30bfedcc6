/*
 * Carries only the progress value and reward state of a plot role, as fields 1 and 2. These
 * numbers differ from the same-named fields in C0960_PlotRoleNotifyMessage, where finishPerc is 2
 * and rewardState is 6, so the two contracts are not interchangeable on the wire.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace ProtoPlot
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0961_PlotRoleModifyNotifyMessage")]
    public class C0961_PlotRoleModifyNotifyMessage : IExtensible
    {
        private double _finishPerc;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"finishPerc", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(double))]
        public double finishPerc
        {
            get { return _finishPerc; }
            set { _finishPerc = value; }
        }

        /// <summary>
        /// A rewardState of 0 is not written and cannot be told apart from an absent field.
        /// </summary>
        private int _rewardState;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"rewardState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int rewardState
        {
            get { return _rewardState; }
            set { _rewardState = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
