/*
 * Runs the update check against an update server the test hosts itself. The constructor reserves a
 * free loopback port, starts an HttpListener on it and starts a background loop that answers each
 * request. Each test calls Verificar, which publishes an update.xml naming one file with a chosen
 * version and MD5. It then opens and closes the checking form while Mensagens.Responder answers
 * every message box with OK. The tests check the file in the assembly's folder and the
 * update-needed flag, and Dispose stops the listener and deletes that file.
 */
using BootWhats.Forms.Atualizacao;
using BootWhats.Handlers.AtualizacaoServico;
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace BootWhats.Tests
{
    /// <summary>
    /// JOB 3: the update check, run the way AtualizacaoExtension runs it (Show, then Close), against
    /// an update server on a free loopback port.
    /// </summary>
    public class AtualizacaoTests : IDisposable
    {
        private readonly HttpListener servidor = new HttpListener();
        private readonly string endereco;
        private readonly string nomeDoArquivo = "atualizacao-teste-" + Guid.NewGuid().ToString("N") + ".txt";
        private readonly byte[] conteudo = Encoding.UTF8.GetBytes("arquivo da nova versão");
        private readonly string destino;
        private string updateXml;

        public AtualizacaoTests()
        {
            Ambiente.Preparar();
            // Port 0 lets the system pick a free port. The TcpListener is stopped at once so the
            // HttpListener can take that same port.
            var porta = new TcpListener(IPAddress.Loopback, 0);
            porta.Start();
            endereco = "http://127.0.0.1:" + ((IPEndPoint)porta.LocalEndpoint).Port + "/";
            porta.Stop();
            servidor.Prefixes.Add(endereco);
            servidor.Start();
            // The serving loop is not awaited, so the constructor returns while it waits for
            // requests.
            Task.Run(Servir);
            // The update is expected to place its file beside the program's assembly, so this path
            // is where the tests look and what Dispose deletes.
            destino = Path.Combine(Path.GetDirectoryName(typeof(MasterForm).Assembly.Location), nomeDoArquivo);
        }

        private async Task Servir()
        {
            while (servidor.IsListening)
            {
                HttpListenerContext contexto;
                // Once Dispose closes the listener, GetContextAsync throws, and that ends the
                // loop.
                try { contexto = await servidor.GetContextAsync(); } catch (Exception) { return; }
                // updateXml is read when each request arrives, so whatever the current test's
                // Verificar set is served. Any other path gets the fixed file content.
                byte[] resposta = contexto.Request.Url.AbsolutePath.EndsWith("update.xml") ? Encoding.UTF8.GetBytes(updateXml) : conteudo;
                contexto.Response.OutputStream.Write(resposta, 0, resposta.Length);
                contexto.Response.Close();
            }
        }

        public void Dispose()
        {
            servidor.Close();
            File.Delete(destino);
        }

        /// <summary>
        /// A minimal updatable application whose update.xml lives on the test server, with no icon
        /// and no owning form.
        /// </summary>
        private class Aplicacao : ISharpUpdatable
        {
            public string Endereco;
            public string ApplicationName => "BootWhats";
            public string ApplicationID => "BootWhats";
            public Assembly ApplicationAssembly => typeof(MasterForm).Assembly;
            public Icon ApplicationIcon => null;
            public Uri UpdateXmlLocation => new Uri(Endereco + "update.xml");
            public Form Context => null;
        }

        /// <summary>Publishes an update.xml with the given version and MD5 for the one file; returns the number of messages shown.</summary>
        private int Verificar(Version versao, string md5)
        {
            // The file's url is the server base plus the unique file name, so its download takes
            // the content branch of Servir.
            updateXml = "<?xml version=\"1.0\" encoding=\"utf-8\"?><sharpUpdate><update appId=\"BootWhats\"><version>" + versao + "</version>" +
                "<file><url>" + endereco + nomeDoArquivo + "</url><fileName>" + nomeDoArquivo + "</fileName><md5>" + md5 + "</md5></file></update></sharpUpdate>";
            // The flag is cleared first, so each test's assertion sees only what this check set.
            MasterForm.InformacaoDoSistema.AtualizacaoNessaria = false;
            return Mensagens.Responder(DialogResult.OK, () =>
            {
                var form = new VerificandoAtualizacoesForm(new Aplicacao { Endereco = endereco });
                // Show followed by Close, as AtualizacaoExtension runs the form.
                form.Show();
                form.Close();
            });
        }

        private static Version Atual => typeof(MasterForm).Assembly.GetName().Version;

        private string Md5Certo()
        {
            using (var md5 = MD5.Create())
                return BitConverter.ToString(md5.ComputeHash(conteudo)).Replace("-", "").ToLower();
        }

        [Fact]
        public void MesmaVersaoNaoAtualiza()
        {
            // Same version as the running assembly: no message, and no file is written.
            Assert.Equal(0, Verificar(Atual, Md5Certo()));
            Assert.False(File.Exists(destino));
            Assert.False(MasterForm.InformacaoDoSistema.AtualizacaoNessaria);
        }

        [Fact]
        public void VersaoNovaComMd5CertoColocaOArquivo()
        {
            // Revision plus one counts as newer: the file is downloaded with a matching MD5 and
            // placed silently.
            Assert.Equal(0, Verificar(new Version(Atual.Major, Atual.Minor, Atual.Build, Atual.Revision + 1), Md5Certo()));
            Assert.Equal(conteudo, File.ReadAllBytes(destino));
            Assert.False(MasterForm.InformacaoDoSistema.AtualizacaoNessaria);
        }

        [Fact]
        public void Md5ErradoAvisaENaoSubstitui()
        {
            // This file stands for the version in use, which must survive a bad download.
            File.WriteAllText(destino, "versão em uso");
            // Major plus one is newer, but the all-zero MD5 cannot match the content, so exactly
            // one message appears.
            Assert.Equal(1, Verificar(new Version(Atual.Major + 1, 0), "00000000000000000000000000000000"));
            Assert.Equal("versão em uso", File.ReadAllText(destino));
            Assert.False(MasterForm.InformacaoDoSistema.AtualizacaoNessaria);
        }
    }
}
