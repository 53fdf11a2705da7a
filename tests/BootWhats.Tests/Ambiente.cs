using BootWhats.DB.FireBird;
using BootWhats.Handlers.ArquivosServicos;
using BootWhats.Handlers.ConfigurcacaoServico;
using BootWhats.Handlers.Uteis;
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BootWhats.Tests
{
    /// <summary>
    /// One working folder for the whole run, as the program has at start: the EvnoVex tree,
    /// conf.txt, both databases, pt-BR, and "behind the licence" ids set by the test itself.
    /// </summary>
    public static class Ambiente
    {
        public static readonly string Pasta;
        public static readonly Guid EntidadeId = Guid.NewGuid();
        public static readonly Guid LicencaId = Guid.NewGuid();

        static Ambiente()
        {
            var cultura = new CultureInfo("pt-BR");
            CultureInfo.DefaultThreadCurrentCulture = cultura;
            CultureInfo.DefaultThreadCurrentUICulture = cultura;
            Pasta = Path.Combine(Path.GetTempPath(), "bootwhats-testes-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Pasta);
            Environment.CurrentDirectory = Pasta;
            CaminhoLocal.Raiz = Path.Combine(Pasta, "EvnoVex");
            MasterForm.InformacaoDoSistema.ConfiguracaoAdicional = new Classes.Model.ConfiguracaoAdicional();
            ArquivosServicos.SeDiretorioExiste();
            ConfigurcacaoServico.CriarArquivoDeConfiguracaoLocal();
            new BaseFireBird().VerificarSeBaseExiste();
            MasterForm.InformacaoDoSistema.EntidadeId = EntidadeId;
            MasterForm.InformacaoDoSistema.LicencaEmUsoId = LicencaId;
        }

        /// <summary>Call at the start of each test class; sets the thread's culture too.</summary>
        public static void Preparar()
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.DefaultThreadCurrentCulture;
            Thread.CurrentThread.CurrentUICulture = CultureInfo.DefaultThreadCurrentUICulture;
        }
    }
}
