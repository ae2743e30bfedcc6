/*
 * An apply response holding an info string on tag 2 and two ints, type and darkType, on tags 3 and
 * 4. Unset values fall back to "" and zero. Tag 1 is not declared and would land in the extension
 * storage.
 */
using System;
using System.Collections.Generic;
namespace ProtoMatchThree
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1796_MatchThreeApplyRespMessage")]
	public class C1796_MatchThreeApplyRespMessage : global::ProtoBuf.IExtensible
	{
		public C1796_MatchThreeApplyRespMessage() {}

		/// <summary>
		/// Initialized to "" so a missing tag 2 never leaves it null. Code can still assign null,
		/// and a null value is then not written.
		/// </summary>
		private string _info = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}
		private int _type = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
		/// <summary>
		/// darkType is independent of type in this class. Both are stored as given with no range
		/// check, so any int, including a negative one, round-trips.
		/// </summary>
		private int _darkType = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"darkType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int darkType
		{
			get { return _darkType; }
			set { _darkType = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
