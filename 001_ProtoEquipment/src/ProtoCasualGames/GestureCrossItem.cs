/*
 * Holds two strings, name and effectId, as the gestureCrossItem payload of CasualGamesDetailItem.
 * If both are empty, the item encodes as a zero-length nested message that still decodes to a
 * non-null object.
 */
namespace ProtoCasualGames
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GestureCrossItem")]
	public class GestureCrossItem : global::ProtoBuf.IExtensible
	{
		public GestureCrossItem() {}

		/// <summary>
		/// An empty name or effectId is skipped on write and reads back as "".
		/// </summary>
		private string _name = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}

		private string _effectId = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"effectId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string effectId
		{
			get { return _effectId; }
			set { _effectId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
