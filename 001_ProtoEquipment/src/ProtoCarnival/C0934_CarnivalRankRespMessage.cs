/*
 * Rank response whose command number, 934, is listed in the ProtoCarnival enum. It holds a
 * repeated list of CarnivalRoleRankItem plus myRank and three name strings. List entries are
 * written one after another under tag 1, each as a length-prefixed nested message, and decoding
 * rebuilds them in wire order.
 */
namespace ProtoCarnival
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0934_CarnivalRankRespMessage")]
	public class C0934_CarnivalRankRespMessage : global::ProtoBuf.IExtensible
	{
		public C0934_CarnivalRankRespMessage() {}

		/// <summary>
		/// The list is readonly and has no setter, so protobuf-net adds decoded entries to this
		/// same instance. Decoding into an object that already holds entries appends rather than
		/// replaces. An empty list writes nothing.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoCarnival.CarnivalRoleRankItem> _items = new global::System.Collections.Generic.List<global::ProtoCarnival.CarnivalRoleRankItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoCarnival.CarnivalRoleRankItem> items
		{
			get { return _items; }
		}

		private int _myRank;
		/// <summary>
		/// A myRank of 0 looks the same on the wire as a missing one, because 0 is the default and
		/// is skipped.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"myRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int myRank
		{
			get { return _myRank; }
			set { _myRank = value; }
		}

		private string _name1 = string.Empty;
		/// <summary>
		/// name1, name2 and name3 are independent tags 3 to 5. Any of them left empty is not
		/// written and reads back as "".
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"name1", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name1
		{
			get { return _name1; }
			set { _name1 = value; }
		}

		private string _name2 = string.Empty;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"name2", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name2
		{
			get { return _name2; }
			set { _name2 = value; }
		}

		private string _name3 = string.Empty;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"name3", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name3
		{
			get { return _name3; }
			set { _name3 = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
