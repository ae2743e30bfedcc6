/*
 * A protobuf request with no fields, so it serializes to zero bytes and its arrival alone is the
 * request.
 */
using System;
using ProtoBuf;

namespace ProtoGuild
{
	[ProtoContract(Name="C1768_GuildRenameReqMessage")]
	[Serializable]
	public class C1768_GuildRenameReqMessage : IExtensible
	{
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
