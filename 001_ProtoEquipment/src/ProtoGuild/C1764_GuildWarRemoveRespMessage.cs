/*
 * A protobuf reply with a success flag in tag 1 and failure text in tag 2.
 */
using System;
using ProtoBuf;

namespace ProtoGuild
{
	[ProtoContract(Name="C1764_GuildWarRemoveRespMessage")]
	[Serializable]
	public class C1764_GuildWarRemoveRespMessage : IExtensible
	{
		private bool _success;
		/// <summary>
		/// Starts as "", so a decoded reply that has no tag 2 still gives an empty string, not
		/// null. Because "" is also the DefaultValue, an empty text is not sent.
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
