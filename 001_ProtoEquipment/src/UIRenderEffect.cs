/// <summary>
/// An effect shown in a UI through a render texture: the effect (its id given to Setup) plays on
/// the unit's stage in front of its camera.
/// </summary>
public class UIRenderEffect : RenderTextureUnit
{
    private ParticleEffectProxy mEffect;

    public override void Setup(object data)
    {
        mEffect = new ParticleEffectProxy(stage);
        mEffect.Play(data.ToString(), true);
    }

    public override void Destroy()
    {
        if (mEffect != null)
        {
            mEffect.Terminate();
            mEffect = null;
        }
        base.Destroy();
    }
}
