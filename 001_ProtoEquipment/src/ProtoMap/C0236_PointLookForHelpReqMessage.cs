#pragma warning disable 1591, 0612
using pb = global::ProtoBuf;
namespace ProtoMap {
	#region Messages

		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0236_PointLookForHelpReqMessage")]
		public class C0236_PointLookForHelpReqMessage : pb::IExtensible
		{
			public C0236_PointLookForHelpReqMessage() {}	
			
		    /// <summary>
		    /// Stays null until it is set, and a null target is left out of the output.
		    /// </summary>
		    private global::ProtoCommon.PointItem _target = default(global::ProtoCommon.PointItem);
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"target", DataFormat = global::ProtoBuf.DataFormat.Default)]
			[global::System.ComponentModel.DefaultValue(null)]
			public global::ProtoCommon.PointItem target
			{
				get { return _target; }
				set { _target = value; }
			}
			private pb::IExtension extensionObject;

			pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
			{ return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
	
	#endregion
	
}

#pragma warning restore 1591, 0612
