/*
 * A protobuf request with no fields. It serializes to zero bytes, so its arrival alone carries the
 * request.
 */
using System;
using ProtoBuf;

namespace ProtoGuild
{
	[ProtoContract(Name="C3506_GuildPlatformBlessBagReqMessage")]
	[Serializable]
	public class C3506_GuildPlatformBlessBagReqMessage : IExtensible
	{
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
