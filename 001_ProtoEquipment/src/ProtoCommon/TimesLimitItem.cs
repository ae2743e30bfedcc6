/*
 * Holds three int counters, currentTimes, maxTimes and scopeType, under tags 1 to 3. Each is a
 * varint that is omitted when it is zero.
 */
namespace ProtoCommon
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TimesLimitItem")]
	public class TimesLimitItem : global::ProtoBuf.IExtensible
	{
		public TimesLimitItem() {}

		private int _currentTimes;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"currentTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int currentTimes
		{
			get { return _currentTimes; }
			set { _currentTimes = value; }
		}

		private int _maxTimes;
		/// <summary>
		/// Nothing ties currentTimes to maxTimes. The setters accept any int, including values
		/// above the maximum or below zero, and each negative value costs ten bytes on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"maxTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int maxTimes
		{
			get { return _maxTimes; }
			set { _maxTimes = value; }
		}

		private int _scopeType;
		/// <summary>
		/// scopeType is a plain int, not an enum, so any value passes through unchanged.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"scopeType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int scopeType
		{
			get { return _scopeType; }
			set { _scopeType = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
