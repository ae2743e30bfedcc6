/*
 * Defines a nested protobuf-net message tree: a notify message holds a list of pages, each page
 * holds a list of transit groups, and each group holds a list of genius entries. All four classes
 * are plain data holders with numbered fields and no logic. Nested lists are read-only properties
 * that protobuf-net fills by appending, so the whole tree is built while reading the notify
 * message. Each level keeps its own extension store for fields it does not declare.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace ProtoGenius
{
    /// <summary>
    /// Root message of the tree. curPageId (tag 1) and curTransit (tag 3) are plain ints beside the
    /// pageItems list (tag 2). The class does not check that either int matches any pageId or
    /// transit in the lists.
    /// </summary>
    [ProtoContract(Name = @"C0920_GeniusPanelNotifyMessage")]
    [Serializable]
    public class C0920_GeniusPanelNotifyMessage : IExtensible
    {
        private int _curPageId = default(int);

        [ProtoMember(1, IsRequired = false, Name = @"curPageId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int curPageId
        {
            get { return _curPageId; }
            set { _curPageId = value; }
        }

        /// <summary>
        /// Has no setter, so protobuf-net adds to this existing list while reading. Deserializing
        /// into a reused instance appends to any pages already held.
        /// </summary>
        private readonly List<GeniusPageItem> _pageItems = new List<GeniusPageItem>();
        [ProtoMember(2, Name = @"pageItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<GeniusPageItem> pageItems
        {
            get { return _pageItems; }
        }

        private int _curTransit = default(int);

        [ProtoMember(3, IsRequired = false, Name = @"curTransit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int curTransit
        {
            get { return _curTransit; }
            set { _curTransit = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One page entry, with an int pageId, an open flag that is written only when true, and its
    /// list of transit groups.
    /// </summary>
    [ProtoContract(Name = @"GeniusPageItem")]
    [Serializable]
    public class GeniusPageItem : IExtensible
    {
        private int _pageId = default(int);

        [ProtoMember(1, IsRequired = false, Name = @"pageId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int pageId
        {
            get { return _pageId; }
            set { _pageId = value; }
        }

        private bool _open = default(bool);

        [ProtoMember(2, IsRequired = false, Name = @"open", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool open
        {
            get { return _open; }
            set { _open = value; }
        }

        /// <summary>
        /// Repeated tag 3, holding one length-delimited nested message per GeniusTransitItem. The
        /// list is read-only and filled by appending.
        /// </summary>
        private readonly List<GeniusTransitItem> _transitItems = new List<GeniusTransitItem>();
        [ProtoMember(3, Name = @"transitItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<GeniusTransitItem> transitItems
        {
            get { return _transitItems; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One transit group, made up of a name string (tag 1), an int transit (tag 2) and its list of
    /// GeniusItem entries (tag 3).
    /// </summary>
    [ProtoContract(Name = @"GeniusTransitItem")]
    [Serializable]
    public class GeniusTransitItem : IExtensible
    {
        private string _transitName = string.Empty;

        [ProtoMember(1, IsRequired = false, Name = @"transitName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string transitName
        {
            get { return _transitName; }
            set { _transitName = value; }
        }

        private int _transit = default(int);

        [ProtoMember(2, IsRequired = false, Name = @"transit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int transit
        {
            get { return _transit; }
            set { _transit = value; }
        }

        /// <summary>
        /// The innermost list in the tree, filled by appending in wire order, the same way as the
        /// outer lists.
        /// </summary>
        private readonly List<GeniusItem> _geniusItems = new List<GeniusItem>();
        [ProtoMember(3, Name = @"geniusItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<GeniusItem> geniusItems
        {
            get { return _geniusItems; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Leaf entry with three int identifiers (indexId, geniusId, iconId), two strings (geniusName,
    /// detail), and two separate state fields.
    /// </summary>
    [ProtoContract(Name = @"GeniusItem")]
    [Serializable]
    public class GeniusItem : IExtensible
    {
        private int _indexId = default(int);

        [ProtoMember(1, IsRequired = false, Name = @"indexId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int indexId
        {
            get { return _indexId; }
            set { _indexId = value; }
        }

        private int _geniusId = default(int);

        [ProtoMember(2, IsRequired = false, Name = @"geniusId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int geniusId
        {
            get { return _geniusId; }
            set { _geniusId = value; }
        }

        private int _iconId = default(int);

        [ProtoMember(3, IsRequired = false, Name = @"iconId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iconId
        {
            get { return _iconId; }
            set { _iconId = value; }
        }

        private string _geniusName = string.Empty;

        [ProtoMember(4, IsRequired = false, Name = @"geniusName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string geniusName
        {
            get { return _geniusName; }
            set { _geniusName = value; }
        }

        private string _detail = string.Empty;

        [ProtoMember(5, IsRequired = false, Name = @"detail", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string detail
        {
            get { return _detail; }
            set { _detail = value; }
        }

        /// <summary>
        /// The bool state (tag 6) and the int state1 (tag 7) are independent fields with their own
        /// tags. Setting one does not affect the other, and each is written only when it differs
        /// from false or 0.
        /// </summary>
        private bool _state = default(bool);
        [ProtoMember(6, IsRequired = false, Name = @"state", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool state
        {
            get { return _state; }
            set { _state = value; }
        }

        private int _state1 = default(int);

        [ProtoMember(7, IsRequired = false, Name = @"state1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int state1
        {
            get { return _state1; }
            set { _state1 = value; }
        }
        /// <summary>
        /// Keeps undeclared tags so a GeniusItem can be read and written again without losing them.
        /// </summary>
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
