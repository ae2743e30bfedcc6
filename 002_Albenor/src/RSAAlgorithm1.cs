/*
 * Encrypts strings with an RSA public key held as a base64 DER string, using BouncyCastle's RSA
 * engine wrapped in PKCS#1 v1.5 padding. Encrypt lazily converts the key to .NET's XML RSAKeyValue
 * form through InitPublicKey but uses that result only to check that a key exists. RSAEncrypt then
 * parses the base64 key again to do the work. The Java2DotNet helpers decode a base64 key with
 * BouncyCastle and write its components into the XML layout that .NET's RSA classes read.
 */
using System;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Encodings;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.Utilities.Encoders;
using UnityEngine;

public class RSAAlgorithm1
{
    /// <summary>
    /// Converts once and caches the result in netPublicKey, so later calls return at the first
    /// check.
    /// </summary>
    private static void InitPublicKey()
    {
        if (string.IsNullOrEmpty(netPublicKey))
        {
            if (string.IsNullOrEmpty(publicKey))
            {
                Debug.LogWarning("no publicKey provided!");
                return;
            }
            netPublicKey = RSAPublicKeyJava2DotNet(publicKey);
        }
    }

    private static void InitPrivateKey()
    {
        if (string.IsNullOrEmpty(netPrivateKey))
        {
            if (string.IsNullOrEmpty(privateKey))
            {
                Debug.LogWarning("no privateKey provided!");
                return;
            }
            netPrivateKey = RSAPrivateKeyJava2DotNet(privateKey);
        }
    }

    private static string netPublicKey = string.Empty;
    private static string netPrivateKey = string.Empty;
    private static string publicKey = "MIGfMA0GCSqGSIb3DQEBAQUAA4GNADCBiQKBgQCRxWOV1HDkxZWGDORdQBUjMpEji3JFiMY4nWNPaHWrGGSrzIqgPGGzXMBVD87CWfoXaHiFOQjhW7YenGnQRKCFa8bmnCXE1kEUb23MEtxYynVg5Pr8/ecg10UsWzOyHIboB8a/A6niKZ1m84FfAybJkl1Qpjvm1dg9J/0GVXhz6QIDAQAB";
    private static readonly string privateKey = string.Empty;

    /// <summary>
    /// Expects a SubjectPublicKeyInfo structure. ToByteArrayUnsigned drops the sign byte a
    /// big-integer encoding can carry, since RSAKeyValue stores unsigned big-endian values.
    /// </summary>
    public static string RSAPublicKeyJava2DotNet(string publicKey)
    {
        RsaKeyParameters publicKeyParam = (RsaKeyParameters)PublicKeyFactory.CreateKey(Convert.FromBase64String(publicKey));
		string xmlPublicKey = string.Format("<RSAKeyValue><Modulus>{0}</Modulus><Exponent>{1}</Exponent></RSAKeyValue>",
            Convert.ToBase64String(publicKeyParam.Modulus.ToByteArrayUnsigned()),
            Convert.ToBase64String(publicKeyParam.Exponent.ToByteArrayUnsigned()));
        return xmlPublicKey;
    }

    /// <summary>
    /// RSA Private Key format
    /// </summary>
    public static string RSAPrivateKeyJava2DotNet(string privateKey)
    {
        // Expects a PKCS#8 PrivateKeyInfo with CRT parameters, and any other private key type
        // fails the cast. The public exponent goes in Exponent and the private one in D.
        RsaPrivateCrtKeyParameters privateKeyParam =
                                       (RsaPrivateCrtKeyParameters)PrivateKeyFactory.CreateKey(Convert.FromBase64String(privateKey));
        return string.Format("<RSAKeyValue><Modulus>{0}</Modulus><Exponent>{1}</Exponent><P>{2}</P><Q>{3}</Q><DP>{4}</DP><DQ>{5}</DQ><InverseQ>{6}</InverseQ><D>{7}</D></RSAKeyValue>",
        Convert.ToBase64String(privateKeyParam.Modulus.ToByteArrayUnsigned()),
        Convert.ToBase64String(privateKeyParam.PublicExponent.ToByteArrayUnsigned()),
        Convert.ToBase64String(privateKeyParam.P.ToByteArrayUnsigned()),
        Convert.ToBase64String(privateKeyParam.Q.ToByteArrayUnsigned()),
        Convert.ToBase64String(privateKeyParam.DP.ToByteArrayUnsigned()),
        Convert.ToBase64String(privateKeyParam.DQ.ToByteArrayUnsigned()),
        Convert.ToBase64String(privateKeyParam.QInv.ToByteArrayUnsigned()),
        Convert.ToBase64String(privateKeyParam.Exponent.ToByteArrayUnsigned()));
    }

    /// <summary>
    /// Without a key this logs an error and returns the input unchanged. Otherwise the UTF-8 bytes
    /// are encrypted and the ciphertext is returned as base64.
    /// </summary>
    public static string Encrypt(string toEncryptString)
    {
        InitPublicKey();
        if (string.IsNullOrEmpty(netPublicKey))
        {
            Debug.LogError("no netPublicKey ,can not encript");
            return toEncryptString;
        }
        byte[] toEncryptData = System.Text.Encoding.UTF8.GetBytes(toEncryptString);
        byte[] data = RSAEncrypt(toEncryptData);
        string encryptString = Convert.ToBase64String(data);
        return encryptString;
    }

    /// <summary>
    /// PKCS#1 v1.5 padding takes 11 bytes of the block, so a 128-byte modulus allows at most 117
    /// input bytes, and longer input makes ProcessBlock throw. The padding is random, so the same
    /// input gives different output on each call.
    /// </summary>
    public static byte[] RSAEncrypt(byte[] toEncrypt)
    {
        RsaKeyParameters publicKeyParam = (RsaKeyParameters)PublicKeyFactory.CreateKey(Convert.FromBase64String(publicKey));
        IAsymmetricBlockCipher engine = new Pkcs1Encoding(new RsaEngine());
        engine.Init(true, publicKeyParam);
        byte[] DataToEncrypt = engine.ProcessBlock(toEncrypt, 0, toEncrypt.Length);
        return DataToEncrypt;
    }
}
