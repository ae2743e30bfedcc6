/*
 * Reports the result of a buy request as a protobuf-net message. It holds an integer flag, an info
 * string, a current count and an optional nested ProtoRole.TokenItem under fields 1 to 4.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

namespace ProtoAsyncArena
{
    [Serializable, ProtoContract(Name="C0416_AsyncArenaBuyNumRespMessage")]
    public class C0416_AsyncArenaBuyNumRespMessage : IExtensible
    {
        private int _flag;
        private string _info = string.Empty;
        private int _curNum;
        /// <summary>
        /// Unlike the string members, the nested item starts as null. It stays null when the stream
        /// omits field 4, so readers must check it before use.
        /// </summary>
        private ProtoRole.TokenItem _buyNumTokenItem = null;
        [ProtoMember(1, IsRequired = false, Name="flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int flag
        {
            get { return _flag; }
            set { _flag = value; }
        }
        [ProtoMember(2, IsRequired = false, Name="info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string info
        {
            get { return _info; }
            set { _info = value; }
        }
        [ProtoMember(3, IsRequired = false, Name="curNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int curNum
        {
            get { return _curNum; }
            set { _curNum = value; }
        }
        /// <summary>
        /// The default is null, so a null item is left out when writing. A non-null item is written
        /// as a nested message under field 4.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name="buyNumTokenItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ProtoRole.TokenItem buyNumTokenItem
        {
            get { return _buyNumTokenItem; }
            set { _buyNumTokenItem = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
