/*
 * Pairs an integer indexId (field 1) with a text indexName (field 2), both optional.
 */
namespace ProtoActivity
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InvadeItem")]
	public class InvadeItem : global::ProtoBuf.IExtensible
	{
		public InvadeItem() {}

		/// <summary>
		/// indexId 0 and indexName "" are both defaults and are skipped on write, so an item with
		/// both unset encodes to zero bytes and decodes back to the same two defaults.
		/// </summary>
		private int _indexId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"indexId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int indexId
		{
			get { return _indexId; }
			set { _indexId = value; }
		}

		private string _indexName = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"indexName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string indexName
		{
			get { return _indexName; }
			set { _indexName = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
