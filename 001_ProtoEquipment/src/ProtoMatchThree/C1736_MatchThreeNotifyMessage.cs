/*
 * A notification carrying a monster id, a times count and a score on tags 2 to 4. Unlike the
 * integer score in C1793_MatchThreeChangeScoreNotifyMessage, the score here is a string.
 */
using System;
using System.Collections.Generic;
namespace ProtoMatchThree
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1736_MatchThreeNotifyMessage")]
	public class C1736_MatchThreeNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C1736_MatchThreeNotifyMessage() {}

		/// <summary>
		/// Field numbering starts at 2. A tag 1 in an incoming payload maps to no property and is
		/// kept in the extension storage instead.
		/// </summary>
		private int _monsterId = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"monsterId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int monsterId
		{
			get { return _monsterId; }
			set { _monsterId = value; }
		}
		private int _times = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int times
		{
			get { return _times; }
			set { _times = value; }
		}
		/// <summary>
		/// A length-prefixed UTF-8 string defaulting to "". Callers that need a number must parse
		/// it themselves, and an absent tag yields "", not "0".
		/// </summary>
		private string _score = "";
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string score
		{
			get { return _score; }
			set { _score = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
