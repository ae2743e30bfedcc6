/*
 * Answers with an optional morality item, an optional master item, a list of apprentice items and
 * the integer type. The type is echoed in tag 4, so a reader can tell which panel variant the data
 * belongs to. Both nested items may decode as null, and the list is empty rather than null when
 * none arrive.
 */
using System;
using System.Collections.Generic;
namespace ProtoMaster
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2941_MasterApprenticePanelRespMessage")]
	public class C2941_MasterApprenticePanelRespMessage : global::ProtoBuf.IExtensible
	{
		public C2941_MasterApprenticePanelRespMessage() {}

		/// <summary>
		/// Null by default and skipped when null, so a reader must handle its absence.
		/// </summary>
		private MasterMoralityItem _moralityItem;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"moralityItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public MasterMoralityItem moralityItem
		{
			get { return _moralityItem; }
			set { _moralityItem = value; }
		}
		private MasterItem _masterItem;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"masterItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public MasterItem masterItem
		{
			get { return _masterItem; }
			set { _masterItem = value; }
		}
		/// <summary>
		/// The field and contract name use the spelling appreticeItems. Tag 3 alone decides
		/// decoding, and protobuf-net appends into this pre-created list.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ApprenticeItem> _appreticeItems = new global::System.Collections.Generic.List<ApprenticeItem>();
		[global::ProtoBuf.ProtoMember(3, Name=@"appreticeItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ApprenticeItem> appreticeItems
		{
			get { return _appreticeItems; }
		}
		/// <summary>
		/// Tag 4 sits after the list in tag order, which does not matter on the wire. A type of 0
		/// is omitted and decodes as 0.
		/// </summary>
		private int _type = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
