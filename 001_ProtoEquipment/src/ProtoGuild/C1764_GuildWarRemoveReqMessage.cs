/*
 * A protobuf request with no fields, so it serializes to zero bytes and only its arrival carries
 * meaning.
 */
using System;
using ProtoBuf;

namespace ProtoGuild
{
	[ProtoContract(Name="C1764_GuildWarRemoveReqMessage")]
	[Serializable]
	public class C1764_GuildWarRemoveReqMessage : IExtensible
	{
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
