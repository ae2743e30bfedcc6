/// <summary>
/// Encrypts buffer[start..end) in place (a message's body before it is sent).
/// </summary>
public interface IEncrypter
{
    void Encrypt(byte[] buffer, int start, int end);
}
