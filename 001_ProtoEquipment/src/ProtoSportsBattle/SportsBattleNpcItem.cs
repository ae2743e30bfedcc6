/*
 * Holds one string, roleId, at tag 1, and serves as the element type of the NPC notify list.
 */
using System;
using System.Collections.Generic;
namespace ProtoSportsBattle
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SportsBattleNpcItem")]
	public class SportsBattleNpcItem : global::ProtoBuf.IExtensible
	{
		public SportsBattleNpcItem() {}

		private string _roleId = "";
		/// <summary>
		/// Starts as "", so an item with no tag 1 on the wire decodes with an empty roleId rather
		/// than null.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string roleId
		{
			get { return _roleId; }
			set { _roleId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
