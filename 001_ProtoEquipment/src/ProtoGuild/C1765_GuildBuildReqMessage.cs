/*
 * A protobuf request with no fields. It serializes to zero bytes, so sending it is the whole
 * request.
 */
using System;
using ProtoBuf;

namespace ProtoGuild
{
	[ProtoContract(Name="C1765_GuildBuildReqMessage")]
	[Serializable]
	public class C1765_GuildBuildReqMessage : IExtensible
	{
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
