/*
 * Protobuf-net contract for a message whose only field is targetId, a varint at tag 1. The value 0
 * matches DefaultValue and is not written, so an empty payload reads back as targetId 0;
 * unrecognized tags are preserved in the extension object.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace ProtoLook
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C1513_LookAnqiReqMessage")]
	public class C1513_LookAnqiReqMessage : IExtensible
	{
        private int _targetId;

        [global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="targetId", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int targetId
        {
            get { return _targetId; }
            set { _targetId= value; }
        }


        private IExtension extensionObject;

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
        }
    }
