/*
 * Carries an integer result (tag 1), a string info (tag 2) and an integer indexId (tag 3) as a
 * protobuf-net message. Each field is optional and is left out of the encoding when it equals its
 * declared default of 0 or the empty string.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace ProtoWardrobe
{
    [global::ProtoBuf.ProtoContract(Name = @"C1423_WardrobeUnlockRespMessage")]
    [Serializable]
    public partial class C1423_WardrobeUnlockRespMessage : IExtensible
    {
        private int _result = default(int);
        /// <summary>
        /// Starts as string.Empty, so the getter returns "" rather than null when tag 2 is absent
        /// from the received bytes.
        /// </summary>
        private string _info = string.Empty;
        private int _indexId = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string info
        {
            get { return _info; }
            set { _info = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"indexId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int indexId
        {
            get { return _indexId; }
            set { _indexId = value; }
        }

        /// <summary>
        /// Holds fields whose tags this class does not declare; Extensible.GetExtensionObject
        /// creates it on demand.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
