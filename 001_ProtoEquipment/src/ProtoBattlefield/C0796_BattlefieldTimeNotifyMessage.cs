/*
 * Notice with two optional ints, battleMaxTime at tag 1 and time at tag 2, both varints.
 */
namespace ProtoBattlefield
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0796_BattlefieldTimeNotifyMessage")]
	public class C0796_BattlefieldTimeNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0796_BattlefieldTimeNotifyMessage() {}

		/// <summary>
		/// Nothing here checks that time stays within battleMaxTime; both are taken as sent, and
		/// either one reads as 0 when missing.
		/// </summary>
		private int _battleMaxTime;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"battleMaxTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int battleMaxTime
		{
			get { return _battleMaxTime; }
			set { _battleMaxTime = value; }
		}

		/// <summary>
		/// time 60 and battleMaxTime 600 encode as key 8 and bytes 0xD8 0x04, then key 16 and byte
		/// 60, five bytes in all.
		/// </summary>
		private int _time;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
