/*
 * Returns a lottery's rule text as a single optional string field.
 */
namespace ProtoLottery
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0937_LotteryRuleRespMessage")]
	public class C0937_LotteryRuleRespMessage : global::ProtoBuf.IExtensible
	{
		public C0937_LotteryRuleRespMessage() {}

		/// <summary>
		/// Starts empty and is not written while empty, so a missing text decodes to an empty
		/// string rather than null.
		/// </summary>
		private string _ruleDesc = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ruleDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string ruleDesc
		{
			get { return _ruleDesc; }
			set { _ruleDesc = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
