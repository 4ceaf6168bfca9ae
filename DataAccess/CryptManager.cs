using System;
using System.IO;
using System.Text;
using System.Security.Cryptography;

using MyCryptographyService.BusinessEntities;

namespace MyCryptographyService.DataAccess
{
	public class CryptManager
	{
		// CRYPT_KEY and CRYPT_IV (8 characters each, DES's sizes) replace these defaults
		private readonly string KEY = Environment.GetEnvironmentVariable("CRYPT_KEY") ?? "KEY_HERE";
		private readonly string IV = Environment.GetEnvironmentVariable("CRYPT_IV") ?? "IV__HERE";
		DESCryptoServiceProvider des = new DESCryptoServiceProvider();

		public CryptManager()
		{
			des.Key = ASCIIEncoding.ASCII.GetBytes(KEY);
			des.IV = ASCIIEncoding.ASCII.GetBytes(IV);
		}
		public string HashString(HashObject hashObject)
		{
			switch (hashObject.HashType)
			{
				case HashType.MD5:
					return getMd5Sum(hashObject.StringToHash);
				case HashType.SHA256:
					return getSha256Hash(hashObject.StringToHash);
				default:
					throw new NotImplementedException("That Hashing Algorithm is not supported");
			}
		}
		public string EncryptString(EncryptionObject encryptionObject)
		{
			string retVal = string.Empty;
			switch (encryptionObject.EncryptionAlgorithm)
			{
				case EncryptionAlgorithm.DES:
					retVal = encryptDes(encryptionObject.Text);
					break;
				case EncryptionAlgorithm.Rijndael:
					retVal = encryptRijndael(encryptionObject.Text);
					break;
				default:
					throw new NotImplementedException("You provided an algorithm that is not implemented.");
					
			}
			return retVal;
		}

		public string DecryptString(EncryptionObject encryptionObject)
		{
			string retVal = string.Empty;
			switch (encryptionObject.EncryptionAlgorithm)
			{
				case EncryptionAlgorithm.DES:
					retVal = decryptDes(encryptionObject.Text);
					break;
				case EncryptionAlgorithm.Rijndael:
					retVal = decryptRijndael(encryptionObject.Text);
					break;
				default:
					throw new NotImplementedException("You provided an algorithm that is not implemented.");

			}
			return retVal;
		}

		private string encryptDes(string plainText)
		{
			MemoryStream ms = new MemoryStream();
			CryptoStream encStream = new CryptoStream(ms,des.CreateEncryptor(),CryptoStreamMode.Write);
			StreamWriter sw = new StreamWriter(encStream);
			
			// write out encrypted content into MemoryStream
			sw.Write(plainText);
			sw.Flush();
			encStream.FlushFinalBlock();
			sw.Flush();

			// get output string
			return Convert.ToBase64String(ms.GetBuffer(), 0, (int)ms.Length);
		}

		private string decryptDes(string cryptText)
		{
			// convert from string to byte array
			byte[] buffer = Convert.FromBase64String(cryptText);
			MemoryStream ms = new MemoryStream(buffer);
			CryptoStream decStream = new CryptoStream(ms,des.CreateDecryptor(),CryptoStreamMode.Read);
			StreamReader sr = new StreamReader(decStream);
			
			// read out the result from the Crypto Stream
			return sr.ReadToEnd();
		}

		private string encryptRijndael(string plainText)
		{
			// convert between string and byte array
			byte[] plainTextAsBytes = Encoding.Unicode.GetBytes(plainText);
			
			// get some extra salt
			byte[] saltBytes = ASCIIEncoding.ASCII.GetBytes(KEY.Length.ToString());
			
			// create our helper
			PasswordDeriveBytes pdb = new PasswordDeriveBytes(KEY,saltBytes);
			
			// Get initialization vector and key
			ICryptoTransform encryptor = new RijndaelManaged().CreateEncryptor(pdb.GetBytes(32),pdb.GetBytes(16));
			// streams used for encryption
			MemoryStream ms = new MemoryStream();
			CryptoStream cs = new CryptoStream(ms,encryptor,CryptoStreamMode.Write);
			// encrypt
			cs.Write(plainTextAsBytes,0,plainTextAsBytes.Length);
			// close streams
			cs.FlushFinalBlock();
			byte[] cryptTextAsBytes = ms.ToArray();
			ms.Close();
			cs.Close();
			// get text format
			string cipherText = Convert.ToBase64String(cryptTextAsBytes);
			return cipherText;
		}

		private string decryptRijndael(string cipherText)
		{
			byte[] cryptTextAsBytes = Convert.FromBase64String(cipherText);

			// extra salt
			byte[] saltBytes = ASCIIEncoding.ASCII.GetBytes(KEY.Length.ToString());
			
			// create helper
			PasswordDeriveBytes pdb = new PasswordDeriveBytes(KEY,saltBytes);
			
			// get key and initialization vector
			ICryptoTransform decryptor = new RijndaelManaged().CreateDecryptor(pdb.GetBytes(32),pdb.GetBytes(16));
			// streams for decryption
			MemoryStream ms = new MemoryStream(cryptTextAsBytes);
			CryptoStream cs = new CryptoStream(ms,decryptor,CryptoStreamMode.Read);
			// holder of decrypted data
			byte[] plainTextAsBytes = new byte[cryptTextAsBytes.Length];
			// decrypt. decryptedByteCount holds number of bytes in array that we're interested in
			int decryptedByteCount = cs.Read(plainTextAsBytes,0,plainTextAsBytes.Length);
			// close streams
			ms.Close();
			cs.Close();
			// get text format
			string plainText = Encoding.Unicode.GetString(plainTextAsBytes,0,decryptedByteCount);
			return plainText;
		}

		private string getMd5Sum(string inputText)
		{
			// first convert the input string into a byte array
			// while here, pay attention to Unicode; UTF-8 or ASCII Encoding; that you use in your business
			Encoder enc = System.Text.Encoding.Unicode.GetEncoder();
			byte[] unicodeText = new byte[inputText.Length * 2];
			enc.GetBytes(inputText.ToCharArray(), 0, inputText.Length, unicodeText, 0, true);
			// then, create a byte array from source data
			MD5 md5 = new MD5CryptoServiceProvider();
			byte[] result = md5.ComputeHash(unicodeText);
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < result.Length; i++)
				sb.Append(result[i].ToString("X2"));
			// result
			return sb.ToString();
		}

		private string getSha256Hash(string plainText)
		{
			// the algorithm requires two sets of bytes to work on
			// the "unencrypted" byte array
			byte[] plainTextBytes = System.Text.Encoding.UTF8.GetBytes(plainText);
			byte[] saltBytes = System.Text.Encoding.UTF8.GetBytes(IV);
			// allocate additional space for salt
			byte[] plainTextWithSaltBytes =
			  new byte[plainTextBytes.Length + saltBytes.Length];
			// copy plain text bytes into resulting array
			for (int i = 0; i < plainTextBytes.Length; i++)
				plainTextWithSaltBytes[i] = plainTextBytes[i];
			// append salt bytes to the end of the byte array
			for (int i = 0; i < saltBytes.Length; i++)
				plainTextWithSaltBytes[plainTextBytes.Length + i] =
				  saltBytes[i];
			System.Security.Cryptography.HashAlgorithm hash;
			hash = new System.Security.Cryptography.SHA256Managed();
			// Compute hash value of our plain text with appended salt.
			byte[] hashBytes = hash.ComputeHash(plainTextWithSaltBytes);
			// Create array which will hold hash and original salt bytes.
			byte[] hashWithSaltBytes = new byte[hashBytes.Length +
											  saltBytes.Length];
			// Copy hash bytes into resulting array.
			for (int i = 0; i < hashBytes.Length; i++)
				hashWithSaltBytes[i] = hashBytes[i];
			// Append salt bytes to the result.
			for (int i = 0; i < saltBytes.Length; i++)
				hashWithSaltBytes[hashBytes.Length + i] = saltBytes[i];
			// Convert result into a base64-encoded string.
			string hashValue = Convert.ToBase64String(hashWithSaltBytes);

			return hashValue;
		}


	}
}
