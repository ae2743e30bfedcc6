/*
 * Describes one world map entry as a protobuf message: an id, a minimum join level and a name
 * carried as strings, and a maximum join level carried as an int.
 */
using System;
using System.Collections.Generic;
namespace ProtoMap
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WorldMapInfoItem")]
	public class WorldMapInfoItem : global::ProtoBuf.IExtensible
	{
		public WorldMapInfoItem() {}

		/// <summary>
		/// mapId is text, so "1001" is sent as four UTF-8 bytes plus a length byte, and "01" and
		/// "1" stay distinct values.
		/// </summary>
		private string _mapId = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"mapId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string mapId
		{
			get { return _mapId; }
			set { _mapId = value; }
		}
		/// <summary>
		/// joinMinLevel is a length-delimited string on the wire, not a varint, so comparing it
		/// with joinMaxLevel requires parsing the text first.
		/// </summary>
		private string _joinMinLevel = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"joinMinLevel", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string joinMinLevel
		{
			get { return _joinMinLevel; }
			set { _joinMinLevel = value; }
		}
		private int _joinMaxLevel = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"joinMaxLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int joinMaxLevel
		{
			get { return _joinMaxLevel; }
			set { _joinMaxLevel = value; }
		}
		private string _mapName = "";
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"mapName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string mapName
		{
			get { return _mapName; }
			set { _mapName = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
