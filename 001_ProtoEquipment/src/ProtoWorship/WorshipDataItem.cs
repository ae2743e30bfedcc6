/*
 * Worship progress record, nested in C1572 at tag 3 and in C1573 at tag 1. It holds an integer
 * percent, a float progress, a guild build rate and an added-content text at tags 1 to 4.
 */
using System;
using System.Collections.Generic;
namespace ProtoWorship
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WorshipDataItem")]
	public class WorshipDataItem : global::ProtoBuf.IExtensible
	{
		public WorshipDataItem() {}

		private int _percentExp = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"percentExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int percentExp
		{
			get { return _percentExp; }
			set { _percentExp = value; }
		}
		/// <summary>
		/// A FixedSize float, written as four bytes after key 0x15 when it is non-zero, so 0.5f
		/// costs five bytes. The int fields beside it are varints.
		/// </summary>
		private float _progress = default(float);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"progress", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float progress
		{
			get { return _progress; }
			set { _progress = value; }
		}
		/// <summary>
		/// Written as a varint: a rate of 150 takes two bytes, 0x96 0x01, after key 0x18.
		/// </summary>
		private int _guildBuildRate = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"guildBuildRate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int guildBuildRate
		{
			get { return _guildBuildRate; }
			set { _guildBuildRate = value; }
		}
		/// <summary>
		/// Empty by default and omitted in that case. It is not null after construction unless a
		/// caller assigns null.
		/// </summary>
		private string _addedContent = "";
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"addedContent", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string addedContent
		{
			get { return _addedContent; }
			set { _addedContent = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
