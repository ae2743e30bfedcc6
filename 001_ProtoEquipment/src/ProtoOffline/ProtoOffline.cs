/*
 * Defines a protobuf-net request and response pair. The request carries a single integer named
 * type, and the response carries a result code and an info string. Each class keeps wire fields it
 * has no member for in its extension object, so those fields survive a read and re-write.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace ProtoOffline
{
    [Serializable, ProtoContract(Name = @"C0981_OfflineExpReceiveReqMessage")]
    public class C0981_OfflineExpReceiveReqMessage : IExtensible
    {
        private int _type;

        private IExtension extensionObject;

        /// <summary>
        /// Field 1 is a plain varint. Because the member is optional with a declared default of 0,
        /// a type of 0 is not written, and a receiver reads an absent field back as 0.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"C0981_OfflineExpReceiveRespMessage")]
    public class C0981_OfflineExpReceiveRespMessage : IExtensible
    {
        private int _result;

        private IExtension extensionObject;

        private string _info = string.Empty;

        [ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }

        /// <summary>
        /// Starts as string.Empty to match DefaultValue(""), so a new response returns an empty
        /// string rather than null and sends no field 2 until info is set.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"info", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string info
        {
            get { return _info; }
            set { _info = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
