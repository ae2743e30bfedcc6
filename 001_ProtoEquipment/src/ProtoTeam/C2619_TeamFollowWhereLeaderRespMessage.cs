/*
 * Response carrying mapId as a length-prefixed string under tag 1 and leaderId as a varint int
 * under tag 2. Each field is omitted when it holds "" or 0.
 */
using System;
using System.Collections.Generic;
namespace ProtoTeam
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2619_TeamFollowWhereLeaderRespMessage")]
	public class C2619_TeamFollowWhereLeaderRespMessage : global::ProtoBuf.IExtensible
	{
		public C2619_TeamFollowWhereLeaderRespMessage() {}

		/// <summary>
		/// Typed as string, so a map id goes over the wire as its UTF-8 text. For example, "12"
		/// costs 0x0A 0x02 followed by two bytes.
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
		/// A leaderId of 0 is not written, and a reader then sees 0 as well.
		/// </summary>
		private int _leaderId = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"leaderId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int leaderId
		{
			get { return _leaderId; }
			set { _leaderId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
