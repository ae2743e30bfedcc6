/*
 * Describes a drop result as two protobuf-net contracts. C0307_DropGoodsRespMessage holds a role's
 * id and type, a flag, and a repeated list of DropEffectItem entries, and each entry nests its own
 * repeated RoleOutwardItem list. Each list element is read in full as its own submessage before
 * the next one starts. When the object is written, a scalar equal to its declared default is left
 * out, so a reader sees 0 for any field the sender did not set.
 */
#pragma warning disable 1591, 0612
using pb = global::ProtoBuf;
namespace ProtoMap {
	#region Messages

		/// <summary>
		/// One dropped item's display data, written as a nested message inside
		/// C0307_DropGoodsRespMessage.dropList.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DropEffectItem")]
		public class DropEffectItem : pb::IExtensible
		{
			public DropEffectItem() {}	
			
		    /// <summary>
		    /// TwosComplement writes a plain varint, so small non-negative values take one byte but
		    /// a negative value such as -1 takes ten.
		    /// </summary>
		    private int _dropType = default(int);
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"dropType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int dropType
			{
				get { return _dropType; }
				set { _dropType = value; }
			}
		  
		    private int _dropResId = default(int);
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"dropResId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int dropResId
			{
				get { return _dropResId; }
				set { _dropResId = value; }
			}
		  
		    private int _quality = default(int);
			[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int quality
			{
				get { return _quality; }
				set { _quality = value; }
			}
		  
		    private string _goodsName = string.Empty;
			[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"goodsName", DataFormat = global::ProtoBuf.DataFormat.Default)]
			[global::System.ComponentModel.DefaultValue("")]
			public string goodsName
			{
				get { return _goodsName; }
				set { _goodsName = value; }
			}
		  
		    private int _bipResId = default(int);
			[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"bipResId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int bipResId
			{
				get { return _bipResId; }
				set { _bipResId = value; }
			}
		  
			/// <summary>
			/// The list is readonly and has only a getter, so protobuf-net appends decoded entries
			/// to it. It is never null, and merging into an existing instance adds to the entries
			/// it already holds.
			/// </summary>
			private readonly global::System.Collections.Generic.List<global::ProtoCommon.RoleOutwardItem> _outwardList = new global::System.Collections.Generic.List<global::ProtoCommon.RoleOutwardItem>();
			[global::ProtoBuf.ProtoMember(6, Name=@"outwardList", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public global::System.Collections.Generic.List<global::ProtoCommon.RoleOutwardItem> outwardList
			{
				get { return _outwardList; }
			}
			/// <summary>
			/// Holds fields this contract does not declare, so they are written back out instead of
			/// being dropped. It is created only when GetExtensionObject is called with
			/// createIfMissing true.
			/// </summary>
			private pb::IExtension extensionObject;

			pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
			{ return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
	
		/// <summary>
		/// The top-level response. Its dropList entries are DropEffectItem messages written in list
		/// order.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0307_DropGoodsRespMessage")]
		public class C0307_DropGoodsRespMessage : pb::IExtensible
		{
			public C0307_DropGoodsRespMessage() {}	
			
		    private int _roleId = default(int);
			/// <summary>
			/// ZigZag maps signed values to unsigned ones before the varint, so -1 becomes 1 and 1
			/// becomes 2. This keeps negative ids short, but the sender must use the same format
			/// for tag 1.
			/// </summary>
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int roleId
			{
				get { return _roleId; }
				set { _roleId = value; }
			}
		  
		    private int _roleType = default(int);
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"roleType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int roleType
			{
				get { return _roleType; }
				set { _roleType = value; }
			}
		  
			/// <summary>
			/// Each DropEffectItem goes out as a separate length-delimited entry under tag 3, and
			/// an empty list writes nothing.
			/// </summary>
			private readonly global::System.Collections.Generic.List<global::ProtoMap.DropEffectItem> _dropList = new global::System.Collections.Generic.List<global::ProtoMap.DropEffectItem>();
			[global::ProtoBuf.ProtoMember(3, Name=@"dropList", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public global::System.Collections.Generic.List<global::ProtoMap.DropEffectItem> dropList
			{
				get { return _dropList; }
			}
		  
		    /// <summary>
		    /// A flag of 0 matches the default and is omitted, so an explicit 0 and an absent flag
		    /// read back the same.
		    /// </summary>
		    private int _flag = default(int);
			[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int flag
			{
				get { return _flag; }
				set { _flag = value; }
			}
			private pb::IExtension extensionObject;

			pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
			{ return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
	
	#endregion
	
}

#pragma warning restore 1591, 0612
