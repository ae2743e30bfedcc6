/*
 * Defines protobuf-net contracts for a question notification and its nested parts. The
 * notification carries two position counters, a remaining-time value and one
 * MarryAnswerQuestionItem. That item holds the question text and a repeated list of
 * MarryAnswerIndexItem entries, each pairing an integer index with a description. On serialization
 * each nested object is written as a length-prefixed sub-message inside its parent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using ProtoGoodsCommon;

namespace ProtoMarryAnswer
{
    [Serializable, ProtoContract(Name=@"C1076_MarryAnswerQuestionNotifyMessage")]
    public class C1076_MarryAnswerQuestionNotifyMessage : IExtensible
    {
        private int _curIndex = default(int);
        /// <summary>
        /// curIndex and maxIndex are independent varints, and the class does not check one against
        /// the other.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"curIndex", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int curIndex
        {
            get { return _curIndex; }
            set { _curIndex = value; }
        }

        private int _maxIndex = default(int);
        [ProtoMember(2, IsRequired = false, Name=@"maxIndex", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int maxIndex
        {
            get { return _maxIndex; }
            set { _maxIndex = value; }
        }

        private int _remainTime = default(int);
        [ProtoMember(3, IsRequired = false, Name=@"remainTime", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int remainTime
        {
            get { return _remainTime; }
            set { _remainTime = value; }
        }

        private MarryAnswerQuestionItem _questionItem = default(MarryAnswerQuestionItem);
        /// <summary>
        /// Null when tag 4 is absent. When set, it is written as field 4 with wire type 2, that is
        /// the tag byte 0x22 followed by the sub-message length.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name=@"questionItem", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public MarryAnswerQuestionItem questionItem
        {
            get { return _questionItem; }
            set { _questionItem = value; }
        }
        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [Serializable, ProtoContract(Name=@"MarryAnswerQuestionItem")]
    public class MarryAnswerQuestionItem : IExtensible
    {
        private string _question = string.Empty;
        [ProtoMember(1, IsRequired = false, Name=@"question", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string question
        {
            get { return _question; }
            set { _question = value; }
        }

        /// <summary>
        /// Read-only with no setter, so protobuf-net adds each decoded tag-2 entry to this existing
        /// list: three indexItems on the wire yield Count 3, in wire order. Merging into an
        /// existing instance appends to any entries already present.
        /// </summary>
        private readonly List<MarryAnswerIndexItem> _indexItems = new List<MarryAnswerIndexItem>();
        [ProtoMember(2, Name=@"indexItems", DataFormat = DataFormat.Default)]
        public List<MarryAnswerIndexItem> indexItems
        {
            get { return _indexItems; }
        }
        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [Serializable, ProtoContract(Name=@"MarryAnswerIndexItem")]
    public class MarryAnswerIndexItem : IExtensible
    {
        private int _index = default(int);
        /// <summary>
        /// index is a plain varint and 0 is not written, so an entry with index 0 and an empty desc
        /// serializes as an empty sub-message.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"index", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int index
        {
            get { return _index; }
            set { _index = value; }
        }

        private string _desc = string.Empty;
        [ProtoMember(2, IsRequired = false, Name=@"desc", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string desc
        {
            get { return _desc; }
            set { _desc = value; }
        }
        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
