/*
 * Describes one stage; the transit panel response holds two of these. It has a resource number, a
 * name, a list of role outward items and a stage number. Scalar members are optional and skipped
 * when they equal their defaults.
 */
using System;
using System.Collections.Generic;
namespace ProtoTransit
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TransitStageInfoItem")]
	public class TransitStageInfoItem : global::ProtoBuf.IExtensible
	{
		public TransitStageInfoItem() {}

		private int _bipResId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"bipResId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int bipResId
		{
			get { return _bipResId; }
			set { _bipResId = value; }
		}
		private string _name = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		/// <summary>
		/// Getter-only list of ProtoCommon.RoleOutwardItem entries. Decoding appends to it, and
		/// encoding writes one entry per element under tag 3. An empty list writes nothing.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ProtoCommon.RoleOutwardItem> _outwardList = new global::System.Collections.Generic.List<ProtoCommon.RoleOutwardItem>();
		[global::ProtoBuf.ProtoMember(3, Name=@"outwardList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ProtoCommon.RoleOutwardItem> outwardList
		{
			get { return _outwardList; }
		}
		/// <summary>
		/// Stage number under tag 4. The default is 0, and 0 is not written.
		/// </summary>
		private int _stage = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"stage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int stage
		{
			get { return _stage; }
			set { _stage = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
