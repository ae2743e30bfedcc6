/*
 * Carries the ints animationId and eventPoint at tags 1 and 2, encoded as varints and left out
 * when zero.
 */
namespace ProtoCommon
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0660_AnimationNotifyMessage")]
	public class C0660_AnimationNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0660_AnimationNotifyMessage() {}

		private int _animationId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"animationId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int animationId
		{
			get { return _animationId; }
			set { _animationId = value; }
		}

		/// <summary>
		/// An eventPoint of 300 takes three bytes: the tag byte 0x10, then the varint bytes 0xAC
		/// 0x02.
		/// </summary>
		private int _eventPoint;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"eventPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int eventPoint
		{
			get { return _eventPoint; }
			set { _eventPoint = value; }
		}

		/// <summary>
		/// Unknown tags are held here and written back on re-encoding.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
