using System.Collections.Generic;

/// <summary>
/// Session data of the gold and silver exchange (module 41): the alchemy panels the server has
/// sent. RoleHeadUI clears the list when the role head closes.
/// </summary>
public class SpotGoldHandData
{
    private static SpotGoldHandData mInstance;

    public static SpotGoldHandData GetInstance()
    {
        if (mInstance == null)
        {
            mInstance = new SpotGoldHandData();
        }
        return mInstance;
    }

    public List<ProtoAlchemy.C1730_AlchemyPanelRespMessage> list = new List<ProtoAlchemy.C1730_AlchemyPanelRespMessage>();
}
