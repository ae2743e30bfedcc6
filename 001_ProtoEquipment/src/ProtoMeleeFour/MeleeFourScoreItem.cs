/*
 * Describes one score entry: the ints teamId, teamScore, roleId and score at tags 1 to 4, a
 * repeated int list roleIds at tag 5 and a string value at tag 6. It is the element type of the
 * score notify message's list.
 */
using System;
using System.Collections.Generic;
namespace ProtoMeleeFour
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MeleeFourScoreItem")]
	public class MeleeFourScoreItem : global::ProtoBuf.IExtensible
	{
		public MeleeFourScoreItem() {}

		private int _teamId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"teamId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int teamId
		{
			get { return _teamId; }
			set { _teamId = value; }
		}
		private int _teamScore = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"teamScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int teamScore
		{
			get { return _teamScore; }
			set { _teamScore = value; }
		}
		/// <summary>
		/// roleId is a single int that sits beside the roleIds list, and one entry can carry both.
		/// </summary>
		private int _roleId = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int roleId
		{
			get { return _roleId; }
			set { _roleId = value; }
		}
		private int _score = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int score
		{
			get { return _score; }
			set { _score = value; }
		}

		/// <summary>
		/// Without IsPacked, protobuf-net writes each id as its own tag-5 varint, so roleIds [5, 7]
		/// become two separate fields of two bytes each. Decoded ids are appended to this fixed
		/// list.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _roleIds = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(5, Name=@"roleIds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> roleIds
		{
			get { return _roleIds; }
		}
		/// <summary>
		/// Inside this property's own setter, value means the setter's incoming argument rather
		/// than the property, so the assignment stores the argument.
		/// </summary>
		private string _value = "";
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string value
		{
			get { return _value; }
			set { _value = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
