/*
 * A protobuf reply with a success flag, failure text and a UnionName string in tags 1 to 3. Any
 * field still at its default (false or "") is omitted from the encoded bytes.
 */
using System;
using ProtoBuf;

namespace ProtoGuild
{
	[ProtoContract(Name="C1769_GuildRenameSucceedRespMessage")]
	[Serializable]
	public class C1769_GuildRenameSucceedRespMessage : IExtensible
	{
		private bool _success;
		private string _failureInfo = "";
		/// <summary>
		/// Shares the name UnionName with the rename messages but is tag 3 here and tag 1 there, so
		/// each class decodes only its own layout.
		/// </summary>
		private string _UnionName = "";
		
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
		
		[ProtoMember(3, IsRequired = false, Name="UnionName", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string UnionName
		{
			get { return _UnionName; }
			set { _UnionName = value; }
		}
		private IExtension extensionObject;
		
		/// <summary>
		/// Keeps unknown tags met while decoding, so they are written back out when the message is
		/// serialized again.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
