/*
 * Declares plain data contracts that protobuf-net turns into bytes and back, with no logic of
 * their own beyond property access. Four request types carry a page id, and the study request also
 * carries a genius id. Each request has a matching response type that holds an int result, a text
 * resultInfo and the page id, and the study response also holds the genius id. Two notify types
 * carry either a list of skill items or a single transit value. Every type implements IExtensible,
 * so fields with tags it does not declare are kept and written back out.
 */
using System;
using System.Collections.Generic;
using System.Security;
using ProtoBuf;

namespace ProtoGenius
{
    /// <summary>
    /// Request contract; the ProtoContract Name is the message name protobuf-net reports for this
    /// type. Serializable also lets standard .NET formatters handle it.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0921_GeniusStudyReqMessage")]
    public class C0921_GeniusStudyReqMessage : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// By default protobuf-net builds instances through this public parameterless constructor,
        /// then assigns each field it reads from the stream.
        /// </summary>
        public C0921_GeniusStudyReqMessage() {}

        /// <summary>
        /// With IsRequired false and DefaultValue 0, protobuf-net skips the field when it is 0, so
        /// the receiver cannot tell a sent 0 from an absent field. Both read back as 0.
        /// </summary>
        private int _pageId;
        /// <summary>
        /// Tag 1 with TwosComplement is a plain varint. For example, pageId 5 goes out as the two
        /// bytes 08 05, where 08 is (1&lt;&lt;3)|0. A negative value such as -1 takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"pageId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int pageId
        {
            get { return _pageId; }
            set { _pageId = value; }
        }
        private int _geniusId;
        /// <summary>
        /// Tag 2 gives the key byte 0x10, so geniusId 3 is written as 10 03.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"geniusId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int geniusId
        {
            get { return _geniusId; }
            set { _geniusId = value; }
        }
        /// <summary>
        /// Holds fields read from the stream whose tags this class does not declare, so they
        /// survive a read-then-write round trip. It stays null until the helper creates it.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// The field is passed by ref so the helper can create and store the store lazily when
        /// createIfMissing is true. With false it only returns the current value, which may be
        /// null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Response contract; its tags are numbered on their own, independent of the request's tags.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0921_GeniusStudyRespMessage")]
    public class C0921_GeniusStudyRespMessage : global::ProtoBuf.IExtensible
    {
        public C0921_GeniusStudyRespMessage() {}

        private int _result;
        /// <summary>
        /// result 0 is not written at all, so a reply whose result is 0 carries no bytes for this
        /// field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        /// <summary>
        /// Starts as string.Empty to match DefaultValue(""), so an empty resultInfo is skipped on
        /// the wire. A non-empty value is length-delimited under key 0x12, which is (2&lt;&lt;3)|2.
        /// </summary>
        private string _resultInfo = string.Empty;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"resultInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string resultInfo
        {
            get { return _resultInfo; }
            set { _resultInfo = value; }
        }
        private int _pageId;
        /// <summary>
        /// pageId is tag 3 here, with key byte 0x18, while the request uses tag 1. Tags are per
        /// message, so the two do not clash.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"pageId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int pageId
        {
            get { return _pageId; }
            set { _pageId = value; }
        }
        private int _geniusId;
        /// <summary>
        /// Tag 4 gives the key byte 0x20. A geniusId of 0 is omitted like the other int defaults.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"geniusId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int geniusId
        {
            get { return _geniusId; }
            set { _geniusId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

        /// <summary>
        /// Notify contract with a single repeated field and no scalar fields.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0922_GeniusImpactSkillNotifyMessage")]
        public class C0922_GeniusImpactSkillNotifyMessage : global::ProtoBuf.IExtensible
        {
            public C0922_GeniusImpactSkillNotifyMessage() {}
            
            /// <summary>
            /// The list is readonly and exposed through a getter only, so protobuf-net adds decoded
            /// items into this existing list rather than replacing it. Reading into an instance
            /// that already holds items therefore appends to them.
            /// </summary>
            private readonly global::System.Collections.Generic.List<GeniusImpactSkillItem> _skillItem = new global::System.Collections.Generic.List<GeniusImpactSkillItem>();
            /// <summary>
            /// Each element is written as its own length-delimited entry under tag 1 (key 0x0A). An
            /// empty list writes nothing, and it reads back as an empty list.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, Name=@"skillItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::System.Collections.Generic.List<GeniusImpactSkillItem> skillItem
            {
                get { return _skillItem; }
            }
        
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
    
        /// <summary>
        /// Element contract for the notify's skillItem list.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GeniusImpactSkillItem")]
        public class GeniusImpactSkillItem : global::ProtoBuf.IExtensible
        {
            public GeniusImpactSkillItem() {}
        
            private int _skillId;
            /// <summary>
            /// A skillId of 0 is not written, so an item with both fields at 0 encodes as an empty
            /// length-delimited entry.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"skillId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int skillId
            {
                get { return _skillId; }
                set { _skillId = value; }
            }
            private int _skillCd;
            /// <summary>
            /// skillCd is tag 2, a varint with key 0x10. Any int range is accepted and nothing here
            /// bounds it.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"skillCd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int skillCd
            {
                get { return _skillCd; }
                set { _skillCd = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        
    /// <summary>
    /// Reset request with a single page id at tag 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0923_GeniusResetReqMessage")]
    public class C0923_GeniusResetReqMessage : global::ProtoBuf.IExtensible
    {
        public C0923_GeniusResetReqMessage() {}

        private int _pageId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"pageId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int pageId
        {
            get { return _pageId; }
            set { _pageId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Reset response with the same result, resultInfo, pageId layout at tags 1–3 as the study
    /// response, minus the genius id.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0923_GeniusResetRespMessage")]
    public class C0923_GeniusResetRespMessage : global::ProtoBuf.IExtensible
    {
        public C0923_GeniusResetRespMessage() {}

        private int _result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        private string _resultInfo = string.Empty;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"resultInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string resultInfo
        {
            get { return _resultInfo; }
            set { _resultInfo = value; }
        }
        private int _pageId;
        /// <summary>
        /// Tag 3 uses key 0x18; a page id of 0 is omitted.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"pageId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int pageId
        {
            get { return _pageId; }
            set { _pageId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Activate-page request; its layout is the same single tag-1 pageId as the reset request.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0924_GeniusActivePageReqMessage")]
    public class C0924_GeniusActivePageReqMessage : global::ProtoBuf.IExtensible
    {
        public C0924_GeniusActivePageReqMessage() {}

        private int _pageId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"pageId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int pageId
        {
            get { return _pageId; }
            set { _pageId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Activate-page response with tags 1–3 laid out like the reset response.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0924_GeniusActivePageRespMessage")]
    public class C0924_GeniusActivePageRespMessage : global::ProtoBuf.IExtensible
    {
        public C0924_GeniusActivePageRespMessage() {}

        private int _result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        private string _resultInfo = string.Empty;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"resultInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string resultInfo
        {
            get { return _resultInfo; }
            set { _resultInfo = value; }
        }
        private int _pageId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"pageId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int pageId
        {
            get { return _pageId; }
            set { _pageId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Use-page request, again with a single tag-1 pageId.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0925_GeniusUsePageReqMessage")]
    public class C0925_GeniusUsePageReqMessage : global::ProtoBuf.IExtensible
    {
        public C0925_GeniusUsePageReqMessage() {}

        private int _pageId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"pageId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int pageId
        {
            get { return _pageId; }
            set { _pageId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Use-page response with the same three-field layout as the other page responses.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0925_GeniusUsePageRespMessage")]
    public class C0925_GeniusUsePageRespMessage : global::ProtoBuf.IExtensible
    {
        public C0925_GeniusUsePageRespMessage() {}

        private int _result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        private string _resultInfo = string.Empty;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"resultInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string resultInfo
        {
            get { return _resultInfo; }
            set { _resultInfo = value; }
        }
        private int _pageId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"pageId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int pageId
        {
            get { return _pageId; }
            set { _pageId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Notify contract holding a single int under tag 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0926_GeniusPanelNotifyMessage")]
    public class C0926_GeniusPanelNotifyMessage : global::ProtoBuf.IExtensible
    {
        public C0926_GeniusPanelNotifyMessage() {}

        private int _transit;
        /// <summary>
        /// transit 0 is not written, so a notify built with 0 serializes to zero bytes apart from
        /// any kept extension fields.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"transit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int transit
        {
            get { return _transit; }
            set { _transit = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
