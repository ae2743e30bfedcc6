/// <summary>
/// Events of an effect: FXBase reports Start; its view reports Move and Active (a hit, with the
/// collider), GoThrough, EndEvent once it has played out (OnEffectPlayOver to the skills) and
/// Destroy when it is terminated; FXManager reports ManualRemove.
/// </summary>
public enum EffectViewEventType
{
    Start,
    Move,
    Active,
    GoThrough,
    EndEvent,
    Destroy,
    ManualRemove,

    OnEffectPlayOver = EndEvent,
}
