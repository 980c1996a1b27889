// Stand-in for the maker's cryptography helpers (Cloud.DaldeLor.Common.Util). The backup file
// format is this stand-in's own: two blocks, the header then the data, each written as
// [length][IV][AES cipher text] with .NET's own AES.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Cloud.DaldeLor.Common.Util
{
    public static class CryptoUtil
    {
        static readonly byte[] Key = SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes("DaldeLor backup file"));

        /// <summary>The decrypted header of a backup file; a CryptographicException for a file not in the format.</summary>
        public static byte[] DecryptFileHeader(string path)
        {
            using (FileStream stream = File.OpenRead(path))
            {
                return ReadBlock(stream);
            }
        }

        /// <summary>The decrypted data block that follows the header.</summary>
        public static byte[] DecryptFileData(string path)
        {
            using (FileStream stream = File.OpenRead(path))
            {
                ReadBlock(stream);
                return ReadBlock(stream);
            }
        }

        public static void EncryptFile(string path, byte[] header, byte[] data)
        {
            using (FileStream stream = File.Create(path))
            {
                WriteBlock(stream, header);
                WriteBlock(stream, data);
            }
        }

        /// <summary>A fresh key for each file sent to the server.</summary>
        public static string CreateFileKey()
        {
            return Guid.NewGuid().ToString("N");
        }

        /// <summary>The MD5 of the text's UTF-8 bytes, in lower-case hex.</summary>
        public static string GetMD5Hash(string text)
        {
            using (MD5 md5 = MD5.Create())
            {
                return BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(text))).Replace("-", "").ToLowerInvariant();
            }
        }

        static void WriteBlock(Stream stream, byte[] plain)
        {
            using (Aes aes = Aes.Create())
            {
                aes.Key = Key;
                byte[] cipher = aes.CreateEncryptor().TransformFinalBlock(plain, 0, plain.Length);
                stream.Write(BitConverter.GetBytes(aes.IV.Length + cipher.Length), 0, 4);
                stream.Write(aes.IV, 0, aes.IV.Length);
                stream.Write(cipher, 0, cipher.Length);
            }
        }

        static byte[] ReadBlock(Stream stream)
        {
            byte[] length = new byte[4];
            int size = stream.Read(length, 0, 4) == 4 ? BitConverter.ToInt32(length, 0) : -1;
            // An IV and at least one cipher block, and no more than the file still holds.
            if (size < 32 || size % 16 != 0 || size > stream.Length - stream.Position)
            {
                throw new CryptographicException("バックアップファイルの形式ではありません。");
            }
            byte[] block = new byte[size];
            stream.Read(block, 0, size);
            using (Aes aes = Aes.Create())
            {
                aes.Key = Key;
                byte[] iv = new byte[16];
                Array.Copy(block, iv, 16);
                aes.IV = iv;
                return aes.CreateDecryptor().TransformFinalBlock(block, 16, size - 16);
            }
        }
    }
}
