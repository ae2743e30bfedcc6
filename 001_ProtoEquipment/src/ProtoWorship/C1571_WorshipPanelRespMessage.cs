/*
 * Carries three strings, a nested ProtoCommon.PointItem, an activity id, an open-time string, an
 * hour and minute pair, a bool and a rank id under tags 1 to 10 in declaration order. Every member
 * is optional: strings default to empty, integers to 0, the bool to false and the point to null.
 * Any member equal to its default is left out of the encoding. Fields with other tags are held in
 * the extension object.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace ProtoWorship
{
    [global::ProtoBuf.ProtoContract(Name = @"C1571_WorshipPanelRespMessage")]
    [Serializable]
    public partial class C1571_WorshipPanelRespMessage : IExtensible
    {
        private string _info = string.Empty;
        private string _detail = string.Empty;
        /// <summary>
        /// npcId is a string, not an integer, so it is sent as length-prefixed UTF-8, and an empty
        /// id is omitted.
        /// </summary>
        private string _npcId = string.Empty;
        /// <summary>
        /// Null by default. When tag 4 is absent the property stays null, so code reading point
        /// must check it first.
        /// </summary>
        private ProtoCommon.PointItem _point = null;
        private int _activityId = default(int);
        /// <summary>
        /// openTime is free text; nothing here parses it or relates it to tomorrowHour and
        /// tomorrowMinute.
        /// </summary>
        private string _openTime = string.Empty;
        /// <summary>
        /// Hour and minute are separate ints with no range check here. Values such as 25 or -1 are
        /// encoded as given, and 0 is omitted.
        /// </summary>
        private int _tomorrowHour = default(int);
        private int _tomorrowMinute = default(int);
        /// <summary>
        /// A false canChange is not written, so an empty message reads as canChange false.
        /// </summary>
        private bool _canChange = default(bool);
        private int _rankId = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string info
        {
            get { return _info; }
            set { _info = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"detail", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string detail
        {
            get { return _detail; }
            set { _detail = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"npcId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string npcId
        {
            get { return _npcId; }
            set { _npcId = value; }
        }
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"point", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public ProtoCommon.PointItem point
        {
            get { return _point; }
            set { _point = value; }
        }
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"activityId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int activityId
        {
            get { return _activityId; }
            set { _activityId = value; }
        }
        /// <summary>
        /// openTime, tomorrowHour, tomorrowMinute and canChange travel under tags 6 to 9.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"openTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string openTime
        {
            get { return _openTime; }
            set { _openTime = value; }
        }
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"tomorrowHour", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int tomorrowHour
        {
            get { return _tomorrowHour; }
            set { _tomorrowHour = value; }
        }
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"tomorrowMinute", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int tomorrowMinute
        {
            get { return _tomorrowMinute; }
            set { _tomorrowMinute = value; }
        }
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"canChange", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool canChange
        {
            get { return _canChange; }
            set { _canChange = value; }
        }
        /// <summary>
        /// Tag 10 follows tag 9 directly. Values received under tags 6 to 9 are kept in the
        /// properties above.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"rankId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int rankId
        {
            get { return _rankId; }
            set { _rankId = value; }
        }
        /// <summary>
        /// Keeps fields received under tags other than 1 to 10, so re-serializing the message
        /// writes them back.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
