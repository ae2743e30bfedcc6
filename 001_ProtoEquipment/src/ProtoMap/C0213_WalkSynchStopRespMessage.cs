/*
 * Returns roleId, mapX and mapZ, dir, sceneId, roleType and finalMapY. The field set overlaps the
 * stop request, but the numbers differ: sceneId is 1 there and 5 here. The two classes therefore
 * cannot decode each other's bytes.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace ProtoMap
{
    /// <summary>
    /// 停止走路响应
    /// </summary>
    [Serializable, ProtoContract(Name=@"C0213_WalkSynchStopRespMessage")]
    public class C0213_WalkSynchStopRespMessage : IExtensible
    {
    
        /// <summary>
        /// roleId is ZigZag while roleType in field 6 is a plain varint; both are left off the wire
        /// at 0.
        /// </summary>
        private int _roleId;
        [ProtoMember(1, IsRequired = false, Name=@"roleId", DataFormat = DataFormat.ZigZag)]
        [DefaultValue(0)]
        public int roleId
        {
            get { return _roleId; }
            set { _roleId = value; }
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

        private int _dir;
        [ProtoMember(4, IsRequired = false, Name=@"dir", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int dir
        {
            get { return _dir; }
            set { _dir = value; }
        }

        /// <summary>
        /// Starts as string.Empty to match DefaultValue(""), so an absent sceneId decodes as empty
        /// and an empty one is never sent.
        /// </summary>
        private string _sceneId = string.Empty;
        [ProtoMember(5, IsRequired = false, Name=@"sceneId", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string sceneId
        {
            get { return _sceneId; }
            set { _sceneId = value; }
        }

        private int _roleType;
        [ProtoMember(6, IsRequired = false, Name=@"roleType", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int roleType
        {
            get { return _roleType; }
            set { _roleType = value; }
        }

        /// <summary>
        /// A finalMapY of 0 sends no field 7, and the receiver reads 0 either way.
        /// </summary>
        private float _finalMapY;
        [ProtoMember(7, IsRequired = false, Name=@"finalMapY", DataFormat = DataFormat.FixedSize)]
        [DefaultValue((float)0)]
        public float finalMapY
        {
            get { return _finalMapY; }
            set { _finalMapY = value; }
        }
    
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
