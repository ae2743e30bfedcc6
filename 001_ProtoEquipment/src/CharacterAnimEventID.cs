/// <summary>
/// Animator event ids (AnimatorEventMessage.EventID, as text) that a casting skill follows. State
/// enter and exit are the ids AnimatorStateMachineBehaviour publishes (14 and 15); the others come
/// from the animation clips' events, numbered in the order the skill handles them.
/// </summary>
public enum CharacterAnimEventID
{
    AnimEventMotion_Start = 1,
    AnimEventEffect_Start = 2,
    AnimEventMove_Start = 3,
    AnimEventMove_End = 4,
    AnimEventFired_Hit = 5,
    AnimEventAttack_Effect = 6,
    AnimEventMotion_Unlocked = 7,
    AnimEventMotion_Finished = 8,
    AnimEventStage_Transition = 9,
    AnimEventBlur_Start = 10,
    AnimEventBlur_End = 11,
    AnimEventState_Enter = 14,
    AnimEventState_Exit = 15,
}
