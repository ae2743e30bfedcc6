/*
 * Defines the seven-field protobuf-net contract for a plot role notification, mixing strings, ints
 * and one double progress value. Every field is optional with a default of zero or empty, so a
 * sender only pays for the fields it sets. A decoded 0 or empty string may mean either that the
 * value was sent or that the field was absent.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace ProtoPlot
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0960_PlotRoleNotifyMessage")]
    public class C0960_PlotRoleNotifyMessage : IExtensible
    {
        private string _plotName = string.Empty;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"plotName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string plotName
        {
            get { return _plotName; }
            set { _plotName = value; }
        }

        /// <summary>
        /// Declared as a double with a zero default, so a progress of exactly 0.0 is left off the
        /// wire and decodes as 0.0 again; any other value is carried.
        /// </summary>
        private double _finishPerc;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"finishPerc", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(double))]
        public double finishPerc
        {
            get { return _finishPerc; }
            set { _finishPerc = value; }
        }

        private int _bipId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"bipId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int bipId
        {
            get { return _bipId; }
            set { _bipId = value; }
        }

        private string _bodyParts = string.Empty;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"bodyParts", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string bodyParts
        {
            get { return _bodyParts; }
            set { _bodyParts = value; }
        }

        private string _detail = string.Empty;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"detail", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string detail
        {
            get { return _detail; }
            set { _detail = value; }
        }

        private int _rewardState;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"rewardState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int rewardState
        {
            get { return _rewardState; }
            set { _rewardState = value; }
        }

        /// <summary>
        /// The field numbers only fix wire identity, so reordering these properties in source
        /// changes nothing, whereas renumbering field 7 or any other breaks every peer.
        /// </summary>
        private int _plotId;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"plotId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int plotId
        {
            get { return _plotId; }
            set { _plotId = value; }
        }
        /// <summary>
        /// Holds fields the decoder does not recognise; it stays null until it is requested with
        /// createIfMissing set.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
