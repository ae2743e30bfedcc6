/*
 * Records one group point as a protobuf-net message with an integer level, a lock flag, a string
 * instance id and an integer index, tagged 1 to 4. Any field left at 0, false or empty is not
 * written and reads back as that default.
 */
using System;
using System.Collections.Generic;
namespace ProtoShapeShifting
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ShapeShitingGroupPointItem")]
	public class ShapeShitingGroupPointItem : global::ProtoBuf.IExtensible
	{
		public ShapeShitingGroupPointItem() {}

		private int _level = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}
		/// <summary>
		/// false is the default, so an unlocked point sends no tag 2 at all.
		/// </summary>
		private bool _playLock = default(bool);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"playLock", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool playLock
		{
			get { return _playLock; }
			set { _playLock = value; }
		}
		/// <summary>
		/// The instance id is text, and an empty value is indistinguishable from a missing one.
		/// </summary>
		private string _instanceId = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"instanceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string instanceId
		{
			get { return _instanceId; }
			set { _instanceId = value; }
		}
		private int _indexId = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"indexId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int indexId
		{
			get { return _indexId; }
			set { _indexId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
