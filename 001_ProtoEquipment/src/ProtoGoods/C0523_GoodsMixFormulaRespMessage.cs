/*
 * Reply with a repeated list of GoodsMixFormulaItem in field 1 and a confirmQuality int in field
 * 2. Each list entry is written as a length-delimited embedded message.
 */
namespace ProtoGoods {
    using System;
    using System.ComponentModel;
    using ProtoBuf;
    using System.Collections.Generic;

    [Serializable, ProtoContract(Name="C0523_GoodsMixFormulaRespMessage")]
    public class C0523_GoodsMixFormulaRespMessage : IExtensible
    {
        private int _confirmQuality;
        private IExtension extensionObject;
        /// <summary>
        /// Readonly and get-only: readers fill it by appending, and an empty list writes nothing,
        /// so zero formulas looks the same as an absent field.
        /// </summary>
        private readonly List<GoodsMixFormulaItem> _formulaes = new List<GoodsMixFormulaItem>();

        [ProtoMember(1, Name="formulaes", DataFormat=DataFormat.Default)]
        public List<GoodsMixFormulaItem> formulaes
        {
            get
            {
                return this._formulaes;
            }
        }

        [ProtoMember(2, IsRequired=false, Name="confirmQuality", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int confirmQuality
        {
            get
            {
                return this._confirmQuality;
            }
            set
            {
                this._confirmQuality = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
