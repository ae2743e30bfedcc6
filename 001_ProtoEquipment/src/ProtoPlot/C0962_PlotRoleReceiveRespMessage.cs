/*
 * Returns a numeric result and an info string as optional fields 1 and 2, with unknown fields kept
 * in the extension slot.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace ProtoPlot
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0962_PlotRoleReceiveRespMessage")]
    public class C0962_PlotRoleReceiveRespMessage : IExtensible
    {
        /// <summary>
        /// A result of 0 equals the default and is not written, so a decoded 0 may mean either that
        /// 0 was sent or that the field was absent.
        /// </summary>
        private int _result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }

        private string _info = string.Empty;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string info
        {
            get { return _info; }
            set { _info = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
