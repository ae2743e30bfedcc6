/*
 * A protobuf reply with success, failureInfo, guildWarName and warCD in tags 1 to 4. Fields left
 * at their defaults (false, "", 0) are not written, so a bare failure reply carries only tag 2.
 */
using System;
using ProtoBuf;

namespace ProtoGuild
{
	[ProtoContract(Name="C1763_GuildWarApplyRespMessage")]
	[Serializable]
	public class C1763_GuildWarApplyRespMessage : IExtensible
	{
		private bool _success;
		private string _failureInfo = "";
		/// <summary>
		/// Declared before warCD, with tag 3 against tag 4. Reordering these fields does not change
		/// the wire, but renumbering the tags does.
		/// </summary>
		private string _guildWarName = "";
		private int _warCD;
		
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
		
		[ProtoMember(3, IsRequired = false, Name="guildWarName", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string guildWarName
		{
			get { return _guildWarName; }
			set { _guildWarName = value; }
		}
		
		/// <summary>
		/// warCD uses TwosComplement, a plain varint: 0 is omitted, 300 takes two bytes, and any
		/// negative value takes ten.
		/// </summary>
		[ProtoMember(4, IsRequired = false, Name="warCD", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int warCD
		{
			get { return _warCD; }
			set { _warCD = value; }
		}
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
