/*
 * A protobuf reply with a success flag in tag 1 and failure text in tag 2. protobuf-net writes
 * each value under its tag number, so both tags must match the peer's schema.
 */
using System;
using ProtoBuf;

namespace ProtoGuild
{
	[ProtoContract(Name="C1732_GuildDisallyRespMessage")]
	[Serializable]
	public class C1732_GuildDisallyRespMessage : IExtensible
	{
		private bool _success;
		/// <summary>
		/// Starts as an empty string, so a reply decoded without tag 2 reads as "" rather than
		/// null.
		/// </summary>
		private string _failureInfo = "";
		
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
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
