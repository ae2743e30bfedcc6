/*
 * Declares protobuf-net contracts for two messages. One holds only a group id. The other holds a
 * result flag, text, a PuzzleStrengthenAttrItem, a ProtoGoodsCommon token, a battle score and a
 * group id. Because it reuses PuzzleStrengthenAttrItem, the strengthen data has the same layout
 * here as inside PuzzleItem. Neither class does more than store fields and keep unknown tags
 * through IExtensible.
 */
using System;

namespace ProtoPuzzle
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0881_PuzzleLevelUpReqMessage")]
    public class C0881_PuzzleLevelUpReqMessage : global::ProtoBuf.IExtensible
    {
        
        /// <summary>
        /// A tag 1 varint. A zero group id is not written, so a message for group 0 encodes to zero
        /// bytes.
        /// </summary>
        private int _groupId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"groupId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int groupId
        {
            get { return _groupId; }
            set { _groupId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0881_PuzzleLevelUpRespMessage")]
    public class C0881_PuzzleLevelUpRespMessage : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// A false result is omitted and reads back as false, the same as an absent field.
        /// </summary>
        private bool _result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool result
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
        /// <summary>
        /// Null leaves out tag 3. When present, it is encoded as a length-delimited sub-message
        /// with the same inner tags as PuzzleItem's member at tag 5.
        /// </summary>
        private PuzzleStrengthenAttrItem _puzzleStrengthenAttrItem = null;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"puzzleStrengthenAttrItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PuzzleStrengthenAttrItem puzzleStrengthenAttrItem
        {
            get { return _puzzleStrengthenAttrItem; }
            set { _puzzleStrengthenAttrItem = value; }
        }
        /// <summary>
        /// A length-delimited sub-message at tag 4 when set. Null writes nothing.
        /// </summary>
        private ProtoGoodsCommon.TokenAndGoodsItem _token = null;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"token", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ProtoGoodsCommon.TokenAndGoodsItem token
        {
            get { return _token; }
            set { _token = value; }
        }
        private int _battleScore = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"battleScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int battleScore
        {
            get { return _battleScore; }
            set { _battleScore = value; }
        }
        /// <summary>
        /// Here groupId sits at tag 6, after the other fields, while the first class uses tag 1 for
        /// it. Tag numbers are per message, so both sides must agree on each one.
        /// </summary>
        private int _groupId = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"groupId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int groupId
        {
            get { return _groupId; }
            set { _groupId = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
