/*
 * Entry of the goods box notification's activeItems list, pairing an int type with an activeId,
 * both plain varints in fields 1 and 2.
 */
namespace ProtoGoods {
    using System;
    using System.ComponentModel;
    using ProtoBuf;

    [Serializable, ProtoContract(Name="GoodsActiveItem")]
    public class GoodsActiveItem : IExtensible
    {
        /// <summary>
        /// Both fields default to 0 and are skipped at 0. An entry with type 0 and activeId 0
        /// therefore has an empty body, and a reader cannot tell it from an entry sent with no
        /// fields.
        /// </summary>
        private int _type;
        private int _activeId;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired=false, Name="type", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int type
        {
            get
            {
                return this._type;
            }
            set
            {
                this._type = value;
            }
        }

        [ProtoMember(2, IsRequired=false, Name="activeId", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int activeId
        {
            get
            {
                return this._activeId;
            }
            set
            {
                this._activeId = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
