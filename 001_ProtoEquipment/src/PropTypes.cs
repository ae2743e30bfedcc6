/// <summary>
/// UI effects played by name: ParticleEffectProxy.Play takes the member's name
/// (PropTypes.X.ToString()), the effect resource of the treasure goods slots.
/// </summary>
public enum PropTypes
{
    Formation_UI_Buttonqiehuan2,
    Formation_UI_Buttonqiehuan3,
    Formation_UI_Buttonqiehuan4,
}
