/// <summary>
/// XOR cipher with a one-byte key from setSafeKey. XOR undoes itself, so one Encrypt call both
/// scrambles a range and restores it.
/// </summary>
public class TcpEncrypter : IEncrypter
{
	private static TcpEncrypter _instance = null;

	private int _safeKey = 0;

	public TcpEncrypter()
	{
	}

	public static TcpEncrypter getInstance()
	{
		if (_instance == null)
		{
			if (_instance == null)
			{
				_instance = new TcpEncrypter();
			}
		}

		return _instance;
	}

	public void setSafeKey(string key)
	{
		_safeKey = key.ToCharArray()[0];
		// The key falls in 1..8: 'A' (65) gives 65 % 8 + 1 = 2. An empty key string throws on
		// index 0.
		_safeKey = _safeKey % 8 + 1;
	}

	public void Encrypt(byte[] buffer, int start, int end)
	{
		for (int i = start; i < end; i++)
		{
			buffer[i] = (byte)(buffer[i] ^ _safeKey);
		}
	}
}
