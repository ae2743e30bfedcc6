/*
 * A protobuf request that carries only a guildId string under tag 1.
 */
using System;
using ProtoBuf;

namespace ProtoGuild
{
	[ProtoContract(Name="C1763_GuildWarApplyReqMessage")]
	[Serializable]
	public class C1763_GuildWarApplyReqMessage : IExtensible
	{
		private string _guildId = "";
		
		/// <summary>
		/// An empty guildId equals its DefaultValue and is not written, so such a request goes out
		/// as zero bytes.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name="guildId", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string guildId
		{
			get { return _guildId; }
			set { _guildId = value; }
		}
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
