/*
 * Sends a mapId, an x and z position and a targetMapId. Both strings start as string.Empty and
 * both floats as 0, and any value equal to its default is omitted on the wire. An unset
 * targetMapId therefore reads back as empty, not null.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace ProtoMap
{
    /// <summary>
    /// 地图切换
    /// </summary>
    [Serializable, ProtoContract(Name=@"C0205_MapSwitchReqMessage")]
    public class C0205_MapSwitchReqMessage : IExtensible
    {
    
        private string _mapId = string.Empty;
        [ProtoMember(1, IsRequired = false, Name=@"mapId", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string mapId
        {
            get { return _mapId; }
            set { _mapId = value; }
        }

        /// <summary>
        /// Only x and z are carried; there is no third coordinate like the finalMapY in the
        /// walk-stop messages.
        /// </summary>
        private float _x;
        [ProtoMember(2, IsRequired = false, Name=@"x", DataFormat = DataFormat.FixedSize)]
        [DefaultValue((float)0)]
        public float x
        {
            get { return _x; }
            set { _x = value; }
        }

        private float _z;
        [ProtoMember(3, IsRequired = false, Name=@"z", DataFormat = DataFormat.FixedSize)]
        [DefaultValue((float)0)]
        public float z
        {
            get { return _z; }
            set { _z = value; }
        }

        /// <summary>
        /// protobuf-net matches fields by number, not by declaration order, so targetMapId must
        /// keep number 4 for the peer to read it.
        /// </summary>
        private string _targetMapId = string.Empty;
        [ProtoMember(4, IsRequired = false, Name=@"targetMapId", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string targetMapId
        {
            get { return _targetMapId; }
            set { _targetMapId = value; }
        }
    
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
