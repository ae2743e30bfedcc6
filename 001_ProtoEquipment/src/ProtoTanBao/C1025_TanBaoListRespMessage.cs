/*
 * Holds the protobuf-net payload of command 1025 in the ProtoTanBao enum: a function name, a
 * selected id, a list of TanBaoListItem entries and an int lastTime, under tags 1 to 4. Each list
 * entry is written as its own nested message.
 */
using System;
using System.Collections.Generic;
namespace ProtoTanBao
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1025_TanBaoListRespMessage")]
	public class C1025_TanBaoListRespMessage : global::ProtoBuf.IExtensible
	{
		public C1025_TanBaoListRespMessage() {}

		private string _funcName = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"funcName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string funcName
		{
			get { return _funcName; }
			set { _funcName = value; }
		}
		private int _selectId = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"selectId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int selectId
		{
			get { return _selectId; }
			set { _selectId = value; }
		}
		/// <summary>
		/// Created with the object and exposed without a setter. protobuf-net appends decoded
		/// entries to it, so reusing an instance for a second decode mixes old and new entries.
		/// </summary>
		private readonly global::System.Collections.Generic.List<TanBaoListItem> _list = new global::System.Collections.Generic.List<TanBaoListItem>();
		[global::ProtoBuf.ProtoMember(3, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<TanBaoListItem> list
		{
			get { return _list; }
		}
		private int _lastTime = default(int);
		/// <summary>
		/// A varint-encoded int whose unit this class does not fix; 0 is not written.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"lastTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int lastTime
		{
			get { return _lastTime; }
			set { _lastTime = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
