/*
 * A protobuf message that carries a single int funds under tag 1.
 */
using System;
using ProtoBuf;

namespace ProtoGuild
{
	[ProtoContract(Name="C1767_GuildFundsNotifyMessage")]
	[Serializable]
	public class C1767_GuildFundsNotifyMessage : IExtensible
	{
		private int _funds;
		
		/// <summary>
		/// Written as a plain varint. A value of 0 is omitted, and a negative value takes ten
		/// bytes.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name="funds", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int funds
		{
			get { return _funds; }
			set { _funds = value; }
		}
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
