/*
 * Page of the wanted list, carrying assist counters, the page number, EnemyWantedItem entries and
 * a next flag as fields 1 to 5. currentPage shares the C1223 prefix with the request's pageIndex.
 * They are separate fields, however, and nothing here ties their values together.
 */
namespace ProtoEnemy
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1223_EnemyWantedPanelRespMessage")]
	public class C1223_EnemyWantedPanelRespMessage : global::ProtoBuf.IExtensible
	{
		public C1223_EnemyWantedPanelRespMessage() {}

		private int _currentAssistTimes;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"currentAssistTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int currentAssistTimes
		{
			get { return _currentAssistTimes; }
			set { _currentAssistTimes = value; }
		}

		private int _currentPage;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"currentPage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int currentPage
		{
			get { return _currentPage; }
			set { _currentPage = value; }
		}

		/// <summary>
		/// Entries keep wire order. An empty page writes no field-3 entries and reads back as an
		/// empty list, never null.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoEnemy.EnemyWantedItem> _enemies = new global::System.Collections.Generic.List<global::ProtoEnemy.EnemyWantedItem>();
		[global::ProtoBuf.ProtoMember(3, Name=@"enemies", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoEnemy.EnemyWantedItem> enemies
		{
			get { return _enemies; }
		}

		/// <summary>
		/// maxAssistTimes and currentAssistTimes are independent ints, and each is left out when 0.
		/// </summary>
		private int _maxAssistTimes;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"maxAssistTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int maxAssistTimes
		{
			get { return _maxAssistTimes; }
			set { _maxAssistTimes = value; }
		}

		/// <summary>
		/// Only true is written, so a false next cannot be told apart from an absent one; both read
		/// back as false.
		/// </summary>
		private bool _next;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"next", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool next
		{
			get { return _next; }
			set { _next = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
