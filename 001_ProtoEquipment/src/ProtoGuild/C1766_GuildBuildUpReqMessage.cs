/*
 * A protobuf request that carries a single int buildId under tag 1.
 */
using System;
using ProtoBuf;

namespace ProtoGuild
{
	[ProtoContract(Name="C1766_GuildBuildUpReqMessage")]
	[Serializable]
	public class C1766_GuildBuildUpReqMessage : IExtensible
	{
		private int _buildId;
		
		/// <summary>
		/// A buildId of 0 equals the default and is not written, so the peer receives the same
		/// bytes as an empty request.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name="buildId", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int buildId
		{
			get { return _buildId; }
			set { _buildId = value; }
		}
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
