namespace Albenor
{
    /// <summary>
    /// An object that SteinGlobalQualityManager tells when the quality level changes.
    /// </summary>
    public interface IChangeable
    {
        void ChangeQualityLevel(SteinQualityLevel level);
    }
}
