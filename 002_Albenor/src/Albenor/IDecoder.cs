namespace Albenor
{
    /// <summary>
    /// Turns a response text into a T.
    /// </summary>
    public interface IDecoder<T>
    {
        T Decode(string input);
    }
}
