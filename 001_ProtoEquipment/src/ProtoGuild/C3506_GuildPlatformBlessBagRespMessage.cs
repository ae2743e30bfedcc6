/*
 * A protobuf reply with two strings, content in tag 1 and pic in tag 2.
 */
using System;
using ProtoBuf;

namespace ProtoGuild
{
	[ProtoContract(Name="C3506_GuildPlatformBlessBagRespMessage")]
	[Serializable]
	public class C3506_GuildPlatformBlessBagRespMessage : IExtensible
	{
		private string _content = "";
		/// <summary>
		/// Starts as "", which equals its DefaultValue, so a reply with no pic writes only tag 1,
		/// or nothing at all when content is also empty.
		/// </summary>
		private string _pic = "";
		
		[ProtoMember(1, IsRequired = false, Name="content", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string content
		{
			get { return _content; }
			set { _content = value; }
		}
		
		[ProtoMember(2, IsRequired = false, Name="pic", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string pic
		{
			get { return _pic; }
			set { _pic = value; }
		}
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
