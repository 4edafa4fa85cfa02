// Stand-in for SYMETEC_COMMON_LIB (the maker's common library, not to be had here):
// work folders, zip and the encryption of exported packages.
//
// Encrypted file format (EncryptFile must write exactly this, DecryptFile reads it):
//   - cipher: Rijndael (RijndaelManaged), CBC, PKCS7 padding, BlockSize = blockSize bits
//     (the setting ENCODE_DATA_BLOCK_SIZE: 128, 192 or 256);
//   - key: the 32 bytes SHA-256 of the UTF-8 text KEY_TEXT below (the same on both sides);
//   - file: the IV (blockSize / 8 bytes, random at encryption) followed by the cipher text.
using System;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Text;

namespace SYMETEC_COMMON_LIB.Utility
{
    public static class FileUtility
    {
        /// <summary>The text whose SHA-256 is the key</summary>
        public const string KEY_TEXT = "K_ESCOMPASS export package";

        /// <summary>
        /// Creates a new empty folder under the system temp folder
        /// </summary>
        public static DirectoryInfo CreateTempDirectory()
        {
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")));
        }

        /// <summary>
        /// Extracts the zip into the folder (created if missing); false when it can't
        /// </summary>
        public static bool UnzipFile(FileInfo zip, DirectoryInfo dest)
        {
            try
            {
                ZipFile.ExtractToDirectory(zip.FullName, dest.FullName);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Decrypts input (format above) into output; false when it can't
        /// </summary>
        public static bool DecryptFile(FileInfo input, FileInfo output, int blockSize)
        {
            try
            {
                using (RijndaelManaged cipher = createCipher(blockSize))
                using (FileStream inStream = input.OpenRead())
                {
                    byte[] iv = new byte[blockSize / 8];
                    if (inStream.Read(iv, 0, iv.Length) != iv.Length)
                    {
                        return false;
                    }
                    cipher.IV = iv;
                    using (CryptoStream crypto = new CryptoStream(inStream, cipher.CreateDecryptor(), CryptoStreamMode.Read))
                    using (FileStream outStream = output.Create())
                    {
                        crypto.CopyTo(outStream);
                    }
                }
                return true;
            }
            catch (Exception)
            {
                output.Refresh();
                if (output.Exists)
                {
                    output.Delete();
                }
                return false;
            }
        }

        /// <summary>
        /// Encrypts input into output (format above); false when it can't
        /// </summary>
        public static bool EncryptFile(FileInfo input, FileInfo output, int blockSize)
        {
            try
            {
                using (RijndaelManaged cipher = createCipher(blockSize))
                using (FileStream outStream = output.Create())
                {
                    cipher.GenerateIV();
                    outStream.Write(cipher.IV, 0, cipher.IV.Length);
                    using (CryptoStream crypto = new CryptoStream(outStream, cipher.CreateEncryptor(), CryptoStreamMode.Write))
                    using (FileStream inStream = input.OpenRead())
                    {
                        inStream.CopyTo(crypto);
                    }
                }
                return true;
            }
            catch (Exception)
            {
                output.Refresh();
                if (output.Exists)
                {
                    output.Delete();
                }
                return false;
            }
        }

        private static RijndaelManaged createCipher(int blockSize)
        {
            using (SHA256 sha = SHA256.Create())
            {
                return new RijndaelManaged
                {
                    BlockSize = blockSize,
                    KeySize = 256,
                    Mode = CipherMode.CBC,
                    Padding = PaddingMode.PKCS7,
                    Key = sha.ComputeHash(Encoding.UTF8.GetBytes(KEY_TEXT)),
                };
            }
        }
    }
}
