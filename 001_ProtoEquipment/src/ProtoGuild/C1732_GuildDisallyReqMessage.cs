/*
 * A protobuf request with no fields, so it serializes to zero bytes and its arrival is the whole
 * request.
 */
using System;
using ProtoBuf;

namespace ProtoGuild
{
	[ProtoContract(Name="C1732_GuildDisallyReqMessage")]
	[Serializable]
	public class C1732_GuildDisallyReqMessage : IExtensible
	{
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
