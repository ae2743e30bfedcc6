/*
 * Holds the protobuf-net payload of command 1027: a list of int selectIndex values, an int
 * tanBaoLucky, an int tanBaoTime, a text info and an int status, under tags 1 to 5. Every scalar
 * defaults to 0 or an empty string and is skipped on the wire at that value.
 */
using System;
using System.Collections.Generic;
namespace ProtoTanBao
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1027_TanBaoPrepareRespMessage")]
	public class C1027_TanBaoPrepareRespMessage : global::ProtoBuf.IExtensible
	{
		public C1027_TanBaoPrepareRespMessage() {}

		private readonly global::System.Collections.Generic.List<int> _selectIndex = new global::System.Collections.Generic.List<int>();
		/// <summary>
		/// The repeated ints are not packed, so each value goes out with its own tag-1 key. Three
		/// indices such as 2, 5 and 7 take three key bytes plus three value bytes, six in all.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name=@"selectIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> selectIndex
		{
			get { return _selectIndex; }
		}
		private int _tanBaoLucky = default(int);
		/// <summary>
		/// An int here, where C1026_TanBaoDetailRespMessage carries tanBaoLucky as a float under
		/// tag 3.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"tanBaoLucky", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int tanBaoLucky
		{
			get { return _tanBaoLucky; }
			set { _tanBaoLucky = value; }
		}
		private int _tanBaoTime;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"tanBaoTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int tanBaoTime
		{
			get { return _tanBaoTime; }
			set { _tanBaoTime = value; }
		}
		private string _info = "";
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}
		private int _status = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int status
		{
			get { return _status; }
			set { _status = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
