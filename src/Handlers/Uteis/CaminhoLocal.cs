using System;
using System.Configuration;
using System.IO;
using System.Linq;

namespace BootWhats.Handlers.Uteis
{
    /// <summary>
    /// Maps the program's fixed Windows folders (C:\EvnoVex\...) to the folder named in App.config
    /// (PastaEvnoVex, relative to the working folder), and the fixed addresses of outside services to the ones App.config sets
    /// (key "Endereco:" + host). Either separator works, doubled separators collapse, and each
    /// name matches an existing entry ignoring letter case, as Windows does.
    /// </summary>
    public static class CaminhoLocal
    {
        // Relative to the working folder, like the database paths in App.config's connection strings.
        public static string Raiz = Path.GetFullPath(ConfigurationManager.AppSettings["PastaEvnoVex"] ?? "EvnoVex");

        public static string Mapear(string caminho)
        {
            if (caminho == null)
                return null;
            var partes = caminho.Split(new[] { '\\', '/' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            if (partes.Count < 2 || !partes[0].Equals("C:", StringComparison.OrdinalIgnoreCase) || !partes[1].Equals("EvnoVex", StringComparison.OrdinalIgnoreCase))
                return caminho;

            string atual = Raiz;
            foreach (var parte in partes.Skip(2))
            {
                string existente = Directory.Exists(atual)
                    ? Directory.EnumerateFileSystemEntries(atual).Select(Path.GetFileName).FirstOrDefault(n => n.Equals(parte, StringComparison.OrdinalIgnoreCase))
                    : null;
                atual = Path.Combine(atual, existente ?? parte);
            }
            return atual;
        }

        public static string Endereco(string endereco)
        {
            var uri = new Uri(endereco);
            string configurado = ConfigurationManager.AppSettings["Endereco:" + uri.Host];
            if (string.IsNullOrEmpty(configurado))
                return endereco;
            return configurado.TrimEnd('/') + uri.PathAndQuery;
        }
    }
}
