/*
 * Maps an integer character type, read as XBActorType, to a new character object for the
 * framework's factory interface.
 */
using UnityEngine;
using LormeZa;

/**角色工厂**/
public sealed class XBCharacterFactory : ISteinCharacterFactroyImpl
{
    /**角色工厂**/
    public ASteinCharacterBase GenerateCharacter(int characterType)
    {
        ASteinCharacterBase instance = null;
        switch ((XBActorType)characterType)
        {
            // Several types share one class: monsters and skill sprites become monster characters,
            // and players and robots become player characters.
            case XBActorType.Monster:
            case XBActorType.SkillSprite:
                instance = new XBMonsterCharacter();
                break;
            case XBActorType.Player:
            case XBActorType.Robot:
                instance = new XBPlayerCharacter();
                break;
            case XBActorType.Npc:
                instance = new XBNpcCharacter();
                break;
            case XBActorType.Gather:
                instance = new XBGatherCharacter();
                break;
            case XBActorType.Chest:
                instance = new XBChestCharacter();
                break;
            case XBActorType.Fellow:
                instance = new XBFellowCharacter();
                break;
            case XBActorType.Baby:
                instance = new XBBabyCharacter();
                break;
            case XBActorType.Pets:
                instance = new XBPetsCharacter();
                break;
            // Any other type logs an error and returns the initial null, so callers must handle a
            // null result.
            default:
                Debug.LogError("Try to create invalid sprite type");
                break;
        }
        return instance;
    }

    public void DestroyCharacter(ASteinCharacterBase character)
    {

    }
}
