/*
 * Ensures one Google account email is on record and reads that account's contact groups. Verificar
 * runs first: when no stored account exists, it prompts for an email, validates it and saves it
 * for the current company and license. GruposDaCantaDeEmail then gets an OAuth credential for the
 * email through GetClientCredential, builds the People service and collects every contact group
 * page by page.
 */
using BootWhats.DB.Repository;
using BootWhats.Handlers.ContaDoGoogleServico.Dto;
using BootWhats.Handlers.Uteis;
using BootWhats.Model;
using Google.Apis.Auth.OAuth2;
using Google.Apis.People.v1;
using Google.Apis.PeopleService.v1;
using Google.Apis.PeopleService.v1.Data;
using Google.Apis.Util.Store;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace BootWhats.Handlers.ContaDoGoogleServico
{
    public class ContaDoGoogleServico
    {
        /// <summary>
        /// Static client shared by the class. Each call to GruposDaCantaDeEmail replaces it, so it
        /// always belongs to the last account queried.
        /// </summary>
        static PeopleServiceService service;
        
        public static bool Verificar()
        {
            bool verificar = false;

            // Any existing record counts as configured. The prompt only runs when this list is
            // empty.
            List<EmailDaContaDoGmail> emailDaContaDoGmail = EmailDaContaDoGmailRepository.GetListAll("");

            if(emailDaContaDoGmail.Count < 1)
            {
                try
                {
                    string email = Classes.Prompt.ShowDialog("Informe seu e-mail da conta do Google", "Para continuar informe seu e-mail");

                    if(!Util.SeEmailEhValido(email))
                    {
                        MessageBox.Show("Informe um e-mail válido");
                        // An invalid email saves nothing and flags the system for restart.
                        MasterForm.InformacaoDoSistema.ReiniciarSistema = true;

                        return false;
                    }

                    // The new record is enabled and principal. It is tied to the current company
                    // id and uses the license in use as the user id, with the sync time set to
                    // now.
                    EmailDaContaDoGmail emailDaContaDoGmail1 = new EmailDaContaDoGmail()
                    {
                        Id = Guid.NewGuid(),
                        EmpresaId = MasterForm.InformacaoDoSistema.EntidadeId,
                        UsuarioId = MasterForm.InformacaoDoSistema.LicencaEmUsoId,
                        Email = email,
                        Habilitado = true,
                        Principal = true,
                        UltimaSincronizacaoContatos = DateTime.Now
                    };

                    EmailDaContaDoGmailRepository.Add(emailDaContaDoGmail1);
                }
                catch (Exception ex)
                {
                    // Covers failures in the prompt or in the repository insert. It returns false
                    // without setting the restart flag.
                    MessageBox.Show("Erro ao cadastrar nova licença: "+ex.Message);

                    return false;
                }

                MessageBox.Show("Conta do Google adicionada com sucesso.");
                
                return true;
            }
            else
            {
                verificar = true;

                return verificar;
            }
        }

        public static List<GrupoDoContatoDoGoogle> GruposDaCantaDeEmail(string gmail)
        {
            List<GrupoDoContatoDoGoogle> ret = new List<GrupoDoContatoDoGoogle>();

            UserCredential credential;

            credential = GetClientCredential(gmail);

            var initializer = new Google.Apis.Services.BaseClientService.Initializer()
            {
                HttpClientInitializer = credential,
                ApplicationName = "bootwhats",
            };
            
            service = new PeopleServiceService(initializer);

            var request = service.ContactGroups.List();

            ListContactGroupsResponse r = null;

            do
            {
                // Asks for up to 30 groups per call. The loop runs until no next-page token comes
                // back, so 70 groups take three calls returning 30, 30 and 10.
                request.PageSize = 30;
                r = request.Execute();

                foreach (var page in r.ContactGroups)
                {
                    GrupoDoContatoDoGoogle grupoRetorno = new GrupoDoContatoDoGoogle()
                    {
                        ETag = page.ETag,
                        FormattedName = page.FormattedName,
                        GroupType = page.GroupType,
                        MemberCount = page.MemberCount,
                        Name = page.Name,
                        ResourceName = page.ResourceName
                    };

                    ret.Add(grupoRetorno);
                }

                // Passing the token back makes the same request fetch the next page.
                request.PageToken = r.NextPageToken;

            } while (!String.IsNullOrEmpty(r.NextPageToken));

            return ret;
        }


        static UserCredential GetClientCredential(string email)
        {
            UserCredential credential;

            using (var stream = GenerateStreamFromString(MasterForm.ScriptDoGoogle.ClientSecret))
            {
                // Tokens are cached in a fixed credential folder. The true flag makes
                // FileDataStore use this path as given rather than placing it under the
                // application data folder.
                string credPath = Path.Combine("C:\\EvnoVex\\BooTWhats\\", "credential");

                FileDataStore fileDataStore = new FileDataStore(CaminhoLocal.Mapear(credPath), true);

                // The email is the store key, so each account keeps its own token. The first call
                // for an email opens a browser consent page, and .Result blocks the calling thread
                // until authorization ends.
                credential = GoogleWebAuthorizationBroker.AuthorizeAsync(
                    GoogleClientSecrets.Load(stream).Secrets,
                    new[] {
                        "https://www.googleapis.com/auth/contacts",
                        PeopleService.Scope.Contacts,
                        PeopleService.Scope.UserAddressesRead,
                        PeopleService.Scope.UserinfoProfile,
                    },
                    email,
                    CancellationToken.None,
                    fileDataStore).Result;
            }
            return credential;
        }

        /// <summary>
        /// Wraps the string's UTF-8 bytes in a new MemoryStream positioned at the start. The caller
        /// must dispose it, as GetClientCredential does with using.
        /// </summary>
        public static Stream GenerateStreamFromString(string s)
        {
            return new MemoryStream(Encoding.UTF8.GetBytes(s));
        }
    }
}
