/// <summary>
/// Relation of another actor to the local player, as sent in relation.
/// </summary>
public enum ACTOR_RELATION
{
    ACTOR_RELATION_EMPTY = 0,
    ACTOR_RELATION_FRIEND,
    ACTOR_RELATION_ENEMY,
}
