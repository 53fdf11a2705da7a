/*
 * Sends start-up and shutdown entries to the usage history through ApiServico. Each entry gets a
 * new Id, the current time, the license in use, an empty log with quantity 0, and a TipoDoLog
 * taken from the name of a TipoDeHistoricoDeUtilizacaoDoSistema member.
 */
using BootWhats.Handlers.ApiServico;
using BootWhats.Handlers.Enum;
using BootWhats.Model;
using System;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace BootWhats.Handlers.Extension.MasterFormExtension
{
    public static class HistoricoDeUtilizacaoDoSistemaExtension
    {
        /// <summary>
        /// Because this method is async void, the caller cannot await it or observe an exception
        /// from it.
        /// </summary>
        public static async void InserirHistoricoDeInicializacaoDoSistema(this MasterForm masterForm)
        {
            await InserirInicializacaoDoSistem();
        }

        /// <summary>
        /// The body has no await, so the entry is built and the API call is made synchronously
        /// before the returned task completes.
        /// </summary>
        private static async Task InserirInicializacaoDoSistem()
        {
            var licencaDeProdutoOnlineAdd = new HistoricoDeUtilizacaoDoSistema()
            {
                Id = Guid.NewGuid(),
                Data = DateTime.Now,
                LicencaDeProdutoId = MasterForm.InformacaoDoSistema.LicencaEmUsoId,
                Log = "",
                Quantidade = 0,
                TipoDoLog = TipoDeHistoricoDeUtilizacaoDoSistema.SistemaInicializado.ToString(),
            };


            var apiServico = new ApiServico.ApiServico();
            apiServico.InserirHistoricoDeUtilizacaoDoSistema(licencaDeProdutoOnlineAdd);
        }

        private static async void LogTimeReport_Shown(object sender, EventArgs e)
        {
            await InserirInicializacaoDoSistem();
        }

        /// <summary>
        /// Runs synchronously on the caller's thread, so the method returns only once the API call
        /// has returned.
        /// </summary>
        public static void InserirFinalizacaoDoSistema( this MasterForm masterForm)
        {
            var licencaDeProdutoOnlineAdd = new HistoricoDeUtilizacaoDoSistema()
            {
                Id = Guid.NewGuid(),
                Data = DateTime.Now,
                LicencaDeProdutoId = MasterForm.InformacaoDoSistema.LicencaEmUsoId,
                Log = "",
                Quantidade = 0,
                TipoDoLog = TipoDeHistoricoDeUtilizacaoDoSistema.SistemaFinalizado.ToString(),
            };


            var apiServico = new ApiServico.ApiServico();
            apiServico.InserirHistoricoDeUtilizacaoDoSistema(licencaDeProdutoOnlineAdd);
        }
    }
}
