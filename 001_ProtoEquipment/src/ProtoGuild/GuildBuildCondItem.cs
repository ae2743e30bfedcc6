/*
 * A protobuf entry that pairs a buildId with a level, both ints in tags 1 and 2. GuildBuildItem
 * holds a list of these entries under its condItems tag.
 */
using System;
using ProtoBuf;

namespace ProtoGuild
{
	[ProtoContract(Name="GuildBuildCondItem")]
	[Serializable]
	public class GuildBuildCondItem : IExtensible
	{
		private int _buildId;
		private int _level;
		
		[ProtoMember(1, IsRequired = false, Name="buildId", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int buildId
		{
			get { return _buildId; }
			set { _buildId = value; }
		}
		
		/// <summary>
		/// Both ints are plain varints, so a level of 0 is omitted, and a level of 5 takes one key
		/// byte plus one value byte.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name="level", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
