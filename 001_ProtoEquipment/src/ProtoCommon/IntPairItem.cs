/*
 * Holds two ints, key at tag 1 and value at tag 2. The class does no checking, so duplicate, zero
 * or negative keys are kept exactly as given.
 */
namespace ProtoCommon
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"IntPairItem")]
	public class IntPairItem : global::ProtoBuf.IExtensible
	{
		public IntPairItem() {}

		private int _key;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int key
		{
			get { return _key; }
			set { _key = value; }
		}

		/// <summary>
		/// The setter's value keyword is the incoming argument, so _value = value stores the new
		/// number even though the property shares that name.
		/// </summary>
		private int _value;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int value
		{
			get { return _value; }
			set { _value = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
