/*
 * A protobuf reply with success, failureInfo, an int oneKeyCD and guildAllyName in tags 1 to 4.
 * Any field equal to its default (false, 0 or "") is not written, so a reply that only fails
 * carries just its text.
 */
using System;
using ProtoBuf;

namespace ProtoGuild
{
	[ProtoContract(Name="C1737_GuildAllyOneKeyRespMessage")]
	[Serializable]
	public class C1737_GuildAllyOneKeyRespMessage : IExtensible
	{
		private bool _success;
		private string _failureInfo = "";
		private int _oneKeyCD;
		private string _guildAllyName = "";
		
		[ProtoMember(1, IsRequired = false, Name="success", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool success
		{
			get { return _success; }
			set { _success = value; }
		}
		
		[ProtoMember(2, IsRequired = false, Name="failureInfo", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string failureInfo
		{
			get { return _failureInfo; }
			set { _failureInfo = value; }
		}
		
		/// <summary>
		/// TwosComplement writes oneKeyCD as a plain varint: small non-negative numbers take one or
		/// two bytes, 0 is omitted, and any negative value takes ten bytes.
		/// </summary>
		[ProtoMember(3, IsRequired = false, Name="oneKeyCD", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int oneKeyCD
		{
			get { return _oneKeyCD; }
			set { _oneKeyCD = value; }
		}
		
		[ProtoMember(4, IsRequired = false, Name="guildAllyName", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string guildAllyName
		{
			get { return _guildAllyName; }
			set { _guildAllyName = value; }
		}
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
