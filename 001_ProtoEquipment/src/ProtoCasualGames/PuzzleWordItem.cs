/*
 * Word-puzzle data with a desc string, a words string and an indexes list of ints. It is the
 * puzzleWordItem payload of CasualGamesDetailItem.
 */
namespace ProtoCasualGames
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PuzzleWordItem")]
	public class PuzzleWordItem : global::ProtoBuf.IExtensible
	{
		public PuzzleWordItem() {}

		private string _desc = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string desc
		{
			get { return _desc; }
			set { _desc = value; }
		}

		private readonly global::System.Collections.Generic.List<int> _indexes = new global::System.Collections.Generic.List<int>();
		/// <summary>
		/// Uses the same repeated-int encoding as PuzzlePicItem.indexes. Entries keep their order
		/// on the wire, and decoding appends to the readonly list.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, Name=@"indexes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> indexes
		{
			get { return _indexes; }
		}

		private string _words = string.Empty;
		/// <summary>
		/// words is a single string, written as UTF-8 with a length prefix. This class does no
		/// splitting on it, and an empty value is not written.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"words", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string words
		{
			get { return _words; }
			set { _words = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
