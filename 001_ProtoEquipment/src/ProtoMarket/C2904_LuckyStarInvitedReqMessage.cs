/*
 * Request sending a marketId and an accessToken string; the token is stored and serialized exactly
 * as given, with no checking or transformation in this class.
 */
using System;
using System.Collections.Generic;
namespace ProtoMarket
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2904_LuckyStarInvitedReqMessage")]
	public class C2904_LuckyStarInvitedReqMessage : global::ProtoBuf.IExtensible
	{
		public C2904_LuckyStarInvitedReqMessage() {}

		private int _marketId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"marketId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int marketId
		{
			get { return _marketId; }
			set { _marketId = value; }
		}
		/// <summary>
		/// Empty string by default, null only if a caller assigns null; an empty token is not
		/// written since it equals the DefaultValue, and a null one is skipped as well.
		/// </summary>
		private string _accessToken = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"accessToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string accessToken
		{
			get { return _accessToken; }
			set { _accessToken = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
