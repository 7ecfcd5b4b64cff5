/*
 * Computes MD5 digests as hex strings, for a file's contents and for a string's bytes in the
 * system default encoding.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace VelleRel
{
    public class MD5
    {
        /// <summary>
        /// Returns an empty string when the file does not exist; otherwise 32 lowercase hex digits
        /// without separators.
        /// </summary>
        public string GetMD5SumFromFile(string filePath)
        {
            string md5Hash = string.Empty;

            FileInfo fileInfo = new FileInfo(filePath);

            if (!fileInfo.Exists)
                return string.Empty;

            // Only the reader's BaseStream is hashed, so the raw file bytes are used whatever the
            // text encoding.
            StreamReader file = new StreamReader(filePath);
            MD5CryptoServiceProvider getMd5 = new MD5CryptoServiceProvider();

            md5Hash = BitConverter
                .ToString(getMd5.ComputeHash(file.BaseStream))
                .Replace("-", string.Empty)
                .ToLower();

            file.Close();

            return md5Hash;
        }

        public string GetMD5Sum(string input)
        {
            string hash = string.Empty;

            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();

            // Unlike the file variant, this keeps BitConverter's format: uppercase pairs separated
            // by dashes, 47 characters in all.
            hash = BitConverter.ToString(md5.ComputeHash(Encoding.Default.GetBytes(input)));

            return hash;
        }
    }
}
