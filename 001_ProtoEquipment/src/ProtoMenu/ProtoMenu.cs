namespace ProtoMenu
{
	/// <summary>Command numbers of this namespace's messages, as the dispatch code reads them.</summary>
	public enum ProtoMenu
	{
		C0150_MenuListNotify = 150,
		C0151_MenuUpdateNotify = 151,
		C0152_MenuRemoveNotify = 152,
		C0154_MenuTipsNotify = 154
	}
}
