/// <summary>
/// Language ids of the four-player arena (Team4) screens' texts. The match button and match time
/// share the 1v1 hall's ids (BattleMainUI: 390001 while matching, 390002 to start, 269 before the
/// wait time). The other texts have ids of their own, looked up in the UI language data.
/// </summary>
public enum SkyLangType
{
    CancleMatch = 390001,
    StartMatch = 390002,
    MatchTime = 269,

    RankCount = 1500001,
    HonorCount = 1500002,
    NowCount = 1500003,
    LeftAward = 1500004,
    MatchSuccess = 1500005,
    MathEnd = 1500006,
    RankNumber = 1500007,
    ExitTime = 1500008,
}
