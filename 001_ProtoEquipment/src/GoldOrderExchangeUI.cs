/// <summary>
/// A main-layer exchange screen whose open and start hooks do nothing, so it shows only its layout.
/// </summary>
public class GoldOrderExchangeUI : ASteinUIBase
{
	public override string DefaultLayer
	{
		get
		{
			return "main";
		}
	}

	public override string Displayer
	{
		get
		{
			return "Main";
		}
	}

	public override void OnOpenBegin()
	{
	}

	public override void OnStart(object param = null)
	{
	}
}
