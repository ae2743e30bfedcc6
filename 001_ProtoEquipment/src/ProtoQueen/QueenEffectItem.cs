/*
 * Declares the QueenEffectItem protobuf-net contract, which holds three int ids and a tips string.
 * Each is omitted from the wire when left at its default. QueenGiftItem and QueenFeelItem embed it
 * as a length-delimited sub-message, so changing its tags changes both.
 */
using System;
namespace ProtoQueen
{
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"QueenEffectItem")]
    public class QueenEffectItem : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// effectId and musicId are varints at tags 1 and 2. For example, effectId 1 encodes as
        /// 0x08 0x01, and 0 is not written.
        /// </summary>
        private int _effectId = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"effectId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int effectId
        {
            get { return _effectId; }
            set { _effectId = value; }
        }
        private int _musicId = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"musicId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int musicId
        {
            get { return _musicId; }
            set { _musicId = value; }
        }

        /// <summary>
        /// Starts as string.Empty to match DefaultValue(""). An empty tips value is skipped, and a
        /// reader still gets "" rather than null.
        /// </summary>
        private string _tips = string.Empty;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"tips", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string tips
        {
            get { return _tips; }
            set { _tips = value; }
        }
        /// <summary>
        /// A tag 4 varint. An effect with animationId 0 carries nothing for this tag.
        /// </summary>
        private int _animationId = default(int);
     
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"animationId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int animationId
        {
            get { return _animationId; }
            set { _animationId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
