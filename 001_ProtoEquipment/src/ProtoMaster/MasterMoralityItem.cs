/*
 * Carries a current morality value, a maximum and a level on tags 1 to 3. curMorality and
 * moralityLevel are varint ints, while maxMorality is a float, so the current and maximum values
 * differ in type.
 */
using System;
using System.Collections.Generic;
namespace ProtoMaster
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MasterMoralityItem")]
	public class MasterMoralityItem : global::ProtoBuf.IExtensible
	{
		public MasterMoralityItem() {}

		private int _curMorality = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"curMorality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int curMorality
		{
			get { return _curMorality; }
			set { _curMorality = value; }
		}
		/// <summary>
		/// Sent as a fixed 4-byte field, unlike curMorality, which is an int varint. Comparing the
		/// two needs a conversion. A value of 0.0f is omitted on write, and an absent tag reads
		/// back as 0.0f.
		/// </summary>
		private float _maxMorality = default(float);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"maxMorality", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float maxMorality
		{
			get { return _maxMorality; }
			set { _maxMorality = value; }
		}
		/// <summary>
		/// A plain int that is omitted when zero. This class does not check it against curMorality
		/// or maxMorality.
		/// </summary>
		private int _moralityLevel = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"moralityLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int moralityLevel
		{
			get { return _moralityLevel; }
			set { _moralityLevel = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
