/*
 * Protobuf-net contract for a message that carries only targetId as varint tag 1. A targetId of 0
 * equals the default and is left off the wire, so an empty payload decodes to 0, and unknown tags
 * are kept in the extension object.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace ProtoLook
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C1512_LookPartnerReqMessage")]
	public class C1512_LookPartnerReqMessage : IExtensible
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
