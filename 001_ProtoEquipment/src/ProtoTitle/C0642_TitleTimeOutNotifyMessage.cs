/*
 * Holds a two-field protobuf-net message: an index id under tag 1 and a title id under tag 2. Both
 * are plain ints that the serializer reads and writes through the properties, with no check on
 * range or sign.
 */
using System;
using System.Collections.Generic;
namespace ProtoTitle
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0642_TitleTimeOutNotifyMessage")]
	public class C0642_TitleTimeOutNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0642_TitleTimeOutNotifyMessage() {}

		private int _titleIndexId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"titleIndexId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int titleIndexId
		{
			get { return _titleIndexId; }
			set { _titleIndexId = value; }
		}
		private int _titleId = default(int);
		/// <summary>
		/// Tags, not property names, identify fields on the wire, so renumbering 1 or 2 breaks
		/// exchange with any peer still using the old numbers.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"titleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int titleId
		{
			get { return _titleId; }
			set { _titleId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
