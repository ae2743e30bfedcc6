/*
 * Notice carrying a single optional int named time at tag 1, encoded as a varint.
 */
namespace ProtoBattlefield
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0793_BattlefieldEnterNotifyMessage")]
	public class C0793_BattlefieldEnterNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0793_BattlefieldEnterNotifyMessage() {}

		/// <summary>
		/// Nothing here fixes what time counts; 0 is the default, so a notice with time 0 encodes
		/// to zero bytes.
		/// </summary>
		private int _time;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int time
		{
			get { return _time; }
			set { _time = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
