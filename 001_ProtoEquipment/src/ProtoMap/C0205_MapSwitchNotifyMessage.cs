/*
 * Wraps a single MapBaseItem as field 1. When mapItem is null the message writes no fields of its
 * own and decodes with mapItem null.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace ProtoMap
{
    /// <summary>
    /// 地图切换
    /// </summary>
    [Serializable, ProtoContract(Name=@"C0205_MapSwitchNotifyMessage")]
    public class C0205_MapSwitchNotifyMessage : IExtensible
    {
    
        private MapBaseItem _mapItem = null;
        [ProtoMember(1, IsRequired = false, Name=@"mapItem", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public MapBaseItem mapItem
        {
            get { return _mapItem; }
            set { _mapItem = value; }
        }
    
        /// <summary>
        /// Holds fields this class does not declare across a decode and re-encode.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
