/// <summary>
/// Where a brushman card in a consume slot is shown, which decides what clicking it does.
/// </summary>
public enum UseType
{
    MainUIConsume,
    RiseStarSelect,
    RiseStarCostTop,
    RiseStarCostBottom,
    FushenSelect,
    FushenSelectTop,
    FushenSelectBottom,
    Sacrifice,
}
