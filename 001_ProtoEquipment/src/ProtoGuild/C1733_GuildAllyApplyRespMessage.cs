/*
 * A protobuf reply with a success flag, failure text and a guildAllyName string in tags 1 to 3.
 * Each string starts empty, and because it has a matching DefaultValue, an empty value is left off
 * the wire.
 */
using System;
using ProtoBuf;

namespace ProtoGuild
{
	[ProtoContract(Name="C1733_GuildAllyApplyRespMessage")]
	[Serializable]
	public class C1733_GuildAllyApplyRespMessage : IExtensible
	{
		private bool _success;
		private string _failureInfo = "";
		private string _guildAllyName = "";
		
		[ProtoMember(1, IsRequired = false, Name="success", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(default(bool))]
		public bool success
		{
			get { return _success; }
			set { _success = value; }
		}
		
		[ProtoMember(2, IsRequired = false, Name="failureInfo", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string failureInfo
		{
			get { return _failureInfo; }
			set { _failureInfo = value; }
		}
		
		[ProtoMember(3, IsRequired = false, Name="guildAllyName", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string guildAllyName
		{
			get { return _guildAllyName; }
			set { _guildAllyName = value; }
		}
		private IExtension extensionObject;
		
		/// <summary>
		/// Gives protobuf-net the store for unknown tags met while decoding, so fields that a newer
		/// peer adds survive a round trip. The store is created only when asked for.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
