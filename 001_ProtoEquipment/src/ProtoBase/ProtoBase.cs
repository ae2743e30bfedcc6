namespace ProtoBase
{
	/// <summary>
	/// Command numbers of the Base messages that the dispatch code reads; each is worth the number in its name.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"ProtoBase")]
	public enum ProtoBase
	{
		C0002_ClockResp = 2,
		C0003_TipNotify = 3,
		C0004_ConfirmOptionsNotify = 4,
		C0006_PopupNotify = 6,
		C0007_ConfirmInputOptionsNotify = 7,
		C0008_AskUserNotify = 8,
		C0010_SpeedUpDecideResp = 10,
		C0012_ConfirmOptionsTokenNotify = 12,
		C0013_ConfirmOptionsTokenAndGoodsNotify = 13,
		C0014_LoadingNotify = 14,
		C0016_EffectNotify = 16,
		C0017_UnexpectedNotify = 17,
		C0018_UnexpectedReplyResp = 18,
		C0019_EventCustomNotify = 19,
		C0020_StrNotify = 20,
		C0021_FlyInfoNotify = 21,
		C0022_WebViewOpenNotify = 22,
		C0024_TssAntiDataResultNotify = 24,
		C0026_FunctionDescResp = 26,
		C0027_FunctionOpenNotify = 27,
		C0030_MusicNotify = 30,
		C0031_BulletScreenNotify = 31,
		C0032_PicViewNotify = 32,
		C0033_TopInfoNotify = 33,
	}
}
