/*
 * Carries two independent repeated lists: MapJumpPointDataItem entries as field 1 and
 * WorldMapInfoItem entries as field 2. Either list may be empty, and an empty list puts nothing on
 * the wire.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace ProtoMap
{
    /// <summary>
    /// 地图跳转点
    /// </summary>
    [Serializable, ProtoContract(Name=@"C0207_MapJumpPointDataNotifyMessage")]
    public class C0207_MapJumpPointDataNotifyMessage : IExtensible
    {
    
        /// <summary>
        /// Get-only, so protobuf-net fills it by appending, and senders populate it with Add rather
        /// than assigning a new list.
        /// </summary>
        private readonly List<MapJumpPointDataItem> _mapJumpPointDataItemList = new List<MapJumpPointDataItem>();
        [ProtoMember(1, Name=@"mapJumpPointDataItemList", DataFormat = DataFormat.Default)]
        public List<MapJumpPointDataItem> mapJumpPointDataItemList
        {
            get { return _mapJumpPointDataItemList; }
        }
    
        /// <summary>
        /// Decoded separately from field 1; nothing in this class pairs the two lists by index or
        /// checks that their counts match.
        /// </summary>
        private readonly List<WorldMapInfoItem> _worldMapInfoItemList = new List<WorldMapInfoItem>();
        [ProtoMember(2, Name=@"worldMapInfoItemList", DataFormat = DataFormat.Default)]
        public List<WorldMapInfoItem> worldMapInfoItemList
        {
            get { return _worldMapInfoItemList; }
        }
    
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
