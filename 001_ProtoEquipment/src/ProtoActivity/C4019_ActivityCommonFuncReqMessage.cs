/*
 * Request body holding an activity id as field 1 and a bool, ext, as field 2, both optional on the
 * wire.
 */
namespace ProtoActivity
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C4019_ActivityCommonFuncReqMessage")]
	public class C4019_ActivityCommonFuncReqMessage : global::ProtoBuf.IExtensible
	{
		public C4019_ActivityCommonFuncReqMessage() {}

		private int _activityId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"activityId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int activityId
		{
			get { return _activityId; }
			set { _activityId = value; }
		}

		/// <summary>
		/// A bool is written as varint 1 only when true; false equals the DefaultValue and is
		/// omitted, so the receiver cannot tell an explicit false from an absent field.
		/// </summary>
		private bool _ext;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ext", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool ext
		{
			get { return _ext; }
			set { _ext = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
