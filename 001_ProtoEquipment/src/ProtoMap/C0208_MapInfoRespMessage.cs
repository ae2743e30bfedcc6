/*
 * Returns three repeated lists, of monster, line and team-member entries, plus one optional
 * MapEventItem. The lists are read-only and filled by appending during decode. mapEventItem is
 * null whenever field 4 was not sent.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using System.Collections.Generic;

namespace ProtoMap
{
    /// <summary>
    /// 地图全图信息
    /// </summary>
    [Serializable, ProtoContract(Name=@"C0208_MapInfoRespMessage")]
    public class C0208_MapInfoRespMessage : IExtensible
    {
    
        /// <summary>
        /// Each item goes out as its own length-delimited field 1 entry, so an empty list sends
        /// nothing and the receiver gets an empty list, never null.
        /// </summary>
        private readonly List<MapMonsterDataItem> _mapMonsterDataItemList = new List<MapMonsterDataItem>();
        [ProtoMember(1, Name=@"mapMonsterDataItemList", DataFormat = DataFormat.Default)]
        public List<MapMonsterDataItem> mapMonsterDataItemList
        {
            get { return _mapMonsterDataItemList; }
        }
    
        private readonly List<MapLineDataItem> _mapLineDataItemList = new List<MapLineDataItem>();
        [ProtoMember(2, Name=@"mapLineDataItemList", DataFormat = DataFormat.Default)]
        public List<MapLineDataItem> mapLineDataItemList
        {
            get { return _mapLineDataItemList; }
        }
    
        private readonly List<MapTeamMemberItem> _mapTeamMemberItemList = new List<MapTeamMemberItem>();
        [ProtoMember(3, Name=@"mapTeamMemberItemList", DataFormat = DataFormat.Default)]
        public List<MapTeamMemberItem> mapTeamMemberItemList
        {
            get { return _mapTeamMemberItemList; }
        }
    
        /// <summary>
        /// Null is the default and is skipped on write, so check for null before reading its
        /// members.
        /// </summary>
        private MapEventItem _mapEventItem = null;
        [ProtoMember(4, IsRequired = false, Name=@"mapEventItem", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public MapEventItem mapEventItem
        {
            get { return _mapEventItem; }
            set { _mapEventItem = value; }
        }
    
        /// <summary>
        /// Retains unknown fields so they survive a decode and re-encode.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
