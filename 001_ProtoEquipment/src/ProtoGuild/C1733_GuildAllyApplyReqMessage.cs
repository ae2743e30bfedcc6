/*
 * A protobuf request that names a guild by id and carries an agree flag.
 */
using System;
using ProtoBuf;

namespace ProtoGuild
{
	[ProtoContract(Name="C1733_GuildAllyApplyReqMessage")]
	[Serializable]
	public class C1733_GuildAllyApplyReqMessage : IExtensible
	{
		/// <summary>
		/// The fields are declared in a different order from their tags. The wire order follows the
		/// tag numbers, 1 for guildId and 2 for agree, not this layout.
		/// </summary>
		private bool _agree;
		private string _guildId = "";
		
		[ProtoMember(1, IsRequired = false, Name="guildId", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string guildId
		{
			get { return _guildId; }
			set { _guildId = value; }
		}
		
		[ProtoMember(2, IsRequired = false, Name="agree", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(default(bool))]
		public bool agree
		{
			get { return _agree; }
			set { _agree = value; }
		}
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
