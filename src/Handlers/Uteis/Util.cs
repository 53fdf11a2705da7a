/*
 * Holds static helpers for document validation, random pauses, the send window, table building and
 * Unix time. CPF and CNPJ both run one shared mod-11 routine twice, once per check digit, while
 * phone and accent work only forward to Tratar. The random source is one shared instance taken
 * under a lock.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;

namespace BootWhats.Handlers.Uteis
{
    /// <summary>
    /// Small helpers shared by the screens and services. Phone handling is the one in Tratar.
    /// </summary>
    public static class Util
    {
        private static readonly Random _random = new Random();

        public static string EncodeCaracteresUrl(string texto)
        {
            return HttpUtility.UrlEncode(texto);
        }

        public static bool SeEmailEhValido(string email)
        {
            return !string.IsNullOrWhiteSpace(email) && Regex.IsMatch(email.Trim(), @"^[^@\s]+@[^@\s]+\.[^@\s]+$");
        }

        public static bool ValidaCPF(string cpf)
        {
            cpf = Tratar.SomenteNumero(cpf ?? "");
            // All-same digits are refused first because they pass the checksum: 11111111111 sums
            // to 54, 54 % 11 = 10, 11 − 10 = 1, and the second digit also comes out as 1.
            if (cpf.Length != 11 || cpf.Distinct().Count() == 1)
                return false;
            // The second check digit is computed over ten digits, so it includes the first check
            // digit.
            return DigitoVerificador(cpf.Substring(0, 9), new[] { 10, 9, 8, 7, 6, 5, 4, 3, 2 }) == cpf[9] - '0'
                && DigitoVerificador(cpf.Substring(0, 10), new[] { 11, 10, 9, 8, 7, 6, 5, 4, 3, 2 }) == cpf[10] - '0';
        }

        public static bool ValidaCNPJ(string cnpj)
        {
            cnpj = Tratar.SomenteNumero(cnpj ?? "");
            if (cnpj.Length != 14 || cnpj.Distinct().Count() == 1)
                return false;
            return DigitoVerificador(cnpj.Substring(0, 12), new[] { 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2 }) == cnpj[12] - '0'
                && DigitoVerificador(cnpj.Substring(0, 13), new[] { 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2 }) == cnpj[13] - '0';
        }

        /// <summary>
        /// Reads one digit per weight, so numeros must be at least as long as pesos. A remainder of
        /// 0 or 1 gives digit 0, and a remainder of 10 gives 1.
        /// </summary>
        private static int DigitoVerificador(string numeros, int[] pesos)
        {
            int soma = 0;
            for (int i = 0; i < pesos.Length; i++)
                soma += (numeros[i] - '0') * pesos[i];
            int resto = soma % 11;
            return resto < 2 ? 0 : 11 - resto;
        }

        public static string RemoveDiacritics(this string texto)
        {
            return Tratar.RemoveDiacritics(texto);
        }

        public static string Tratartelefone(string telefone, string dddPadrao, bool mascararNumero)
        {
            return Tratar.Tratartelefone(telefone, dddPadrao, mascararNumero);
        }

        public static string TratarEMascarartelefone(string telefone)
        {
            return new Tratar().TratarEMascarartelefone(telefone);
        }

        /// <summary>
        /// A whole number from 1 to maximo, for pauses and cycle counts.
        /// </summary>
        public static int GetRandomNumber(int maximo)
        {
            // Next excludes its upper bound, hence the +1: maximo 5 gives 1 to 5, and 0 or less
            // always gives 1.
            lock (_random)
                return _random.Next(1, Math.Max(1, maximo) + 1);
        }

        /// <summary>
        /// True while the current hour is within ConfiguracaoBasica's send hours (start hour
        /// included, end hour excluded).
        /// </summary>
        public static bool SeDentroDoHorarioDeEnvio()
        {
            var configuracao = MasterForm.InformacaoDoSistema.Configuracao;
            int hora = DateTime.Now.Hour;
            // There is no wrap past midnight, so start 22 and end 6 never match. With 8 and 18,
            // 17:59 matches and 18:00 does not.
            return hora >= configuracao.HoraDeIncioDeEnvio && hora < configuracao.HoraMaximaParaEnvio;
        }

        public static DataTable ToDataTable<T>(this IList<T> itens)
        {
            var propriedades = TypeDescriptor.GetProperties(typeof(T));
            var tabela = new DataTable();
            foreach (PropertyDescriptor propriedade in propriedades)
                tabela.Columns.Add(propriedade.Name, Nullable.GetUnderlyingType(propriedade.PropertyType) ?? propriedade.PropertyType);
            foreach (T item in itens)
            {
                var linha = tabela.NewRow();
                foreach (PropertyDescriptor propriedade in propriedades)
                    linha[propriedade.Name] = propriedade.GetValue(item) ?? DBNull.Value;
                tabela.Rows.Add(linha);
            }
            return tabela;
        }

        public static long ConvertToTimestamp(DateTime data)
        {
            // Local and Unspecified values are read in the machine's time zone and Utc ones at
            // offset zero; sub-second parts are dropped.
            return new DateTimeOffset(data).ToUnixTimeSeconds();
        }

        public static DateTime UnixTimeStampToDateTime(double unixTimeStamp)
        {
            // Takes seconds with a fraction: 1.5 becomes 1500 ms, and anything smaller is cut by
            // the cast. The result is in local time.
            return DateTimeOffset.FromUnixTimeMilliseconds((long)(unixTimeStamp * 1000)).LocalDateTime;
        }
    }
}
