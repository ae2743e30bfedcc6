/*
 * Defines protobuf-net contracts for map movement and map events. C0200_WalkSynchMoveReqMessage
 * carries a scene id, X/Z position, speed, dir, finalMapY and angle.
 * C0200_WalkSynchMoveRespMessage carries similar data plus roleId and roleType.
 * C0202_NpcBornNotifyMessage wraps one NpcSpriteViewDataItem, and C0203_MapEnterNoticeReqMessage
 * has no fields. The request and response put their shared fields under different tags, so each
 * type must be decoded as itself.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
#pragma warning disable 1591
namespace ProtoMap 
{ 
	#region Messages
	[global::System.Serializable, ProtoContract(Name=@"C0200_WalkSynchMoveReqMessage")]
	public class C0200_WalkSynchMoveReqMessage : IExtensible
	{
		public C0200_WalkSynchMoveReqMessage() {}

		private string _sceneId = string.Empty;
		[ProtoMember(1, IsRequired = false, Name=@"sceneId", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string sceneId
		{
			get { return _sceneId; }
			set { _sceneId = value; }
		}

		/// <summary>
		/// FixedSize makes mapX a four-byte fixed32 value whatever its size, so 0.5 and 12345.6
		/// both take four bytes plus the tag. Exactly 0.0 equals the default, is skipped, and
		/// decodes back as 0.0.
		/// </summary>
		private float _mapX;
		[ProtoMember(2, IsRequired = false, Name=@"mapX", DataFormat = DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float mapX
		{
			get { return _mapX; }
			set { _mapX = value; }
		}

		private float _mapZ;
		[ProtoMember(3, IsRequired = false, Name=@"mapZ", DataFormat = DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float mapZ
		{
			get { return _mapZ; }
			set { _mapZ = value; }
		}

		/// <summary>
		/// speed and dir are plain varints: 0 to 127 take one byte, 128 to 16383 take two, and any
		/// negative value takes ten.
		/// </summary>
		private int _speed;
		[ProtoMember(4, IsRequired = false, Name=@"speed", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int speed
		{
			get { return _speed; }
			set { _speed = value; }
		}

		private int _dir;
		[ProtoMember(5, IsRequired = false, Name=@"dir", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int dir
		{
			get { return _dir; }
			set { _dir = value; }
		}

		/// <summary>
		/// Tag 6 here, but the response puts sceneId, a string, under tag 6 and finalMapY under tag
		/// 8. Request bytes decoded as the response type would not line up with the same-named
		/// properties.
		/// </summary>
		private float _finalMapY;
		[ProtoMember(6, IsRequired = false, Name=@"finalMapY", DataFormat = DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float finalMapY
		{
			get { return _finalMapY; }
			set { _finalMapY = value; }
		}

		private int _angle;
		[ProtoMember(7, IsRequired = false, Name=@"angle", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int angle
		{
			get { return _angle; }
			set { _angle = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, ProtoContract(Name=@"C0200_WalkSynchMoveRespMessage")]
	public class C0200_WalkSynchMoveRespMessage : IExtensible
	{
		public C0200_WalkSynchMoveRespMessage() {}

		/// <summary>
		/// Only roleId uses ZigZag, which maps 0, -1, 1, -2 to 0, 1, 2, 3 before varint encoding.
		/// So -1 takes one byte instead of the ten TwosComplement needs, and both ends must use
		/// ZigZag or the value decodes wrongly.
		/// </summary>
		private int _roleId;
		[ProtoMember(1, IsRequired = false, Name=@"roleId", DataFormat = DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int roleId
		{
			get { return _roleId; }
			set { _roleId = value; }
		}

		private float _mapX;
		[ProtoMember(2, IsRequired = false, Name=@"mapX", DataFormat = DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float mapX
		{
			get { return _mapX; }
			set { _mapX = value; }
		}

		private float _mapZ;
		[ProtoMember(3, IsRequired = false, Name=@"mapZ", DataFormat = DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float mapZ
		{
			get { return _mapZ; }
			set { _mapZ = value; }
		}

		private int _speed;
		[ProtoMember(4, IsRequired = false, Name=@"speed", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int speed
		{
			get { return _speed; }
			set { _speed = value; }
		}

		private int _dir;
		[ProtoMember(5, IsRequired = false, Name=@"dir", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int dir
		{
			get { return _dir; }
			set { _dir = value; }
		}

		private string _sceneId = string.Empty;
		[ProtoMember(6, IsRequired = false, Name=@"sceneId", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string sceneId
		{
			get { return _sceneId; }
			set { _sceneId = value; }
		}

		private int _roleType;
		[ProtoMember(7, IsRequired = false, Name=@"roleType", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int roleType
		{
			get { return _roleType; }
			set { _roleType = value; }
		}

		private float _finalMapY;
		[ProtoMember(8, IsRequired = false, Name=@"finalMapY", DataFormat = DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float finalMapY
		{
			get { return _finalMapY; }
			set { _finalMapY = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, ProtoContract(Name=@"C0202_NpcBornNotifyMessage")]
	public class C0202_NpcBornNotifyMessage : IExtensible
	{
		public C0202_NpcBornNotifyMessage() {}
		
		/// <summary>
		/// A null npc is omitted and decodes as null, so a notification without NPC data arrives
		/// with npc null rather than an empty item.
		/// </summary>
		private ProtoMap.NpcSpriteViewDataItem _npc;
		[ProtoMember(1, IsRequired = false, Name=@"npc", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoMap.NpcSpriteViewDataItem npc
		{
			get { return _npc; }
			set { _npc = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, ProtoContract(Name=@"C0203_MapEnterNoticeReqMessage")]
	public class C0203_MapEnterNoticeReqMessage : IExtensible
	{
		/// <summary>
		/// Carries no fields, so it encodes to zero bytes unless extension data kept from a decode
		/// is present.
		/// </summary>
		public C0203_MapEnterNoticeReqMessage() {}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	#endregion
}
#pragma warning restore 1591
