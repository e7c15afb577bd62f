/*
 * Encrypts settings strings with Rijndael, using a 256-bit key and a 128-bit IV derived by PBKDF2
 * from a fixed password and salt. Every call therefore derives the same pair, and Decrypt reverses
 * Encrypt. Text passes through UTF-8 on the way in and Base64 on the way out.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace SyriLio.Core
{
	/// <summary>
	/// Symmetric encryption of stored settings: Encrypt gives Base64 text that Decrypt turns back.
	/// </summary>
	public static class Crypto
	{
		private static readonly byte[] salt = Encoding.ASCII.GetBytes("SyriLio.Config");

		private static SymmetricAlgorithm Create()
		{
			Rijndael aes = Rijndael.Create();
			Rfc2898DeriveBytes key = new Rfc2898DeriveBytes("SyriLio", salt, 1000);
			// The key takes the first 32 derived bytes and the IV the next 16, so the order of
			// these two calls fixes both values.
			aes.Key = key.GetBytes(32);
			aes.IV = key.GetBytes(16);
			return aes;
		}

		public static String Encrypt(String plain)
		{
			using (SymmetricAlgorithm aes = Create())
			{
				byte[] data = Encoding.UTF8.GetBytes(plain);
				byte[] cipher = aes.CreateEncryptor().TransformFinalBlock(data, 0, data.Length);
				return Convert.ToBase64String(cipher);
			}
		}

		public static String Decrypt(String cipherText)
		{
			using (SymmetricAlgorithm aes = Create())
			{
				// Input that is not valid Base64 throws FormatException here, before any
				// decryption.
				byte[] cipher = Convert.FromBase64String(cipherText);
				byte[] data = aes.CreateDecryptor().TransformFinalBlock(cipher, 0, cipher.Length);
				return Encoding.UTF8.GetString(data);
			}
		}
	}
}
