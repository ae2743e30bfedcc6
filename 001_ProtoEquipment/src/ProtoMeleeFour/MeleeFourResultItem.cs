/*
 * Describes one team in the result: teamId and score as ints at tags 1 and 2, plus a repeated list
 * of MeleeFourResultRoleItem rows at tag 3. It sits inside the result message's list, and its own
 * rows nest one level further down.
 */
using System;
using System.Collections.Generic;
namespace ProtoMeleeFour
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MeleeFourResultItem")]
	public class MeleeFourResultItem : global::ProtoBuf.IExtensible
	{
		public MeleeFourResultItem() {}

		private int _teamId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"teamId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int teamId
		{
			get { return _teamId; }
			set { _teamId = value; }
		}
		private int _score = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int score
		{
			get { return _score; }
			set { _score = value; }
		}
		/// <summary>
		/// Rows are added to this fixed list on decode. A team with no rows writes only its ints,
		/// and a team with both ints at 0 and no rows writes an empty body.
		/// </summary>
		private readonly global::System.Collections.Generic.List<MeleeFourResultRoleItem> _items = new global::System.Collections.Generic.List<MeleeFourResultRoleItem>();
		[global::ProtoBuf.ProtoMember(3, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<MeleeFourResultRoleItem> items
		{
			get { return _items; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
