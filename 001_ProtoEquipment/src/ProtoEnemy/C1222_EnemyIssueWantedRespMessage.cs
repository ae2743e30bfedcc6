/*
 * Reply to an issue request, carrying the current issue count, an info string and a status as
 * fields 1 to 3. currentIssueTimes has the same name and type as in C1220_EnemyPanelRespMessage,
 * but its tag differs: 1 here and 2 there.
 */
namespace ProtoEnemy
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1222_EnemyIssueWantedRespMessage")]
	public class C1222_EnemyIssueWantedRespMessage : global::ProtoBuf.IExtensible
	{
		public C1222_EnemyIssueWantedRespMessage() {}

		/// <summary>
		/// Tag 1 is a varint, so a count of 2 writes 0x08 0x02, and zero is left out.
		/// </summary>
		private int _currentIssueTimes;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"currentIssueTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int currentIssueTimes
		{
			get { return _currentIssueTimes; }
			set { _currentIssueTimes = value; }
		}

		private string _info = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}

		/// <summary>
		/// Status is tag 3 here but tag 2 in C1221_EnemyHuntRespMessage, so code reading status
		/// must use the class that matches the message.
		/// </summary>
		private int _status;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int status
		{
			get { return _status; }
			set { _status = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
