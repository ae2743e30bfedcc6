/// <summary>
/// Pass-through encrypter: Encrypt leaves the bytes unchanged, and getInstance lazily creates one
/// shared instance.
/// </summary>
public class NoneEncrypter : IEncrypter
{
	private static NoneEncrypter _instance = null;

	public NoneEncrypter()
	{
	}

	public static NoneEncrypter getInstance()
	{
		if (_instance == null)
		{
			if (_instance == null)
			{
				_instance = new NoneEncrypter();
			}
		}

		return _instance;
	}

	public void Encrypt(byte[] buffer, int start, int end)
	{
	}
}
