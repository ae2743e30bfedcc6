/*
 * Pairs one optional SpriteViewDataItem with a load flag. A null spriteData or a false load is
 * left off the wire.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace ProtoMap
{
    /// <summary>
    /// 进入可视范围通知
    /// </summary>
    [Serializable, ProtoContract(Name=@"C0204_SpriteViewEnterNotifyMessage")]
    public class C0204_SpriteViewEnterNotifyMessage : IExtensible
    {
    
        /// <summary>
        /// Stays null when field 1 is absent, so a handler reading its members must check for null
        /// first.
        /// </summary>
        private SpriteViewDataItem _spriteData = null;
        [ProtoMember(1, IsRequired = false, Name=@"spriteData", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public SpriteViewDataItem spriteData
        {
            get { return _spriteData; }
            set { _spriteData = value; }
        }

        /// <summary>
        /// Only true is written; a missing field 2 decodes as false.
        /// </summary>
        private bool _load;
        [ProtoMember(2, IsRequired = false, Name=@"load", DataFormat = DataFormat.Default)]
        [DefaultValue(false)]
        public bool load
        {
            get { return _load; }
            set { _load = value; }
        }
    
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
