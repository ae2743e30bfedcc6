/*
 * Defines a protobuf-net message with a string under tag 1, an int under tag 2 and a nested
 * TimesItem under tag 3. Defaults and a null TimesItem are not written.
 */
namespace ProtoActivity
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0582_ActivityBuyTimesRespMessage")]
	public class C0582_ActivityBuyTimesRespMessage : global::ProtoBuf.IExtensible
	{
		public C0582_ActivityBuyTimesRespMessage() {}

		private string _info = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}

		/// <summary>
		/// A result of 0 matches the default and is left off the wire, so a missing tag 2 and an
		/// explicit 0 decode the same way.
		/// </summary>
		private int _result;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		/// <summary>
		/// This field starts null and has no DefaultValue. It is serialized only after it is
		/// assigned, and it reads back null when tag 3 is absent.
		/// </summary>
		private global::ProtoActivity.TimesItem _timesItem = default(global::ProtoActivity.TimesItem);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"timesItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoActivity.TimesItem timesItem
		{
			get { return _timesItem; }
			set { _timesItem = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
