/*
 * Describes one role's row in the result, with roleName and roleLevel as strings at tags 1 and 2,
 * and score and career as ints at tags 3 and 4. Every field is optional and defaults to "" or 0.
 */
using System;
using System.Collections.Generic;
namespace ProtoMeleeFour
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MeleeFourResultRoleItem")]
	public class MeleeFourResultRoleItem : global::ProtoBuf.IExtensible
	{
		public MeleeFourResultRoleItem() {}

		private string _roleName = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string roleName
		{
			get { return _roleName; }
			set { _roleName = value; }
		}
		/// <summary>
		/// roleLevel travels as text, not as an int, so a level of 12 goes on the wire as the two
		/// characters "12". Any reader that needs a number must parse it.
		/// </summary>
		private string _roleLevel = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"roleLevel", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string roleLevel
		{
			get { return _roleLevel; }
			set { _roleLevel = value; }
		}
		private int _score = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int score
		{
			get { return _score; }
			set { _score = value; }
		}
		private int _career = default(int);
		/// <summary>
		/// career is a plain int like score; a value of 0 is not written and reads back as 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"career", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int career
		{
			get { return _career; }
			set { _career = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
