/*
 * Describes one condition on an elixir as a protobuf-net contract: a text condition, whether it is
 * met, its current and maximum progress, and a target id. The class only stores these values and
 * enforces no relation among them.
 */
namespace ProtoShapeShifting
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ElixirCondItem")]
	public class ElixirCondItem : global::ProtoBuf.IExtensible
	{
		public ElixirCondItem() {}

		private string _cond = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cond", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string cond
		{
			get { return _cond; }
			set { _cond = value; }
		}

		private bool _meetCond = default(bool);
		/// <summary>
		/// A false meetCond equals the default and is omitted. True is written as varint 1.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"meetCond", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool meetCond
		{
			get { return _meetCond; }
			set { _meetCond = value; }
		}

		private int _progressCur = default(int);
		/// <summary>
		/// Nothing keeps progressCur within 0 to progressMax, and progressMax reads as 0 when
		/// absent. A reader computing a fraction therefore has to handle a zero maximum, for
		/// example progressCur 3 with progressMax 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"progressCur", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int progressCur
		{
			get { return _progressCur; }
			set { _progressCur = value; }
		}

		private int _progressMax = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"progressMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int progressMax
		{
			get { return _progressMax; }
			set { _progressMax = value; }
		}

		private int _targetGoId = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"targetGoId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int targetGoId
		{
			get { return _targetGoId; }
			set { _targetGoId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
