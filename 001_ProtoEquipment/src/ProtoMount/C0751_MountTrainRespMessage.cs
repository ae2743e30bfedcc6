/*
 * Response to a training action: a nested train item, up and success flags, a new count, a text
 * message and a new shape id. Each is optional on the wire and reads back as its default when
 * absent.
 */
using System;
using System.Collections.Generic;
namespace ProtoMount
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0751_MountTrainRespMessage")]
	public class C0751_MountTrainRespMessage : global::ProtoBuf.IExtensible
	{
		public C0751_MountTrainRespMessage() {}

		/// <summary>
		/// MountActiveOrTrainItem is a nested message. With no initializer it starts null, and
		/// after a read it stays null unless the sender wrote field 1.
		/// </summary>
		private MountActiveOrTrainItem _trainItem;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"trainItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public MountActiveOrTrainItem trainItem
		{
			get { return _trainItem; }
			set { _trainItem = value; }
		}
		private bool _up = default(bool);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"up", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool up
		{
			get { return _up; }
			set { _up = value; }
		}
		/// <summary>
		/// Without an initializer this still starts at zero, the same default the attribute
		/// declares, so it behaves like the other int fields.
		/// </summary>
		private int _newNum;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"newNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int newNum
		{
			get { return _newNum; }
			set { _newNum = value; }
		}
		private bool _success = default(bool);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"success", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool success
		{
			get { return _success; }
			set { _success = value; }
		}
		/// <summary>
		/// Starts as the empty string, which is also the declared default. An empty text is
		/// therefore not written, and a missing field reads back as empty rather than null.
		/// </summary>
		private string _info = "";
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}
		private int _newShapeId = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"newShapeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int newShapeId
		{
			get { return _newShapeId; }
			set { _newShapeId = value; }
		}

		/// <summary>
		/// Keeps undeclared fields from a read so that writing the same instance back includes
		/// them.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
