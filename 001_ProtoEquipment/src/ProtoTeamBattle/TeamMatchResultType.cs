using System;
using System.Collections.Generic;
namespace ProtoTeamBattle
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TeamMatchResultType")]
	public class TeamMatchResultType : global::ProtoBuf.IExtensible
	{
		public TeamMatchResultType() {}

		private int _Ok = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Ok", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int Ok
		{
			get { return _Ok; }
			set { _Ok = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
