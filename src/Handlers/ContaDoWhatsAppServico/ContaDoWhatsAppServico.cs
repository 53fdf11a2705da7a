/*
 * Keeps the database rows for up to five WhatsApp account slots in step with the numbers actually
 * connected. It also reads each slot's embedded WhatsApp Web page and sets status flags on the
 * matching form held by MasterForm. Account rows are seeded once as five empty slots;
 * AtualizarInformacoesDaContaDoWhatsApp then binds a phone number to a slot, moving, detaching or
 * clearing other rows so that a number ends on one slot. The page checks fetch
 * document.documentElement.outerHTML through WebView2 and inspect it with HtmlAgilityPack or a
 * text search. They write booleans such as CarregouHtml, QrCodeNaTela and ProntoParaChat, and
 * because they are async void, callers cannot await them and see results only through those flags.
 */
using BootWhats.DB.Repository;
using BootWhats.Forms.ContasDoWhatsApp.Conta01;
using BootWhats.Handlers.Enum;
using BootWhats.Model;
using HtmlAgilityPack;
using Microsoft.Web.WebView2.WinForms;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace BootWhats.Handlers.ContaDoWhatsAppServico
{
    /// <summary>
    /// Holds no state of its own; everything it reads or writes lives in the repositories or on
    /// MasterForm's static account forms.
    /// </summary>
    public static class ContaDoWhatsAppServico
    {
        /// <summary>
        /// Seeds five account rows numbered 1 to 5 for the current entity and license, so later
        /// binding has empty slots to fill. Every call adds five more rows;
        /// AtualizarInformacoesDaContaDoWhatsApp calls it only when the table is empty.
        /// </summary>
        public static void CriarContasIniciaisDoWhatsApp()
        {
            List<EmailDaContaDoGmail> emailDoGmail = EmailDaContaDoGmailRepository.GetListAll("")
                                             .Where(x => x.EmpresaId == MasterForm.InformacaoDoSistema.EntidadeId
                                                     && x.UsuarioId == MasterForm.InformacaoDoSistema.LicencaEmUsoId).ToList();

            // With no linked e-mail the rows get an empty string; with several, only the first
            // listed one is used.
            string emailDaContaDoGoogle = "";
            if (emailDoGmail.Count > 0)
            {
                emailDaContaDoGoogle = emailDoGmail[0].Email;
            }

            for (int i = 1; i < 6; i++)
            {
                // Each slot starts enabled, with a limit of 200 sends per day, an empty name and
                // number, LimiteDeEnvioAtingido false and a limit date in the year 1900, earlier
                // than any real send.
                ContaDoWhatsApp contaDoWhatsApp = new ContaDoWhatsApp
                {
                    Id = Guid.NewGuid(),
                    EntidadeId = MasterForm.InformacaoDoSistema.EntidadeId,
                    LicencaId = MasterForm.InformacaoDoSistema.LicencaEmUsoId,
                    DataLimiteDeEnvioAtingido = Convert.ToDateTime("1900/01/01"),
                    Habilitado = true,
                    LimiteDeEnvioAtingido = false,
                    LimiteDeEnvioPorDia = 200,
                    NomeDaConta = "",
                    NumeroDoWhatsApp = "",
                    NumeroDaConta = i,
                    EmailDaContaDoGoogle = emailDaContaDoGoogle
                };

                ContaDoWhatsAppRepository.Add(contaDoWhatsApp);
            }


        }

        /// <summary>
        /// Binds numeroDoWhatsApp to slot numeroDaConta. A row with NumeroDaConta 0 is detached: it
        /// keeps its number but shows on no slot, and it can be reattached when the same number
        /// logs in again. Both lookup lists below are snapshots taken before any update and are not
        /// refreshed. The queries span every row returned by GetListAll(""), not only the current
        /// license.
        /// </summary>
        public static void AtualizarInformacoesDaContaDoWhatsApp(int numeroDaConta, string numeroDoWhatsApp)
        {
            // On an empty table the five slots are created first, so the lookups below have rows
            // to work with.
            if (ContaDoWhatsAppRepository.GetListAll("").Count == 0)
            {
                CriarContasIniciaisDoWhatsApp();
            }

            var numeroDaContaLista = ContaDoWhatsAppRepository.GetListAll("").Where(x => x.NumeroDaConta == numeroDaConta).ToList();

            var numeroDoWhatsLista = ContaDoWhatsAppRepository.GetListAll("").Where(x => x.NumeroDoWhatsApp == numeroDoWhatsApp).ToList();

            // No row carries this slot number: fill the first row with an empty number, else
            // reattach a detached row already holding this phone, else report the account limit.
            if (numeroDaContaLista.Count == 0)
            {
                var numeroDoWhatsListaVazios = ContaDoWhatsAppRepository.GetListAll("").Where(x => x.NumeroDoWhatsApp == "").ToList();

                if (numeroDoWhatsListaVazios.Count > 0)
                {
                    ContaDoWhatsApp contaDoWhatsApp = ContaDoWhatsAppRepository.GetById(numeroDoWhatsListaVazios[0].Id);
                    contaDoWhatsApp.NumeroDaConta = numeroDaConta;
                    contaDoWhatsApp.NumeroDoWhatsApp = numeroDoWhatsApp;

                    ContaDoWhatsAppRepository.Update(contaDoWhatsApp);
                }
                else
                {
                    // Only a row on slot 0 is reattached; if the phone sits on another live slot,
                    // the limit message is shown instead.
                    if (numeroDoWhatsLista.Count > 0 && numeroDoWhatsLista[0].NumeroDaConta == 0)
                    {
                        ContaDoWhatsApp contaDoWhatsApp = ContaDoWhatsAppRepository.GetById(numeroDoWhatsLista[0].Id);
                        contaDoWhatsApp.NumeroDaConta = numeroDaConta;

                        ContaDoWhatsAppRepository.Update(contaDoWhatsApp);
                    }
                    else
                    {
                        MessageBox.Show("Seu limite de contas do WhatsApp foi atingida por favor exclua uma conta para adicionar uma nova conta.");
                        // The panel flagged to close is the requested slot's.
                        FecharPainelDaConta(numeroDaConta);
                    }


                }
            }
            else
            {
                // A slot already showing this same number needs no change; the checks below run
                // only when the slot's stored number differs.
                if (numeroDaContaLista[0].NumeroDoWhatsApp != numeroDoWhatsApp)
                {
                    // Simplest case: the slot is empty and the phone is new, so the phone is
                    // written straight into the slot's row.
                    if (numeroDoWhatsLista.Count == 0 && numeroDaContaLista[0].NumeroDoWhatsApp == "")
                    {
                        ContaDoWhatsApp contaDoWhatsApp = ContaDoWhatsAppRepository.GetById(numeroDaContaLista[0].Id);
                        contaDoWhatsApp.NumeroDoWhatsApp = numeroDoWhatsApp;


                        ContaDoWhatsAppRepository.Update(contaDoWhatsApp);
                    }
                    else
                    {
                        // The slot holds another phone and this phone is new. The old row is
                        // detached to slot 0, keeping its number, and the phone moves into the
                        // first row with an empty number. Example: slot 1 holds A and B logs in on
                        // slot 1; A's row becomes slot 0 and an empty row becomes slot 1 with B.
                        if (numeroDoWhatsLista.Count == 0)
                        {
                            ContaDoWhatsApp contaDoWhatsApp = ContaDoWhatsAppRepository.GetById(numeroDaContaLista[0].Id);
                            contaDoWhatsApp.NumeroDaConta = 0;

                            ContaDoWhatsAppRepository.Update(contaDoWhatsApp);

                            // This is queried fresh after the detach; the detached row still has a
                            // number, so it is not picked again.
                            var numeroDoWhatsListaVazios = ContaDoWhatsAppRepository.GetListAll("").Where(x => x.NumeroDoWhatsApp == "").ToList();

                            if (numeroDoWhatsListaVazios.Count > 0)
                            {
                                ContaDoWhatsApp contaDoWhatsApp2 = ContaDoWhatsAppRepository.GetById(numeroDoWhatsListaVazios[0].Id);
                                contaDoWhatsApp2.NumeroDaConta = numeroDaConta;
                                contaDoWhatsApp2.NumeroDoWhatsApp = numeroDoWhatsApp;

                                ContaDoWhatsAppRepository.Update(contaDoWhatsApp2);
                            }
                            else
                            {
                                MessageBox.Show("Seu limite de contas do WhatsApp foi atingida por favor exclua uma conta para adicionar uma nova conta.");
                                FecharPainelDaConta(numeroDaConta);
                            }
                        }
                    }

                    // The phone is already stored on some row, so the current slot row is detached
                    // and that row takes this slot. Example: slot 1 holds A and B is stored on
                    // slot 3; afterwards A's row is on slot 0, B's row is on slot 1, and no row
                    // holds slot 3. This also runs when the slot row was empty, moving that empty
                    // row to slot 0.
                    if (numeroDoWhatsLista.Count > 0)
                    {
                        ContaDoWhatsApp contaDoWhatsApp = ContaDoWhatsAppRepository.GetById(numeroDaContaLista[0].Id);
                        contaDoWhatsApp.NumeroDaConta = 0;

                        ContaDoWhatsAppRepository.Update(contaDoWhatsApp);

                        ContaDoWhatsApp contaDoWhatsApp2 = ContaDoWhatsAppRepository.GetById(numeroDoWhatsLista[0].Id);
                        contaDoWhatsApp2.NumeroDaConta = numeroDaConta;

                        ContaDoWhatsAppRepository.Update(contaDoWhatsApp2);
                    }
                }
            }


            // Final pass: if the phone still appears on more than one row, every copy not on
            // numeroDaConta is wiped (slot 0, empty number and name). After this, only copies on
            // the requested slot can remain.
            var numeroDaContaValidarLista = ContaDoWhatsAppRepository.GetListAll("").Where(x => x.NumeroDoWhatsApp == numeroDoWhatsApp).ToList();

            if (numeroDaContaValidarLista.Count > 1)
            {
                foreach (var item in numeroDaContaValidarLista)
                {
                    if (item.NumeroDaConta != numeroDaConta)
                    {
                        ContaDoWhatsApp contaDoWhatsApp = ContaDoWhatsAppRepository.GetById(item.Id);
                        contaDoWhatsApp.NumeroDaConta = 0;
                        contaDoWhatsApp.NumeroDoWhatsApp = "";
                        contaDoWhatsApp.NomeDaConta = "";

                        ContaDoWhatsAppRepository.Update(contaDoWhatsApp);


                        // Uses the slot number read before the wipe to flag that slot's panel to
                        // close; rows on slots 0, 4 or 5 are wiped without setting any panel flag.
                        FecharPainelDaConta(item.NumeroDaConta);
                    }
                }
            }


        }

        /// <summary>
        /// Flags the panel of slot 1, 2 or 3 to close; any other slot flags none.
        /// </summary>
        private static void FecharPainelDaConta(int numeroDaConta)
        {
            switch (numeroDaConta)
            {
                case 1:
                    MasterForm.ContaDoWhatsApp01.FecharPainel = true;
                    break;
                case 2:
                    MasterForm.ContaDoWhatsApp02.FecharPainel = true;
                    break;
                case 3:
                    MasterForm.ContaDoWhatsApp03.FecharPainel = true;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Blocks on .Result until the connected phone number is read from the page, then stores
        /// any non-empty number on account 01's form. An empty result leaves the stored number as
        /// it was.
        /// </summary>
        public static async void CarregarNumeroWhatsAppConectadoEmUso(this ContaWhatsApp01 contaWhatsApp, WebView2 browser, EContasDoWhatsApp contasDoWhatsApp)
        {
            var numeroWhatsApp = PrincipaisServico.CarregarNumeroDoCelularConectadoAsync(contaWhatsApp, browser).Result;

            if (numeroWhatsApp != "")
            {
                MasterForm.ContaDoWhatsApp01.NumeroTelefoneConecato = numeroWhatsApp;
                MasterForm.ContaDoWhatsApp01.IdSerializedDoBot = numeroWhatsApp;
            }
        }


        /// <summary>
        /// A number counts as identified when the form's NumeroTelefoneConecato is neither null nor
        /// empty. Slots 04 and 05, and any other value, return false.
        /// </summary>
        public static bool SeNumeroDoWhatAppEmUsoFoiIdentificado(EContasDoWhatsApp contasDoWhatsApp)
        {
            switch (contasDoWhatsApp)
            {
                case EContasDoWhatsApp.ContasDoWhatsApp01:
                    return MasterForm.ContaDoWhatsApp01.NumeroTelefoneConecato != "" && MasterForm.ContaDoWhatsApp01.NumeroTelefoneConecato != null;
                case EContasDoWhatsApp.ContasDoWhatsApp02:
                    return MasterForm.ContaDoWhatsApp02.NumeroTelefoneConecato != "" && MasterForm.ContaDoWhatsApp02.NumeroTelefoneConecato != null;
                case EContasDoWhatsApp.ContasDoWhatsApp03:
                    return MasterForm.ContaDoWhatsApp03.NumeroTelefoneConecato != "" && MasterForm.ContaDoWhatsApp03.NumeroTelefoneConecato != null;

                default:
                    return false;
            }
        }

        /// <summary>
        /// Sets CarregouHtml for the given slot. It is true when the page HTML could be read
        /// through the script and loaded into HtmlAgilityPack, and false when either step threw,
        /// for example while CoreWebView2 is not yet initialised.
        /// </summary>
        public static async void VerificarSeCarregouHtml(this ContaWhatsApp01 contaWhatsApp, WebView2 browser, EContasDoWhatsApp contasDoWhatsApp)
        {

            bool retorno = false;
            // The async lambda converts to Action, so InvokeAsync completes when the lambda
            // reaches its first await. The flag is written later, once the script result arrives
            // on the UI thread.
            await contaWhatsApp.InvokeAsync(async () =>
            {
                try
                {
                    // ExecuteScriptAsync returns the script result encoded as JSON, so htmlSource
                    // is a quoted, escaped string rather than raw markup.
                    var htmlSource = await browser.CoreWebView2.ExecuteScriptAsync("document.documentElement.outerHTML");


                    HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
                    doc.LoadHtml(htmlSource);

                    retorno = true;
                }
                catch (Exception)
                {
                    retorno = false;
                }

                switch (contasDoWhatsApp)
                {
                    case EContasDoWhatsApp.ContasDoWhatsApp01:
                        MasterForm.ContaDoWhatsApp01.CarregouHtml = retorno;
                        break;
                    case EContasDoWhatsApp.ContasDoWhatsApp02:
                        MasterForm.ContaDoWhatsApp02.CarregouHtml = retorno;
                        break;
                    case EContasDoWhatsApp.ContasDoWhatsApp03:
                        MasterForm.ContaDoWhatsApp03.CarregouHtml = retorno;
                        break;
                    case EContasDoWhatsApp.ContasDoWhatsApp04:
                        MasterForm.ContaDoWhatsApp04.CarregouHtml = retorno;
                        break;
                    case EContasDoWhatsApp.ContasDoWhatsApp05:
                        MasterForm.ContaDoWhatsApp05.CarregouHtml = retorno;
                        break;

                    default:
                        break;
                }

            });
        }

        /// <summary>
        /// Sets NumeroNaoEhWhatsApp on account 01 when the page text contains the Portuguese
        /// invalid-URL message. Other slots are left untouched, and any failure to read the page
        /// counts as false.
        /// </summary>
        public static async void VerificarSeNumeroNaoEhWhatsApp(WebView2 browser, EContasDoWhatsApp contasDoWhatsApp)
        {

            bool retorno = false;
            try
            {
                var htmlSource = await browser.CoreWebView2.ExecuteScriptAsync("document.documentElement.outerHTML");

                if (htmlSource.Contains("url é inválido."))
                {
                    retorno = true;
                }

            }
            catch (Exception)
            { }


            switch (contasDoWhatsApp)
            {
                case EContasDoWhatsApp.ContasDoWhatsApp01:
                    MasterForm.ContaDoWhatsApp01.NumeroNaoEhWhatsApp = retorno;
                    break;
                case EContasDoWhatsApp.ContasDoWhatsApp02:
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Looks for any element whose alt attribute contains 'Scan me!' and stores the answer in
        /// QrCodeNaTela on account 01 only. SelectNodes returns null when nothing matches, which
        /// maps to false; an exception also leaves false.
        /// </summary>
        public static async void VerificarSeEstaSolicitadoQr(WebView2 browser, EContasDoWhatsApp contasDoWhatsApp)
        {

            bool retorno = false;
            try
            {
                var htmlSource = await browser.CoreWebView2.ExecuteScriptAsync("document.documentElement.outerHTML");

                htmlSource = JToken.Parse(htmlSource).ToString();

                HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
                doc.LoadHtml(htmlSource);



                var allElementsWithClassFloat = doc.DocumentNode.SelectNodes("//*[contains(@alt,'Scan me!')]");
                if (allElementsWithClassFloat == null)
                {
                    retorno = false;
                }
                else
                {
                    retorno = true;
                }


            }
            catch (Exception)
            { }


            switch (contasDoWhatsApp)
            {
                case EContasDoWhatsApp.ContasDoWhatsApp01:
                    MasterForm.ContaDoWhatsApp01.QrCodeNaTela = retorno;
                    break;
                case EContasDoWhatsApp.ContasDoWhatsApp02:
                    break;

                default:
                    break;
            }
        }



        /// <summary>
        /// Decides whether the slot's chat screen is ready by running two XPath expressions from
        /// MasterForm.ScriptDoWhatsApp against the page HTML. The main expression runs first; the
        /// alternative runs only when the main one finds nothing, and a match from either sets
        /// ProntoParaChat true.
        /// </summary>
        public static async void VerificarSeEstaProntoParaChat(this ContaWhatsApp01 contaWhatsApp, WebView2 browser, EContasDoWhatsApp contasDoWhatsApp)
        {

            bool retorno = false;
            try
            {

                await contaWhatsApp.InvokeAsync(async () =>
                {
                    try
                    {
                    var htmlSource = await browser.CoreWebView2.ExecuteScriptAsync("document.documentElement.outerHTML");

                    // Parsing the JSON string and taking its value turns the escaped script result
                    // back into plain HTML, so the XPath queries see real tags and attributes.
                    htmlSource = JToken.Parse(htmlSource).ToString();

                    HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
                    doc.LoadHtml(htmlSource);



                    string tagHtml = MasterForm.ScriptDoWhatsApp.VerificarSeProntoParaChat;

                    string tagHtmlAuternativo = MasterForm.ScriptDoWhatsApp.VerificarSeProntoParaChatAuternativo;


                    var allElementsWithClassFloat = doc.DocumentNode.SelectNodes(tagHtml);
                    if (allElementsWithClassFloat == null)
                    {
                        retorno = false;

                        allElementsWithClassFloat = doc.DocumentNode.SelectNodes(tagHtmlAuternativo);

                        if (allElementsWithClassFloat == null)
                        {

                        }
                        else
                        {
                            retorno = true;
                        }

                    }
                    else
                    {
                        retorno = true;
                    }

                    // Written here, on the UI thread, with the result just computed.
                    switch (contasDoWhatsApp)
                    {
                        case EContasDoWhatsApp.ContasDoWhatsApp01:
                            MasterForm.ContaDoWhatsApp01.ProntoParaChat = retorno;
                            break;
                        case EContasDoWhatsApp.ContasDoWhatsApp02:
                            MasterForm.ContaDoWhatsApp02.ProntoParaChat = retorno;
                            break;
                        case EContasDoWhatsApp.ContasDoWhatsApp03:
                            MasterForm.ContaDoWhatsApp03.ProntoParaChat = retorno;
                            break;
                        case EContasDoWhatsApp.ContasDoWhatsApp04:
                            MasterForm.ContaDoWhatsApp04.ProntoParaChat = retorno;
                            break;
                        case EContasDoWhatsApp.ContasDoWhatsApp05:
                            MasterForm.ContaDoWhatsApp05.ProntoParaChat = retorno;
                            break;
                        default:
                            break;
                    }
                    }
                    catch (Exception)
                    { }
                });




            }
            catch (Exception)
            { }


            // Written a second time after the invoke, with whatever retorno holds at that moment;
            // an exception on the invoke path leaves it false here.
            switch (contasDoWhatsApp)
            {
                case EContasDoWhatsApp.ContasDoWhatsApp01:
                    MasterForm.ContaDoWhatsApp01.ProntoParaChat = retorno;
                    break;
                case EContasDoWhatsApp.ContasDoWhatsApp02:
                    MasterForm.ContaDoWhatsApp02.ProntoParaChat = retorno;
                    break;
                case EContasDoWhatsApp.ContasDoWhatsApp03:
                    MasterForm.ContaDoWhatsApp03.ProntoParaChat = retorno;
                    break;
                case EContasDoWhatsApp.ContasDoWhatsApp04:
                    MasterForm.ContaDoWhatsApp04.ProntoParaChat = retorno;
                    break;
                case EContasDoWhatsApp.ContasDoWhatsApp05:
                    MasterForm.ContaDoWhatsApp05.ProntoParaChat = retorno;
                    break;
                default:
                    break;
            }


        }


        /// <summary>
        /// Runs action on the thread that owns the form. From another thread it goes through
        /// BeginInvoke, and the returned Task completes when EndInvoke does. On the UI thread it
        /// runs inline and the Task is already complete.
        /// </summary>
        private static async Task InvokeAsync(this ContaWhatsApp01 contaWhatsApp, Action action)
        {
            if (contaWhatsApp.InvokeRequired)
            {
               await Task.Factory.FromAsync(contaWhatsApp.BeginInvoke(action), contaWhatsApp.EndInvoke); 
            }
            else
            {
                action();
            }
        }


        /// <summary>
        /// Returns the e-mail stored on the row whose NumeroDaConta equals the enum's integer
        /// value. It expects such a row to exist: with none, dados[0] throws; with several, the
        /// first listed wins.
        /// </summary>
        public static string EmailCadastradoNaContaDoWhatsApp(EContasDoWhatsApp contasDoWhatsApp)
        {
            string retorno = "";

            var dados = ContaDoWhatsAppRepository.GetListAll("").Where(x => x.NumeroDaConta==(int)contasDoWhatsApp).ToList();

            retorno = dados[0].EmailDaContaDoGoogle;

            return retorno;
        }
    }
}
