/*
 * Describes one entry of C1556_StrongCategoryDetailRespMessage.itemList: a name, an icon id, an
 * optional star display, an optional score display, goId and itemId, under tags 1 to 6. The two
 * display fields are nested messages that stay null when their tags are absent, so a reader has to
 * check them before use. Either, both or neither may be present, since nothing here requires one.
 */
using System;
using System.Collections.Generic;
namespace ProtoStrong
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StrongItemItem")]
	public class StrongItemItem : global::ProtoBuf.IExtensible
	{
		public StrongItemItem() {}

		private string _itemName = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"itemName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string itemName
		{
			get { return _itemName; }
			set { _itemName = value; }
		}
		private int _iconId = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iconId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iconId
		{
			get { return _iconId; }
			set { _iconId = value; }
		}
		/// <summary>
		/// Written as a length-prefixed nested message; a null value writes nothing for tag 3.
		/// </summary>
		private StarDisplayItem _starDisplay;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"starDisplay", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public StarDisplayItem starDisplay
		{
			get { return _starDisplay; }
			set { _starDisplay = value; }
		}
		/// <summary>
		/// Unlike the ints, this field has no non-null default. An empty ScoreDisplayItem sent on
		/// the wire decodes as a non-null instance holding zeros, while an absent one stays null.
		/// </summary>
		private ScoreDisplayItem _scoreDisplay;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"scoreDisplay", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ScoreDisplayItem scoreDisplay
		{
			get { return _scoreDisplay; }
			set { _scoreDisplay = value; }
		}
		private int _goId = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"goId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int goId
		{
			get { return _goId; }
			set { _goId = value; }
		}
		private int _itemId = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"itemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int itemId
		{
			get { return _itemId; }
			set { _itemId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
