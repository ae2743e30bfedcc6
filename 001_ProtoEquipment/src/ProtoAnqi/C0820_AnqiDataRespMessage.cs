/*
 * Response carrying two opening levels, a shop id and the list of AnqiDataItem entries. Each
 * AnqiDataItem holds its own accessories, cast data and upgrade data.
 */
namespace ProtoAnqi
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0820_AnqiDataRespMessage")]
	public class C0820_AnqiDataRespMessage : global::ProtoBuf.IExtensible
	{
		public C0820_AnqiDataRespMessage() {}

		/// <summary>
		/// accOpenLevel at field 1 and castOpenLevel at field 3 are plain ints that this class
		/// compares with nothing, so any level check is up to the reader.
		/// </summary>
		private int _accOpenLevel;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"accOpenLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int accOpenLevel
		{
			get { return _accOpenLevel; }
			set { _accOpenLevel = value; }
		}

		/// <summary>
		/// Holds every AnqiDataItem from the message in wire order; the list reference is
		/// read-only, so merging a second response into the same instance appends its entries after
		/// the first ones.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoAnqi.AnqiDataItem> _anqiDataItems = new global::System.Collections.Generic.List<global::ProtoAnqi.AnqiDataItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"anqiDataItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoAnqi.AnqiDataItem> anqiDataItems
		{
			get { return _anqiDataItems; }
		}

		private int _castOpenLevel;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"castOpenLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int castOpenLevel
		{
			get { return _castOpenLevel; }
			set { _castOpenLevel = value; }
		}

		private int _shopId;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"shopId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int shopId
		{
			get { return _shopId; }
			set { _shopId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
