/*
 * Wraps a single ArtifactItem at tag 1 together with four varint ints at tags 2 to 5. Decoding
 * this message also decodes the ArtifactItem and, within it, its shape, star, upgrade and position
 * data. A change to any of those contracts therefore changes what this message carries.
 */
namespace ProtoArtifact
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0760_ArtifactDataNotifyMessage")]
	public class C0760_ArtifactDataNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0760_ArtifactDataNotifyMessage() {}

		/// <summary>
		/// Null until set or decoded. If tag 1 is missing, the other fields still arrive but
		/// artifactItem stays null.
		/// </summary>
		private global::ProtoArtifact.ArtifactItem _artifactItem = default(global::ProtoArtifact.ArtifactItem);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"artifactItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoArtifact.ArtifactItem artifactItem
		{
			get { return _artifactItem; }
			set { _artifactItem = value; }
		}

		private int _battleScore;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"battleScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int battleScore
		{
			get { return _battleScore; }
			set { _battleScore = value; }
		}

		/// <summary>
		/// The three level values are stored independently. The class does not compare
		/// selfGuildLevel with openGuildLevel or openRoleLevel, and makes no decision from them.
		/// </summary>
		private int _openGuildLevel;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"openGuildLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int openGuildLevel
		{
			get { return _openGuildLevel; }
			set { _openGuildLevel = value; }
		}

		private int _openRoleLevel;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"openRoleLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int openRoleLevel
		{
			get { return _openRoleLevel; }
			set { _openRoleLevel = value; }
		}

		private int _selfGuildLevel;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"selfGuildLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int selfGuildLevel
		{
			get { return _selfGuildLevel; }
			set { _selfGuildLevel = value; }
		}

		/// <summary>
		/// Keeps undeclared fields so a decode and re-encode of this message keeps them.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
