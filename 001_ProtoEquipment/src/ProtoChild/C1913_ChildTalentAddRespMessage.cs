/*
 * Protobuf-net reply contract with a failInfo string, an id string, a nested newAttributeData
 * message and a success flag on tags 1 to 4. Every member has a DefaultValue, so an untouched
 * instance writes nothing, and fields this class does not declare go to the extension object.
 */
namespace ProtoChild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1913_ChildTalentAddRespMessage")]
	public class C1913_ChildTalentAddRespMessage : global::ProtoBuf.IExtensible
	{
		public C1913_ChildTalentAddRespMessage() {}

		private string _failInfo = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"failInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string failInfo
		{
			get { return _failInfo; }
			set { _failInfo = value; }
		}

		private string _id = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string id
		{
			get { return _id; }
			set { _id = value; }
		}

		/// <summary>
		/// Starts null, and DefaultValue(null) matches that, so tag 3 is omitted until a
		/// ChildAttributeDataItem is assigned. Readers must check for null before using it.
		/// </summary>
		private global::ProtoChild.ChildAttributeDataItem _newAttributeData = null;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"newAttributeData", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::ProtoChild.ChildAttributeDataItem newAttributeData
		{
			get { return _newAttributeData; }
			set { _newAttributeData = value; }
		}

		/// <summary>
		/// False is never written, so a missing tag 4 reads back as false.
		/// </summary>
		private bool _success;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"success", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool success
		{
			get { return _success; }
			set { _success = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
