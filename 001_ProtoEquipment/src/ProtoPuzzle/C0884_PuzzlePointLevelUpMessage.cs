/*
 * Declares protobuf-net contracts for two messages. One is keyed by a group id and a point id. The
 * other repeats both ids and adds a 64-bit expend value, suit text, suit attribute rows and a
 * battle score. The second class reuses PuzzleSuitAttrItem, so its rows have the same layout as
 * PuzzleItem.puzzleSuitAttrItems. Every scalar left at its default is omitted when written.
 */
using System;
using System.Collections.Generic;

namespace ProtoPuzzle
{
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0884_PuzzlePointLevelUpReqMessage")]
    public class C0884_PuzzlePointLevelUpReqMessage : global::ProtoBuf.IExtensible
    {
        
        /// <summary>
        /// groupId and pointId are separate varints at tags 1 and 2. A zero in either is not
        /// written, so zero and absent look the same to the reader.
        /// </summary>
        private int _groupId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"groupId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int groupId
        {
            get { return _groupId; }
            set { _groupId = value; }
        }
        private int _pointId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"pointId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int pointId
        {
            get { return _pointId; }
            set { _pointId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0884_PuzzlePointLevelUpRespMessage")]
    public class C0884_PuzzlePointLevelUpRespMessage : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Uses the same ids at the same tag numbers as the first class, so bytes for tags 1 and 2
        /// decode the same way in either class.
        /// </summary>
        private int _groupId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"groupId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int groupId
        {
            get { return _groupId; }
            set { _groupId = value; }
        }
        private int _pointId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"pointId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int pointId
        {
            get { return _pointId; }
            set { _pointId = value; }
        }
        /// <summary>
        /// A 64-bit varint at tag 3. Values above int.MaxValue are carried intact.
        /// </summary>
        private long _expend = default(long);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"expend", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long expend
        {
            get { return _expend; }
            set { _expend = value; }
        }
        /// <summary>
        /// Omitted when empty, and read back as "" when absent.
        /// </summary>
        private string _suitInfo = string.Empty;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"suitInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string suitInfo
        {
            get { return _suitInfo; }
            set { _suitInfo = value; }
        }
        /// <summary>
        /// Repeated tag 5, readonly and get-only, with append-on-read behavior. An empty list
        /// writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<PuzzleSuitAttrItem> _puzzleSuitAttrItems = new global::System.Collections.Generic.List<PuzzleSuitAttrItem>();
        [global::ProtoBuf.ProtoMember(5, Name=@"puzzleSuitAttrItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<PuzzleSuitAttrItem> puzzleSuitAttrItems
        {
            get { return _puzzleSuitAttrItems; }
        }
     
        /// <summary>
        /// A tag 6 varint. Zero is omitted.
        /// </summary>
        private int _battleScore = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"battleScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int battleScore
        {
            get { return _battleScore; }
            set { _battleScore = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
