/*
 * Defines an artifact contract: an id, a name, a bool, a repeated PosItem list from ProtoPractice,
 * and three nested messages (ShapeItem, ArtifactStarItem, ArtifactUpgradeItem), tagged 1 to 7. The
 * nested ones are class references that start null and are read as length-delimited sub-messages.
 * The list starts empty and only grows during deserialization.
 */
namespace ProtoArtifact
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArtifactItem")]
	public class ArtifactItem : global::ProtoBuf.IExtensible
	{
		public ArtifactItem() {}

		private int _artifactId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"artifactId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int artifactId
		{
			get { return _artifactId; }
			set { _artifactId = value; }
		}

		private string _artifactName = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"artifactName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string artifactName
		{
			get { return _artifactName; }
			set { _artifactName = value; }
		}

		/// <summary>
		/// False is the default and is not written, so a reader sees false both for an explicit
		/// false and for a missing tag 3.
		/// </summary>
		private bool _finish;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"finish", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool finish
		{
			get { return _finish; }
			set { _finish = value; }
		}

		/// <summary>
		/// Readonly with no setter. Decoding into a reused instance appends positions to those
		/// already present.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoPractice.PosItem> _posItem = new global::System.Collections.Generic.List<global::ProtoPractice.PosItem>();
		[global::ProtoBuf.ProtoMember(4, Name=@"posItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoPractice.PosItem> posItem
		{
			get { return _posItem; }
		}

		private global::ProtoCommon.ShapeItem _shapeItem = default(global::ProtoCommon.ShapeItem);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"shapeItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoCommon.ShapeItem shapeItem
		{
			get { return _shapeItem; }
			set { _shapeItem = value; }
		}

		/// <summary>
		/// The nested message's own fields are encoded inside tag 6. Changing ArtifactStarItem's
		/// tags changes what this field can read.
		/// </summary>
		private global::ProtoArtifact.ArtifactStarItem _starItem = default(global::ProtoArtifact.ArtifactStarItem);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"starItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoArtifact.ArtifactStarItem starItem
		{
			get { return _starItem; }
			set { _starItem = value; }
		}

		/// <summary>
		/// Null unless set or received, so callers must check it before reading its members.
		/// </summary>
		private global::ProtoArtifact.ArtifactUpgradeItem _upgradeItem = default(global::ProtoArtifact.ArtifactUpgradeItem);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"upgradeItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoArtifact.ArtifactUpgradeItem upgradeItem
		{
			get { return _upgradeItem; }
			set { _upgradeItem = value; }
		}

		/// <summary>
		/// Keeps undeclared fields so re-serializing a decoded artifact keeps them.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
