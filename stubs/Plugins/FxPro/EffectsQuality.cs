// Stands in for the FxPro plugin: the quality levels of its effects.
namespace FxProNS
{
    public enum EffectsQuality { High, Normal, Fast, Fastest }
}
