/*
 * Groups small helpers: a greeting phrase chosen by today's weekday, a connectivity probe, machine
 * details (processor name and sorted MAC addresses), and string encryption. Criptografa and
 * Descriptografa hand the same fixed passphrase to StringCipher. StringCipher derives the same
 * 32-byte key from it on every call and pairs it with a constant IV, so a Base64 string from one
 * is turned back into the original text by the other. The helpers keep no shared mutable state.
 */
using BootWhats.Properties;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Net;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;
using System.Data;
using System.Text.RegularExpressions;
using static BootWhats.Handlers.Uteis.Criptografia.Cryptography;

namespace BootWhats.Handlers.Uteis
{
    public static class TratarDiaDaSemanaPersonalizadoExt
    {
        /// <summary>
        /// Uses the local date from DateTime.Today, and all seven DayOfWeek values are covered, so
        /// the result is never empty; a Wednesday, for example, gives uma quarta abençoada.
        /// </summary>
        public static string TratarDiaDaSemanaPersonalizado(this Tratar trata)
        {
            string ddsp = "";

            switch (DateTime.Today.DayOfWeek)
            {
                case DayOfWeek.Sunday:
                    ddsp = "um domingo abençoado";
                    break;
                case DayOfWeek.Monday:
                    ddsp = "uma semana abençoada";
                    break;
                case DayOfWeek.Tuesday:
                    ddsp = "uma terça abençoada";
                    break;
                case DayOfWeek.Wednesday:
                    ddsp = "uma quarta abençoada";
                    break;
                case DayOfWeek.Thursday:
                    ddsp = "uma quinta abençoada";
                    break;
                case DayOfWeek.Friday:
                    ddsp = "uma sexta abençoada";
                    break;
                case DayOfWeek.Saturday:
                    ddsp = "um fim de semana abençoado";
                    break;
            }

            return ddsp;
        }
    }

		public static class Verificar
		{
				/// <summary>
				/// Returns true as soon as a response stream opens, without reading the body. Any
				/// exception, such as no network, a DNS failure or an error status that makes
				/// WebClient throw, returns false.
				/// </summary>
				public static bool SeInternetConnection()
				{
						try
						{
								using (var client = new WebClient())
								{
										using (var stream = client.OpenRead("http://clients3.google.com/generate_204"))
												return true;
								}
						}
						catch
						{
								return false;
						}
				}
		}

		public static class InformacaoDoComputadorServico
    {
        /// <summary>
        /// Reads the name of the first logical processor, subkey 0, in read-only mode; if either
        /// the key or its ProcessorNameString value is missing, the empty string is returned.
        /// </summary>
        public static string InformacaoDoProcassador()
        {
            string processadorInformacao = "";

            RegistryKey processorName = Registry.LocalMachine.OpenSubKey(@"Hardware\Description\System\CentralProcessor\0", RegistryKeyPermissionCheck.ReadSubTree);   //This registry entry contains entry for processor info.

            if (processorName != null)
            {
                if (processorName.GetValue("ProcessorNameString") != null)
                {
                    processadorInformacao = processorName.GetValue("ProcessorNameString").ToString();
                }
            }

            return processadorInformacao;
        }

        /// <summary>
        /// Each address is colon-formatted and upper-cased before the checks. Interfaces without an
        /// address, such as loopback, give an empty string and are skipped. Repeats are kept once,
        /// and any address containing five zero octets in a row is dropped. Sorting makes the
        /// result independent of the order in which interfaces are reported.
        /// </summary>
        public static List<string> GetMacAddress()
        {
            List<string> maccAddressList = new List<string>();
            NetworkInterface[] nics = NetworkInterface.GetAllNetworkInterfaces();
            foreach (var item in nics)
            {
                if (!maccAddressList.Contains(FormatarMacAdress(item.GetPhysicalAddress().ToString()).ToUpper()) && FormatarMacAdress(item.GetPhysicalAddress().ToString()).ToUpper() != "")
                {
                    if (!FormatarMacAdress(item.GetPhysicalAddress().ToString()).ToUpper().Contains("00:00:00:00:00"))
                    {
                        maccAddressList.Add(FormatarMacAdress(item.GetPhysicalAddress().ToString()).ToUpper());
                    }
                }
            }

            maccAddressList = maccAddressList.OrderBy(q => q).ToList();
            return maccAddressList;
        }

        /// <summary>
        /// Each complete run of twelve characters becomes six colon-joined pairs, so 001A2B3C4D5E
        /// becomes 00:1A:2B:3C:4D:5E. Shorter input is returned unchanged, and leftover characters
        /// stay attached, so AABBCCDDEEFF1122 becomes AA:BB:CC:DD:EE:FF1122.
        /// </summary>
        private static string FormatarMacAdress(string macAdress)
        {
            string pat = @"(.{2})(.{2})(.{2})(.{2})(.{2})(.{2})";
            string r = @"$1:$2:$3:$4:$5:$6";
            string MacAdress = macAdress;
            string MacAdressFormated = System.Text.RegularExpressions.Regex.Replace(MacAdress, pat, r);
            return MacAdressFormated;
        }

    }

    public static class Criptografia
    {

        public static string Criptografa(string texto)
        {
            string ret = "";
            string strPassPhrase = "CHANGE_ME_PASSPHRASE";

            BootWhats.Handlers.Uteis.Criptografia.Cryptography.StringCipher stringCipher = new StringCipher();
            ret = stringCipher.Encrypt(texto, strPassPhrase);

            return ret;
        }

        public static string Descriptografa(string texto)
        {
            string ret = "";
            string strPassPhrase = "CHANGE_ME_PASSPHRASE";

            BootWhats.Handlers.Uteis.Criptografia.Cryptography.StringCipher stringCipher = new StringCipher();
            // Input that is not valid Base64 makes Decrypt throw FormatException before any
            // decryption.
            ret = stringCipher.Decrypt(texto, strPassPhrase);

            return ret;
        }
        
        public class Cryptography
        {
            public class StringCipher
            {
                // This constant is used to determine the keysize of the encryption algorithm in bits.
                // We divide this by 8 within the code below to get the equivalent number of bytes.
                private const int keysize = 256;

                /// <summary>
                /// The block size stays at the default 128 bits, so the IV must be 16 bytes, which
                /// this 16-character ASCII string gives; being constant, it makes equal plaintexts
                /// encrypt to equal output.
                /// </summary>
                private readonly byte[] initVectorBytes = Encoding.ASCII.GetBytes("tu89geji340t89u2");

                /// <summary>
                /// Default PKCS7 padding always adds at least one byte and rounds up to a multiple
                /// of 16. So 5 UTF-8 bytes become 16 cipher bytes and 24 Base64 characters, while
                /// 16 bytes become 32 bytes and 44 characters.
                /// </summary>
                public string Encrypt(string plainText, string passPhrase)
                {
                    byte[] plainTextBytes = Encoding.UTF8.GetBytes(plainText);
                    using (PasswordDeriveBytes password = new PasswordDeriveBytes(passPhrase, null))
                    {
                        // With a null salt the derived bytes depend only on the passphrase, so
                        // Decrypt's identical GetBytes(32) call on a fresh instance rebuilds the
                        // same key.
                        byte[] keyBytes = password.GetBytes(keysize / 8);
                        using (var symmetricKey = new System.Security.Cryptography.RijndaelManaged())
                        {
                            symmetricKey.Mode = System.Security.Cryptography.CipherMode.CBC;
                            using (var encryptor = symmetricKey.CreateEncryptor(keyBytes, initVectorBytes))
                            {
                                using (var memoryStream = new System.IO.MemoryStream())
                                {
                                    using (var cryptoStream = new System.Security.Cryptography.CryptoStream(memoryStream, encryptor, System.Security.Cryptography.CryptoStreamMode.Write))
                                    {
                                        cryptoStream.Write(plainTextBytes, 0, plainTextBytes.Length);
                                        // Writes the padded final block; without this it would
                                        // still be buffered in the CryptoStream and missing from
                                        // ToArray.
                                        cryptoStream.FlushFinalBlock();
                                        var cipherTextBytes = memoryStream.ToArray();
                                        return Convert.ToBase64String(cipherTextBytes);
                                    }
                                }
                            }
                        }
                    }
                }

                public string Decrypt(string cipherText, string passPhrase)
                {
                    byte[] cipherTextBytes = Convert.FromBase64String(cipherText);
                    using (PasswordDeriveBytes password = new PasswordDeriveBytes(passPhrase, null))
                    {
                        byte[] keyBytes = password.GetBytes(keysize / 8);
                        using (var symmetricKey = new System.Security.Cryptography.RijndaelManaged())
                        {
                            symmetricKey.Mode = System.Security.Cryptography.CipherMode.CBC;
                            using (var decryptor = symmetricKey.CreateDecryptor(keyBytes, initVectorBytes))
                            {
                                using (var memoryStream = new System.IO.MemoryStream(cipherTextBytes))
                                {
                                    using (var cryptoStream = new System.Security.Cryptography.CryptoStream(memoryStream, decryptor, System.Security.Cryptography.CryptoStreamMode.Read))
                                    {
                                        // Padding only removes bytes, so the plaintext never
                                        // exceeds the ciphertext length; the returned count trims
                                        // off the unused tail of the buffer.
                                        byte[] plainTextBytes = new byte[cipherTextBytes.Length];
                                        int decryptedByteCount = cryptoStream.Read(plainTextBytes, 0, plainTextBytes.Length);
                                        return Encoding.UTF8.GetString(plainTextBytes, 0, decryptedByteCount);
                                    }
                                }
                            }
                        }
                    }
                }

            }
        }
    }
}
