/*
 * Sends a sceneId string, a position (mapX, mapZ), an integer dir, a finalMapY float and an
 * integer angle. Each field is optional and omitted when it equals its default. A stop at mapX 0
 * sends no field 2 and still decodes as 0.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace ProtoMap
{
    /// <summary>
    /// 停止走路请求
    /// </summary>
    [Serializable, ProtoContract(Name=@"C0213_WalkSynchStopReqMessage")]
    public class C0213_WalkSynchStopReqMessage : IExtensible
    {
    
        private string _sceneId = string.Empty;
        [ProtoMember(1, IsRequired = false, Name=@"sceneId", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string sceneId
        {
            get { return _sceneId; }
            set { _sceneId = value; }
        }

        private float _mapX;
        [ProtoMember(2, IsRequired = false, Name=@"mapX", DataFormat = DataFormat.FixedSize)]
        [DefaultValue((float)0)]
        public float mapX
        {
            get { return _mapX; }
            set { _mapX = value; }
        }

        private float _mapZ;
        [ProtoMember(3, IsRequired = false, Name=@"mapZ", DataFormat = DataFormat.FixedSize)]
        [DefaultValue((float)0)]
        public float mapZ
        {
            get { return _mapZ; }
            set { _mapZ = value; }
        }

        /// <summary>
        /// dir and angle are plain-varint ints, so a negative angle such as -90 costs ten bytes
        /// where ZigZag would need two.
        /// </summary>
        private int _dir;
        [ProtoMember(4, IsRequired = false, Name=@"dir", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int dir
        {
            get { return _dir; }
            set { _dir = value; }
        }

        /// <summary>
        /// finalMapY follows dir as field 5. Moving the declaration would not change the encoding,
        /// but renumbering would.
        /// </summary>
        private float _finalMapY;
        [ProtoMember(5, IsRequired = false, Name=@"finalMapY", DataFormat = DataFormat.FixedSize)]
        [DefaultValue((float)0)]
        public float finalMapY
        {
            get { return _finalMapY; }
            set { _finalMapY = value; }
        }

        private int _angle;
        [ProtoMember(6, IsRequired = false, Name=@"angle", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int angle
        {
            get { return _angle; }
            set { _angle = value; }
        }
    
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
