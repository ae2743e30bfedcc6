/*
 * Static front that forwards character creation and destruction to the implementation set through
 * SetFactoryImpl; that call must come before GenerateSprite or DestroyCharacter is used.
 */
using UnityEngine;

public sealed class SteinCharacterFactory
{
    private static ISteinCharacterFactroyImpl mFactoryImpl = null;

    public static void SetFactoryImpl(ISteinCharacterFactroyImpl impl)
    {
        mFactoryImpl = impl;
    }

    public static ASteinCharacterBase GenerateSprite(int characterType)
    {
        ASteinCharacterBase sprite = mFactoryImpl.GenerateCharacter(characterType);
        return sprite;
    }

    public static void DestroyCharacter(ASteinCharacterBase character)
    {
        mFactoryImpl.DestroyCharacter(character);
    }
}
