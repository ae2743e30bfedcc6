/*
 * Pairs a TmlInfoItem with its C0892 boss info response so both travel as one object.
 */
using ProtoTml;

public class KillDevilOrderBossInfo
{
	public TmlInfoItem TmlItem;

	public C0892_TmlBossInfoRespMessage BossInfoResp;

	public KillDevilOrderBossInfo(TmlInfoItem tmlitem, C0892_TmlBossInfoRespMessage bossinforesp)
	{
		this.TmlItem = tmlitem;
		this.BossInfoResp = bossinforesp;
	}
}
