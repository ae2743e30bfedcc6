/*
 * Shared constants for character type ids, animation event ids, body-part slot names and bone
 * names, plus two helpers that turn type and event ids into display strings.
 */
using UnityEngine;

public class XBCharacterCommon
{
    /// <summary>
    /// Character type ids 0 to 3 have names in CharacterTypeToString.
    /// </summary>
    public const int CHARACTER_TYPE_ROLE = 0;
    public const int CHARACTER_TYPE_PLAYER = 1;
    public const int CHARACTER_TYPE_MONSTER = 2;
    public const int CHARACTER_TYPE_NPC = 3;
    /// <summary>
    /// Event ids are not contiguous: 6, 16 to 19 and 22 to 29 have no constant, and 4 and 5 are
    /// declared out of numeric order.
    /// </summary>
    public const int ANIM_EVENT_CAM_BLUR_BEGIN = 1;
    public const int ANIM_EVENT_CAM_BLUR_END = 2;
    public const int ANIM_EVENT_TRIGGER_PHANTOM_END = 3;
    public const int ANIM_EVENT_TRIGGER_PHANTOM_BEGIN = 5;
    public const int ANIM_EVENT_TRIGGER_SHAKE = 4;
    public const int ANIM_EVENT_TRIGGER_EFFECT = 7;
    public const int ANIM_EVENT_TRIGGER_FIRED_OR_HIT = 8;
    public const int ANIM_EVENT_TRIGGER_FIRED_EFFECT = 9;
    public const int ANIM_EVENT_TRIGGER_NEXT_ACTION = 10;
    public const int ANIM_EVENT_MOTION_START = 11;
    public const int ANIM_EVENT_MOTION_COMPLETED = 12;
    public const int ANIM_EVENT_TRANSFORM_COMPLETE = 13;
    public const int ANIM_EVENT_STATE_ENTER = 14;
    public const int ANIM_EVENT_STATE_EXIT = 15;
    public const int ANIM_EVENT_DRAW_COMPLETE = 20;
    public const int ANIM_EVENT_HOLSTER_COMPLETE = 21;
    public const int ANIM_EVENT_MOVE_BEGIN = 30;
    public const int ANIM_EVENT_MOVE_MID = 31;

    private const float BODY_DISAPPEAR_TIME = 3;
    public static class BodyPartDefine
    {
        /// <summary>
        /// Slot names for the body and the two weapon parts.
        /// </summary>
        public const string BODY = "Body";
        public const string R_WEAPON = "R_Weapon";
        public const string L_WEAPON = "L_Weapon";
    }

    public static class BoneName
    {
        public const string DUMMY_HEAD = "Head_tx";
        public const string DUMMY_R_HAND = "R_Hand_At01";
        public const string DUMMY_L_HAND = "L_Hand_At01";
        public const string DUMMY_WING = "Spine1_At01";
        public const string DUMMY_HOLSTER = "Spine1_At02";
        public const string DUMMY_CAMERA = "HuaYu";
        public const string DUMMY_HORSE = "G_Ren";
        public const string Head = "Bip01_Head";
        public const string Body = "Bip01_Spine";
        public const string Chest = "Bip01_Spine1";
        public const string RightClavicle = "Bip01_R_Clavicle";
        public const string LeftClavicle = "Bip01_L_Clavicle";
        public const string RightForearm = "Bip01_R_Forearm";
        public const string LeftForearm = "Bip01_L_Forearm";
        public const string RightHand = "Bip01_R_Hand";
        public const string LeftHand = "Bip01_L_Hand";
    }

    /// <summary>
    /// Types outside 0 to 3 fall through to default and come back as their number, for example 7
    /// gives "7".
    /// </summary>
    public static string CharacterTypeToString(int characterType)
    {
        string resutl = "unsupported";

        switch (characterType)
        {
            case CHARACTER_TYPE_ROLE:
                resutl = "Role";
                break;
            case CHARACTER_TYPE_PLAYER:
                resutl = "Player";
                break;
            case CHARACTER_TYPE_MONSTER:
                resutl = "Monster";
                break;
            case CHARACTER_TYPE_NPC:
                resutl = "NPC";
                break;
            default:
                resutl = characterType.ToString();
                break;
        }
        return resutl;
    }

    /// <summary>
    /// Only ids 7 to 12 get names, written as literals that match ANIM_EVENT_TRIGGER_EFFECT through
    /// ANIM_EVENT_MOTION_COMPLETED; every other id, including 1 to 5 and 13 to 31, returns the
    /// fallback text.
    /// </summary>
    public static string GetAnimEventName(int eventType)
    {
        string result = "Unkonwn event";

        switch (eventType)
        {
            case 7:
                result = "TriggerEffect";
                break;
            case 8:
                result = "TriggerAttck";
                break;
            case 9:
                result = "TriggerAttackEffect";
                break;
            case 10:
                result = "TriggerNextAction";
                break;
            case 11:
                result = "AnimStart";
                break;
            case 12:
                result = "AnimComplete";
                break;
        }

        return result;
    }
}
