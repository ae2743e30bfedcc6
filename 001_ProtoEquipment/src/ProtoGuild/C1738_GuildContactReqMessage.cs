using System;
using ProtoBuf;

namespace ProtoGuild
{
	[ProtoContract(Name="C1738_GuildContactReqMessage")]
	[Serializable]
	public class C1738_GuildContactReqMessage : IExtensible
	{
		private string _guildId = "";
		
		/// <summary>
		/// An empty guildId equals the default, so it is not sent and reads back as empty, not
		/// null.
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
