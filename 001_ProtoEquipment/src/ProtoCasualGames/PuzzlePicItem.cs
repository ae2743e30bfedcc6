/*
 * Picture-puzzle data: col and row counts, an indexes list of ints, a name string and an int
 * resId, under tags 1 to 5. It is the puzzlePicItem payload of CasualGamesDetailItem.
 */
namespace ProtoCasualGames
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PuzzlePicItem")]
	public class PuzzlePicItem : global::ProtoBuf.IExtensible
	{
		public PuzzlePicItem() {}

		private int _col;
		/// <summary>
		/// col at tag 1 and row at tag 5 are separate fields. A grid of col 3 by row 3 writes both,
		/// while a 0 in either is dropped and read back as 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"col", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int col
		{
			get { return _col; }
			set { _col = value; }
		}

		private readonly global::System.Collections.Generic.List<int> _indexes = new global::System.Collections.Generic.List<int>();
		/// <summary>
		/// Repeated ints without IsPacked, written one tag per entry, so indexes [0, 2, 1] take six
		/// bytes. A 0 inside the list is still written, because the default-skip rule applies only
		/// to single fields and not to list entries.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, Name=@"indexes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> indexes
		{
			get { return _indexes; }
		}

		private string _name = string.Empty;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}

		private int _resId;
		/// <summary>
		/// An int resId, skipped when 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"resId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int resId
		{
			get { return _resId; }
			set { _resId = value; }
		}

		private int _row;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"row", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int row
		{
			get { return _row; }
			set { _row = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
