/*
 * Describes one element of reachTitleItems in C2852_ReachDayRespMessage as a protobuf-net
 * sub-message: id, level and iconId integers, a title string, and two flags, open and hint.
 */
using System;
namespace ProtoMarket
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReachTitleItem")]
	public class ReachTitleItem : global::ProtoBuf.IExtensible
	{
		public ReachTitleItem() {}
		
		private int _id = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		private string _title = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string title
		{
			get { return _title; }
			set { _title = value; }
		}
  
		private bool _open = default(bool);
		/// <summary>
		/// Booleans with DataFormat.Default are written as a one-byte varint. false equals the
		/// default and is skipped, so a reader sees false both when the sender set false and when
		/// tag 3 was absent.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"open", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool open
		{
			get { return _open; }
			set { _open = value; }
		}

  
		private bool _hint = default(bool);
		/// <summary>
		/// hint at tag 4 reads back false unless the sender wrote true.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"hint", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool hint
		{
			get { return _hint; }
			set { _hint = value; }
		}

  
		/// <summary>
		/// level and iconId are plain varints, so a level of 50 costs one byte, and 0 is not sent.
		/// </summary>
		private int _level = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}

		private int _iconId = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"iconId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iconId
		{
			get { return _iconId; }
			set { _iconId = value; }
		}
		/// <summary>
		/// Unknown tags in each title entry are kept here for re-serialization.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}
