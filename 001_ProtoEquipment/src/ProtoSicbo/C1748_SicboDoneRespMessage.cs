/*
 * Response carrying a bet AttriTypeValueItem, a probTips string, a surplusTimes count, a betWin
 * flag and a betValue amount as protobuf fields 1 to 5. Its field numbers differ from
 * C1746_SicboPanelRespMessage even where the names match: surplusTimes is field 3 here and field 1
 * there, so the two messages cannot be decoded as each other. The ProtoSicbo enum gives its
 * same-named member 1748.
 */
using System;
using System.Collections.Generic;
namespace ProtoSicbo
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1748_SicboDoneRespMessage")]
	public class C1748_SicboDoneRespMessage : global::ProtoBuf.IExtensible
	{
		public C1748_SicboDoneRespMessage() {}

		private ProtoCommon.AttriTypeValueItem _betItem;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"betItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoCommon.AttriTypeValueItem betItem
		{
			get { return _betItem; }
			set { _betItem = value; }
		}
		private string _probTips = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"probTips", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string probTips
		{
			get { return _probTips; }
			set { _probTips = value; }
		}
		private int _surplusTimes = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"surplusTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int surplusTimes
		{
			get { return _surplusTimes; }
			set { _surplusTimes = value; }
		}
		private bool _betWin = default(bool);
		/// <summary>
		/// A betWin of false matches the DefaultValue and is omitted on write, so false and absent
		/// decode the same way. True is written as varint 1.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"betWin", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool betWin
		{
			get { return _betWin; }
			set { _betWin = value; }
		}
		private int _betValue = default(int);
		/// <summary>
		/// betValue is an int varint: values up to 127 fit in one byte, 300 takes two bytes, and
		/// any negative value takes ten.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"betValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int betValue
		{
			get { return _betValue; }
			set { _betValue = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
