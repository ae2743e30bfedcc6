/*
 * Request carrying a single string MonsterID under tag 1. When the id is empty or null it is not
 * written, so the receiver gets an empty message.
 */
using System;
using System.Collections.Generic;
namespace ProtoShapeShiftingBattle
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1951_ShapeShiftingBattleMonsterStageReqMessage")]
	public class C1951_ShapeShiftingBattleMonsterStageReqMessage : global::ProtoBuf.IExtensible
	{
		public C1951_ShapeShiftingBattleMonsterStageReqMessage() {}

		/// <summary>
		/// The id is text, the same type as MonsterID in the stage response.
		/// </summary>
		private string _MonsterID = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"MonsterID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string MonsterID
		{
			get { return _MonsterID; }
			set { _MonsterID = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
