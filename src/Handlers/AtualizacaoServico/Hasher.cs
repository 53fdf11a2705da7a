/*
 * Turns a file's contents into a lowercase hex digest using MD5, SHA1 or SHA512, for checking
 * update files against an expected hash. Any other HashType value yields an empty string.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace BootWhats.Handlers.AtualizacaoServico
{
    #region Hasher
    internal static class Hasher
    {
        internal static string HashFile(string filePath, HashType algo)
        {
            switch (algo)
            {
                case HashType.MD5:
                    using (FileStream _Fs = new FileStream(filePath, FileMode.Open)) return MakeHashString(MD5.Create().ComputeHash(_Fs));
                case HashType.SHA1:
                    using (FileStream _Fs = new FileStream(filePath, FileMode.Open)) return MakeHashString(SHA1.Create().ComputeHash(_Fs));
                case HashType.SHA512:
                    using (FileStream _Fs = new FileStream(filePath, FileMode.Open)) return MakeHashString(SHA512.Create().ComputeHash(_Fs));

            }
            return "";

        }
        private static string MakeHashString(byte[] hash)
        {
            StringBuilder _Sb = new StringBuilder();
            // Two hex digits per byte, so 0x0A gives "0a"; a 16-byte MD5 digest becomes 32
            // characters.
            foreach (byte _B in hash) _Sb.Append(_B.ToString("x2").ToLower());
            return _Sb.ToString();
        }


    } 
    #endregion
}
