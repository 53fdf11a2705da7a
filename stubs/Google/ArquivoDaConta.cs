// Part of the stand-in for the Google People API: the local store that replaces Google's servers,
// one JSON file per account ("<e-mail>.json") in the folder set by appSettings "Google:PastaDados"
// of the running program (default "google", relative to the working folder).
using Google.Apis.PeopleService.v1.Data;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Google.Apis.PeopleService.v1
{
    /// <summary>Contents of an account file: {"people":[...],"contactGroups":[...]}.</summary>
    internal class DadosDaConta
    {
        public List<Person> People { get; set; } = new List<Person>();
        public List<ContactGroup> ContactGroups { get; set; } = new List<ContactGroup>();
    }

    internal static class ArquivoDaConta
    {
        static readonly object Trava = new object();

        static readonly JsonSerializerSettings Formato = new JsonSerializerSettings
        {
            ContractResolver = new CamelCasePropertyNamesContractResolver(),
            NullValueHandling = NullValueHandling.Ignore,
            DateParseHandling = DateParseHandling.None,
            Formatting = Formatting.Indented
        };

        public static string Caminho(string conta)
        {
            var pasta = Path.GetFullPath(ConfigurationManager.AppSettings["Google:PastaDados"] ?? "google");
            var nome = new string(conta.ToLowerInvariant().Select(c => Path.GetInvalidFileNameChars().Contains(c) || c == '\\' ? '_' : c).ToArray());
            return Path.Combine(pasta, nome + ".json");
        }

        /// <summary>Runs one request over the account's data, one request at a time; writes the file back when asked.</summary>
        public static T Usar<T>(string conta, bool gravar, Func<DadosDaConta, T> acao)
        {
            lock (Trava)
            {
                var caminho = Caminho(conta);
                var dados = File.Exists(caminho)
                    ? JsonConvert.DeserializeObject<DadosDaConta>(File.ReadAllText(caminho), Formato) ?? new DadosDaConta()
                    : new DadosDaConta();
                var resposta = acao(dados);
                if (gravar)
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(caminho));
                    File.WriteAllText(caminho, JsonConvert.SerializeObject(dados, Formato));
                }
                return resposta;
            }
        }

        public static T Copiar<T>(T objeto)
        {
            return JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(objeto, Formato), Formato);
        }

        public static string NovaEtag()
        {
            return "%" + Convert.ToBase64String(Guid.NewGuid().ToByteArray()).TrimEnd('=');
        }

        public static string Agora()
        {
            return DateTime.UtcNow.ToString("yyyy-MM-dd'T'HH:mm:ss.fff'Z'", CultureInfo.InvariantCulture);
        }
    }
}
