/*
 * Encrypts and decrypts strings with Rijndael, using a key and IV that Rfc2898DeriveBytes (PBKDF2)
 * derives from a password, and carries the ciphertext as Base64. EncryptString turns the text into
 * UTF-8 bytes, encrypts them in one TransformFinalBlock call and Base64-encodes the result.
 * DecryptString undoes each of those steps in reverse order. Both paths call
 * GenerateKeyFromPassword with the same fixed salt and iteration count, so a given password always
 * yields the same key and IV, and text decrypts only with the password used to encrypt it. The
 * one-argument overloads pass the class constant as the password.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Norlanex.Utilities
{
	/// <summary>
	/// 文字列の暗号化、復号化を行ないます
	/// </summary>
	public class Encryption
	{
		/// <summary>
		/// Password used by both one-argument overloads; changing it makes strings encrypted with
		/// the old value undecryptable through them.
		/// </summary>
		private const string ENCRYPT_PASSWORD ="ENCRYPTION_PASSWORD_PLACEHOLDER";
		/// <summary>
		/// 渡されたパスワードを元に、文字列を暗号化します
		/// </summary>
		/// <param name="sourceString">平文</param>
		/// <param name="password">暗号化に使用するパスワード</param>
		/// <returns>暗号文</returns>
		public static string EncryptString( string sourceString, string password )
		{
			RijndaelManaged rijndaelManaged = new RijndaelManaged();
			byte[] keyBytes, ivBytes;		//暗号化キーと初期化ベクトル
			// KeySize and BlockSize are in bits and come from the algorithm's defaults; the
			// derivation divides each by 8 to get byte counts.
			GenerateKeyFromPassword( password, rijndaelManaged.KeySize, out keyBytes, rijndaelManaged.BlockSize, out ivBytes );
			rijndaelManaged.Key = keyBytes;
			rijndaelManaged.IV = ivBytes;

			byte[] strBytes = System.Text.Encoding.UTF8.GetBytes( sourceString );		//対象文字列を文字コードに変換

			ICryptoTransform encryptor = rijndaelManaged.CreateEncryptor();				//暗号作成ツールを作成

			byte[] encryptedBytes = encryptor.TransformFinalBlock( strBytes, 0, strBytes.Length );		//暗号を作成する

			encryptor.Dispose();
			return Convert.ToBase64String( encryptedBytes );							//Base64に変換して返却する
			
		}

		/// <summary>
		/// 渡されたパスワードを元に、文字列を暗号化します（キーは内部定数を使用）
		/// </summary>
		/// <param name="sourceString">平文</param>
		/// <returns>暗号文</returns>
		public static string EncryptString( string sourceString)
		{
			return EncryptString(sourceString,ENCRYPT_PASSWORD);
		}

		/// <summary>
		/// 渡されたパスワードを元に、文字列を復号化します
		/// </summary>
		/// <param name="sourceString">暗号文字列</param>
		/// <param name="password">暗号化に使用したパスワード</param>
		/// <returns>複合化された文字列</returns>
		public static string DecryptString( string sourceString, string password )
		{
			RijndaelManaged rijndaelManaged = new RijndaelManaged();
			byte[] keyBytes, ivBytes;		//暗号化キーと初期化ベクトル

			GenerateKeyFromPassword( password, rijndaelManaged.KeySize, out keyBytes, rijndaelManaged.BlockSize, out ivBytes );		//暗号化キーと初期化ベクトルを作成

			rijndaelManaged.Key = keyBytes;
			rijndaelManaged.IV = ivBytes;
			
			// Throws FormatException if the input is not valid Base64.
			byte[] strBytes = System.Convert.FromBase64String( sourceString );			//対象文字列をBase64デコードする

			ICryptoTransform decryptor = rijndaelManaged.CreateDecryptor();				//複合ツールを作成

			byte[] decryptedBytes = decryptor.TransformFinalBlock( strBytes, 0, strBytes.Length );		//複号する

			decryptor.Dispose();
			return System.Text.Encoding.UTF8.GetString( decryptedBytes );				//文字列に変換して返却する
		}

		/// <summary>
		/// 渡されたパスワードを元に、文字列を復号化します（キーは内部定数を使用）
		/// </summary>
		/// <param name="sourceString">暗号文字列</param>
		/// <returns>複合化された文字列</returns>
		public static string DecryptString( string sourceString)
		{
			return DecryptString(sourceString,ENCRYPT_PASSWORD);
		}

		/// <summary>
		/// 渡されたパスワードからキー、初期化ベクトルを作成する
		/// </summary>
		/// <param name="password">パスワード</param>
		/// <param name="keySize">キーのサイズ</param>
		/// <param name="key">返却用キー</param>
		/// <param name="blockSize">ブロックサイズ</param>
		/// <param name="iv">初期化ベクトル</param>
		private static void GenerateKeyFromPassword( string password, int keySize, out byte[] key, int blockSize, out byte[] iv )
		{
			byte[] salt = System.Text.Encoding.UTF8.GetBytes("saltは必ず8バイト以上");

			Rfc2898DeriveBytes deriveBytes = new Rfc2898DeriveBytes(password,salt);
			// Must match for encryption and decryption; any other count derives different bytes.
			deriveBytes.IterationCount = 1000;
			// Key and IV come from one derivation stream in order, so swapping these two calls
			// changes both values and breaks decryption of existing strings.
			key = deriveBytes.GetBytes( keySize/8 );
			iv = deriveBytes.GetBytes( blockSize/8 );
		}
	}
}
