/// <summary>
/// A creature whose animation can be driven: paused, cross-faded and put into its idle, move,
/// hit and death motions.
/// </summary>
public interface IAnimatalbeCreature
{
    void Pause();

    void Resume();

    string GetCurAnimClip();

    void CrossFade(int key);

    void CrossFade(string name);

    void AnimIdle();

    void AnimBeginMove();

    void AnimEndMove();

    void AnimUpdateMove(float speedV, float speedH);

    void AnimDie(int type);

    void AnimBeHit(int hitType);

    void AnimKnockDown();
}
