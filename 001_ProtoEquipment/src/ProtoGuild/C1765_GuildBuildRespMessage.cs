/*
 * A protobuf reply holding a repeated list of GuildBuildItem entries under tag 1.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace ProtoGuild
{
	[ProtoContract(Name="C1765_GuildBuildRespMessage")]
	[Serializable]
	public class C1765_GuildBuildRespMessage : IExtensible
	{
		/// <summary>
		/// Readonly with only a getter, so protobuf-net adds decoded items to this list. It is
		/// never null, and an empty list writes nothing.
		/// </summary>
		private readonly List<GuildBuildItem> _buildItems = new List<GuildBuildItem>();
		[ProtoMember(1, DataFormat = DataFormat.Default, Name="buildItems")]
		public List<GuildBuildItem> buildItems
		{
			get { return _buildItems; }
		}
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
