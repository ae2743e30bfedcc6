/*
 * A protobuf request that carries one UnionName string under tag 1.
 */
using System;
using ProtoBuf;

namespace ProtoGuild
{
	[ProtoContract(Name="C1769_GuildRenameSucceedReqMessage")]
	[Serializable]
	public class C1769_GuildRenameSucceedReqMessage : IExtensible
	{
		private string _UnionName = "";
		
		/// <summary>
		/// An empty UnionName matches the DefaultValue and is dropped, so the request then
		/// serializes to zero bytes.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name="UnionName", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string UnionName
		{
			get { return _UnionName; }
			set { _UnionName = value; }
		}
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
