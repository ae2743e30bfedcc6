/*
 * Request for one page of the wanted list, giving only a pageIndex as varint field 1.
 */
namespace ProtoEnemy
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1223_EnemyWantedPanelReqMessage")]
	public class C1223_EnemyWantedPanelReqMessage : global::ProtoBuf.IExtensible
	{
		public C1223_EnemyWantedPanelReqMessage() {}

		/// <summary>
		/// A request with pageIndex 0 serializes to no bytes, while pageIndex 2 writes 0x08 0x02.
		/// </summary>
		private int _pageIndex;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"pageIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int pageIndex
		{
			get { return _pageIndex; }
			set { _pageIndex = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
