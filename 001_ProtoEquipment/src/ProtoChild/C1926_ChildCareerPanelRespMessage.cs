/*
 * Response body returning a ProtoChild.ChildCareerItem together with the id it answers, serialized
 * by protobuf-net with careerItem under tag 1 and id under tag 2.
 */
namespace ProtoChild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1926_ChildCareerPanelRespMessage")]
	public class C1926_ChildCareerPanelRespMessage : global::ProtoBuf.IExtensible
	{
		public C1926_ChildCareerPanelRespMessage() {}

		private global::ProtoChild.ChildCareerItem _careerItem = default(global::ProtoChild.ChildCareerItem);
		/// <summary>
		/// careerItem starts null and has no DefaultValue; protobuf-net omits it while it is null
		/// and otherwise writes it as a nested length-delimited message.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"careerItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoChild.ChildCareerItem careerItem
		{
			get { return _careerItem; }
			set { _careerItem = value; }
		}

		private string _id = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string id
		{
			get { return _id; }
			set { _id = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
