/*
 * Describes a team as nine optional fields under tags 1 to 9: eight varint ints and one string,
 * targetName. protobuf-net skips each field that still holds 0 or "". For example, a team with
 * targetType PATH (0), targetId 3, minLevel 10 and maxLevel 0 writes only tags 2 and 3, as 0x10
 * 0x03 0x18 0x0A. Tags 1 and 2 use the same numbers and types as in C2601_TeamListReqMessage, so a
 * team's target can be copied into that request field by field.
 */
using System;
using System.Collections.Generic;
namespace ProtoTeam
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TeamBaseItem")]
	public class TeamBaseItem : global::ProtoBuf.IExtensible
	{
		public TeamBaseItem() {}

		/// <summary>
		/// TeamTargetTypeDefine.PATH is 0 and equal to the DefaultValue. A team of that type
		/// therefore never writes tag 1, and a reader that sees no tag 1 gets PATH.
		/// </summary>
		private int _targetType = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"targetType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int targetType
		{
			get { return _targetType; }
			set { _targetType = value; }
		}
		private int _targetId = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"targetId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int targetId
		{
			get { return _targetId; }
			set { _targetId = value; }
		}
		/// <summary>
		/// minLevel and maxLevel are stored independently. Nothing here checks that minLevel is at
		/// most maxLevel, so any pair round-trips exactly as set.
		/// </summary>
		private int _minLevel = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"minLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int minLevel
		{
			get { return _minLevel; }
			set { _minLevel = value; }
		}
		private int _maxLevel = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"maxLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int maxLevel
		{
			get { return _maxLevel; }
			set { _maxLevel = value; }
		}
		private int _indexId = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"indexId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int indexId
		{
			get { return _indexId; }
			set { _indexId = value; }
		}
		/// <summary>
		/// The only string field here. It starts as "" so it is non-null even when tag 6 is absent.
		/// </summary>
		private string _targetName = "";
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"targetName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string targetName
		{
			get { return _targetName; }
			set { _targetName = value; }
		}
		/// <summary>
		/// As with the levels, nothing here ties minMember to maxMember. A 0 in either one is
		/// indistinguishable from an unset value.
		/// </summary>
		private int _minMember = default(int);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"minMember", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int minMember
		{
			get { return _minMember; }
			set { _minMember = value; }
		}
		private int _maxMember = default(int);
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"maxMember", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int maxMember
		{
			get { return _maxMember; }
			set { _maxMember = value; }
		}
		private int _goId = default(int);
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"goId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int goId
		{
			get { return _goId; }
			set { _goId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
