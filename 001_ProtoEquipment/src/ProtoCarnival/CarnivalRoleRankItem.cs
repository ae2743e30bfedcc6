/*
 * One entry of the items list in C0934_CarnivalRankRespMessage, holding index, name and
 * targetValue under tags 1 to 3. It is encoded as a nested message inside that list.
 */
namespace ProtoCarnival
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CarnivalRoleRankItem")]
	public class CarnivalRoleRankItem : global::ProtoBuf.IExtensible
	{
		public CarnivalRoleRankItem() {}

		private int _index;
		/// <summary>
		/// Ints use TwosComplement, a plain varint without zigzag: 5 takes one byte, but -1 takes
		/// ten bytes. A value of 0 is skipped.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int index
		{
			get { return _index; }
			set { _index = value; }
		}

		private string _name = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}

		private int _targetValue;
		/// <summary>
		/// A targetValue of 0 is not written, so it cannot be told apart from a missing value.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"targetValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int targetValue
		{
			get { return _targetValue; }
			set { _targetValue = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
