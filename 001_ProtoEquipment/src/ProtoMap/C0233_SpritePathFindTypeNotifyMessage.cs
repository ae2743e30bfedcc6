/*
 * Holds one repeated list of PathFindTypeItem entries as field 1. The list is get-only and filled
 * by appending on decode, and an empty list puts no bytes on the wire.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace ProtoMap
{
    /// <summary>
    /// 单位寻路方式切换
    /// </summary>
    [Serializable, ProtoContract(Name=@"C0233_SpritePathFindTypeNotifyMessage")]
    public class C0233_SpritePathFindTypeNotifyMessage : IExtensible
    {
    
        private readonly List<PathFindTypeItem> _pathFindTypeItem = new List<PathFindTypeItem>();
        [ProtoMember(1, Name=@"pathFindTypeItem", DataFormat = DataFormat.Default)]
        public List<PathFindTypeItem> pathFindTypeItem
        {
            get { return _pathFindTypeItem; }
        }
    
        /// <summary>
        /// Retains fields this class does not declare across a decode and re-encode.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
