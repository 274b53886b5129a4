/*
 * Builds an encrypted Base64 token from a list of strings. An AES key is derived with
 * Rfc2898DeriveBytes from the fixed byte array and the caller's salt. The Guid overloads turn the
 * Guid into 16 bytes and forward to the byte-array overload. The output is a plain header
 * (iterations, salt length and salt, IV length and IV) followed by the encrypted, length-prefixed
 * arguments. Any exception gives null.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Pribenia.Telefi.Bo.Habilitation.Authentification
{
	/// <summary>
	/// Classe de génération de Token à partir d'une chaîne de caractère.
	/// </summary>
	public static class UniqueIdGenerator
    {
		/// <summary>
		/// Iteration count used by the overload that takes only a salt.
		/// </summary>
		public const int NUMBER_OF_ITERATIONS_PER_DEFAULT = 4096;

		//Tableau d'octet utilisé comme clé pour la generation de jeton d'authentification
		public static readonly byte[] ArrayOfBytesForPassword = new byte[]
		{
			0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
			0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
		};

		#region Public Methods

		/// <summary>
		/// Génère le Token et retourne le Token en Base64
		/// </summary>
		/// <param name="salt"></param>
		/// <param name="args"></param>
		/// <returns></returns>
		public static string Generate(Guid salt, params string[] args)
		{
			return Generate(salt.ToByteArray(), NUMBER_OF_ITERATIONS_PER_DEFAULT, args);
		}

		public static string Generate(Guid salt, Int32 numberOfIterations, params string[] args)
		{
			return Generate(salt.ToByteArray(), numberOfIterations, args);
		}

		public static string Generate(byte[] salt, Int32 numberOfIterations, params string[] args)
		{
			string ret = null;
			try
			{
				Rfc2898DeriveBytes secret = new Rfc2898DeriveBytes(ArrayOfBytesForPassword, salt, numberOfIterations);
				using (RijndaelManaged aes = new RijndaelManaged())
				{
					aes.Padding = PaddingMode.ISO10126;
					// RijndaelManaged defaults to a 256-bit key, so 32 bytes are derived; it also
					// generates the IV.
					aes.Key = secret.GetBytes(aes.KeySize / 8);
					using (ICryptoTransform aesEncryptor = aes.CreateEncryptor(aes.Key, aes.IV))
					{
						using (MemoryStream memoryStream = new MemoryStream())
						{
							// The header is written before the CryptoStream opens, so it stays
							// unencrypted. With a Guid salt and a 16-byte IV it is 4+4+16+4+16 =
							// 44 bytes.
							memoryStream.Write(BitConverter.GetBytes(numberOfIterations), 0, 4);
							memoryStream.Write(BitConverter.GetBytes(salt.Length), 0, 4);
							memoryStream.Write(salt, 0, salt.Length);
							memoryStream.Write(BitConverter.GetBytes(aes.IV.Length), 0, 4);
							memoryStream.Write(aes.IV, 0, aes.IV.Length);
							using (CryptoStream cryptoStream = new CryptoStream(memoryStream, aesEncryptor, CryptoStreamMode.Write))
							{
								for (Int32 currentIndex = 0; currentIndex < args.Length; currentIndex++)
								{
									String currentElement = args[currentIndex];
									Byte[] currentBytes = Encoding.UTF8.GetBytes(currentElement);
									// Each argument is prefixed with its UTF-8 byte length, so
									// "abc" is written as the Int32 3 and then 3 bytes.
									cryptoStream.Write(BitConverter.GetBytes(currentBytes.Length), 0, 4);
									cryptoStream.Write(currentBytes, 0, currentBytes.Length);
								}
								// Writes the last padded block before the buffer is read.
								cryptoStream.FlushFinalBlock();
							}
							ret = Convert.ToBase64String(memoryStream.ToArray());
						}
					}
				}
			}
			catch
			{
			}

			return ret;
		}

		#endregion Public Methods
	}
}
