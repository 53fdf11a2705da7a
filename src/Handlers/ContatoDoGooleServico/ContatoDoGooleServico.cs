/*
 * Wraps the Google People API for a desktop app. Each method that calls the API signs in for the
 * given Google account, builds a fresh PeopleServiceService, runs its requests, and maps results
 * to or from the local Contato model. Sign-in always uses the client secret text held in
 * MasterForm.ScriptDoGoogle and a token store on disk keyed by the account email, so a token
 * already saved for that email can be reused. The list methods page through results until no
 * next-page token remains. The import then flattens each Person, builds a Contato, and saves it
 * through ContatoRepository only when SeEstaCadastrado finds no stored row with the same Google
 * resource name.
 */
using BootWhats.DB.Repository;
using BootWhats.Handlers.ContaDoGoogleServico.Dto;
using BootWhats.Handlers.ContatoDoGooleServico.Dto;
using BootWhats.Handlers.ContatoDoGooleServico.Handlers;
using BootWhats.Handlers.Uteis;
using BootWhats.Model;
using Google.Apis.Auth.OAuth2;
using Google.Apis.PeopleService.v1;
using Google.Apis.PeopleService.v1.Data;
using Google.Apis.Services;
using Google.Apis.Util.Store;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using PeopleService = Google.Apis.People.v1.PeopleService;

namespace BootWhats.Handlers.ContatoDoGooleServico
{
    public class ContatoDoGooleServico
    {
        /// <summary>
        /// Holds the service built by whichever method ran last, so it carries that call's account.
        /// Each method reassigns it before use, and none reads a value left by an earlier call.
        /// </summary>
        static PeopleServiceService _service;
        /// <summary>
        /// Authorizes one Google account and returns the credential that every write method in this
        /// class passes to BaseClientService.Initializer. Blocking on .Result makes the call
        /// synchronous for every caller, including the async group methods.
        /// </summary>
        public static UserCredential GetClientCredential(string email)
        {
            UserCredential credential;
            // GoogleClientSecrets.Load reads from a stream, so the secret text is wrapped in one
            // here. The using block disposes it once the secrets are loaded.
            using (var stream = GenerateStreamFromString(MasterForm.ScriptDoGoogle.ClientSecret))
            {
                string credPath = Path.Combine(@"C:\EvnoVex\BooTWhats\", "credential");

                if (!File.Exists(CaminhoLocal.Mapear(credPath + $@"\Google.Apis.Auth.OAuth2.Responses.TokenResponse-{email}")))
                {
                }


                var clientSecrets = GoogleClientSecrets.Load(stream).Secrets;

                // The email is the user key for FileDataStore, so each account gets its own token
                // entry in the credential folder. Passing true makes FileDataStore use credPath as
                // a full path rather than a folder under the user's application data. When no
                // usable token exists for the key, the broker starts the interactive browser
                // consent flow.
                credential = GoogleWebAuthorizationBroker.AuthorizeAsync(
                   clientSecrets,

                   new[] {
                        "https://www.googleapis.com/auth/contacts",
                        PeopleService.Scope.Contacts,
                        PeopleService.Scope.UserAddressesRead,
                        PeopleService.Scope.UserinfoProfile,

                   },
                   email,
                   CancellationToken.None,
                   new FileDataStore(CaminhoLocal.Mapear(credPath), true)).Result;
            }
            return credential;
        }
        /// <summary>
        /// Encodes the whole string as UTF-8 into a new MemoryStream positioned at its start, ready
        /// to read. The caller owns the stream and disposes it.
        /// </summary>
        public static Stream GenerateStreamFromString(string s)
        {
            return new MemoryStream(Encoding.UTF8.GetBytes(s));
        }
        /// <summary>
        /// Returns every contact group the API lists for the account, copied into
        /// GrupoDoContatoDoGoogle. GroupType lets callers tell system groups from user-made ones.
        /// </summary>
        public static List<GrupoDoContatoDoGoogle> GruposDaCantaDeEmail(string gmail)
        {
            var grupos = new List<GrupoDoContatoDoGoogle>();
            UserCredential credential = GetClientCredential(gmail);
            // Create the service.
            var initializer = new BaseClientService.Initializer
            {
                HttpClientInitializer = credential,
                ApplicationName = "bootwhats",
            };
            // The service is stored in the shared static field before the group request is built
            // from it.
            _service = new PeopleServiceService(initializer);
            var grupoRequest = _service.ContactGroups.List();

            var result = new ListContactGroupsResponse();
            do
            {
                // Requests 30 groups per page. The token from each response is fed back into the
                // same request object, and the loop stops when the response carries no next token,
                // so a single-page account costs exactly one call.
                grupoRequest.PageSize = 30;
                result = grupoRequest.Execute();

                foreach (var grupo in result.ContactGroups)
                {
                    // Only these fields are kept. ResourceName, of the form contactGroups/..., is
                    // the value the membership methods later take as grupoDoContatoDoGoogle.
                    var groupoEstruturaLocal = new GrupoDoContatoDoGoogle()
                    {
                        ETag = grupo.ETag,
                        FormattedName = grupo.FormattedName,
                        GroupType = grupo.GroupType,
                        MemberCount = grupo.MemberCount,
                        Name = grupo.Name,
                        ResourceName = grupo.ResourceName
                    };
                    grupos.Add(groupoEstruturaLocal);
                }
                grupoRequest.PageToken = result.NextPageToken;

            } while (!String.IsNullOrEmpty(result.NextPageToken));
            return grupos;
        }
        /// <summary>
        /// Creates a group with the given name on the account. The created group in the response is
        /// not returned, so a caller that needs its resource name must list the groups again with
        /// GruposDaCantaDeEmail.
        /// </summary>
        public static void CriarGrupoDaCantaDeEmail(string contaDoGoogle, string nomeDoGrupo)
        {
            UserCredential credential = GetClientCredential(contaDoGoogle);
            // Create the service.
            var initializer = new BaseClientService.Initializer
            {
                HttpClientInitializer = credential,
                ApplicationName = "bootwhats",
            };
            // This local variable has the same name as the static field and hides it, so this
            // method leaves _service as the previous call set it.
            PeopleServiceService _service = new PeopleServiceService(initializer);
            Google.Apis.PeopleService.v1.Data.ContactGroup contactGroup = new Google.Apis.PeopleService.v1.Data.ContactGroup();
            contactGroup.Name = nomeDoGrupo;

            Google.Apis.PeopleService.v1.Data.CreateContactGroupRequest requestBody = new Google.Apis.PeopleService.v1.Data.CreateContactGroupRequest();
            requestBody.ContactGroup = contactGroup;

            Google.Apis.PeopleService.v1.ContactGroupsResource.CreateRequest request = _service.ContactGroups.Create(requestBody);
            Google.Apis.PeopleService.v1.Data.ContactGroup response = request.Execute();


        }
        /// <summary>
        /// Adds one contact, given by its people/... resource name, to one group, given by its
        /// contactGroups/... resource name. The API call is awaited, so request errors surface
        /// through the returned task.
        /// </summary>
        public static async Task AddContatoAoGoogleAGrupo(string resourceNameDoContato, string grupoDoContatoDoGoogle, string contaDoGoogle)
        {
            ModifyContactGroupMembersRequest body = new ModifyContactGroupMembersRequest();
            UserCredential credential = GetClientCredential(contaDoGoogle);
            // Create the service.
            var initializer = new BaseClientService.Initializer
            {
                HttpClientInitializer = credential,
                ApplicationName = "bootwhats",
            };
            IList<string> resourceNamesToAdd = new List<string>();
            resourceNamesToAdd.Add(resourceNameDoContato);
            _service = new PeopleServiceService(initializer);
            body.ResourceNamesToAdd = resourceNamesToAdd;
            // Setting this to null leaves the remove list out of the body, so this request only
            // adds.
            body.ResourceNamesToRemove = null;
            global::Google.Apis.PeopleService.v1.ContactGroupsResource.MembersResource.ModifyRequest request = _service.ContactGroups.Members.Modify(body, grupoDoContatoDoGoogle);
            var response = await request.ExecuteAsync();
        }
        /// <summary>
        /// Mirrors AddContatoAoGoogleAGrupo but removes the contact from the group; the same
        /// resource-name forms apply.
        /// </summary>
        public static async Task RemoveContatoAoGoogleAGrupo(string resourceNameDoContato, string grupoDoContatoDoGoogle, string contaDoGoogle)
        {
            ModifyContactGroupMembersRequest body = new ModifyContactGroupMembersRequest();
            UserCredential credential = GetClientCredential(contaDoGoogle);
            // Create the service.
            var initializer = new BaseClientService.Initializer
            {
                HttpClientInitializer = credential,
                ApplicationName = "bootwhats",
            };
            IList<string> resourceNamesToDelete = new List<string>();
            resourceNamesToDelete.Add(resourceNameDoContato);
            _service = new PeopleServiceService(initializer);
            // Setting the add list to null makes this request only remove.
            body.ResourceNamesToAdd = null;
            body.ResourceNamesToRemove = resourceNamesToDelete;
            global::Google.Apis.PeopleService.v1.ContactGroupsResource.MembersResource.ModifyRequest request = _service.ContactGroups.Members.Modify(body, grupoDoContatoDoGoogle);
            var response = await request.ExecuteAsync();
        }
        /// <summary>
        /// Creates a Google contact from a local Contato with one name, four phone slots and one
        /// nickname. It returns the server-assigned people/... resource name, which the group and
        /// delete methods take as their contact argument.
        /// </summary>
        public static string AddContatoAoGoogle(Contato contato, string contaDoGoogle, string DDDPadrao)
        {
            string resourceName = "";
            var name = new Person();
            string givenNameMax3 = "";
            // A contact whose full name is exactly "" gets a generated given name: "Contato_"
            // followed by only the digits of DateTime.Now.ToString(). The regex drops the slashes,
            // colons and spaces of the current culture's format, so the name changes every second.
            if (contato.NomeCompleto == "")
            {
                Regex rgx = new Regex("[^\\d]"); // "[^\d]" = "[^0-9]";
                givenNameMax3 = "Contato_" + rgx.Replace(DateTime.Now.ToString(), "");
            }
            else
            {
                givenNameMax3 = contato.NomeCompleto;

            }
            IList<Google.Apis.PeopleService.v1.Data.Name> names = null;
            // An empty Tratamento is sent as null so no blank honorific prefix is created. The
            // whole full name goes into GivenName, with no split into middle or family name.
            names = new List<Google.Apis.PeopleService.v1.Data.Name>()
                {
                    new Google.Apis.PeopleService.v1.Data.Name() {  HonorificPrefix = contato.Tratamento == "" ? null : contato.Tratamento, GivenName = givenNameMax3 },

                };
            IList<PhoneNumber> phoneNumbers = null;

            // All four slots are always sent, even when their value is empty. Each number goes
            // through Tratar.Tratartelefone with true as its third argument. An answer of
            // "Inválido" becomes an empty value; any other answer is sent as is, so the call runs
            // twice per number.
            phoneNumbers = new List<PhoneNumber>()
            {
                 new PhoneNumber(){Type=contato.Telefone01Tipo, Value = Tratar.Tratartelefone(contato.Telefone01,DDDPadrao,true) == "Inválido" ? "" : Tratar.Tratartelefone(contato.Telefone01,DDDPadrao,true)},
                  new PhoneNumber(){Type=contato.Telefone02Tipo, Value=Tratar.Tratartelefone(contato.Telefone02,DDDPadrao,true) == "Inválido" ? "" : Tratar.Tratartelefone(contato.Telefone02,DDDPadrao,true)},
                   new PhoneNumber(){Type=contato.Telefone03Tipo, Value=Tratar.Tratartelefone(contato.Telefone03,DDDPadrao,true) == "Inválido" ? "" :  Tratar.Tratartelefone(contato.Telefone03,DDDPadrao,true)},
                    new PhoneNumber(){Type=contato.Telefone04Tipo, Value=Tratar.Tratartelefone(contato.Telefone04,DDDPadrao,true) == "Inválido" ? "" : Tratar.Tratartelefone(contato.Telefone04,DDDPadrao,true)},
            };
            // Cognome becomes the single nickname entry and is sent even when empty.
            IList<Google.Apis.PeopleService.v1.Data.Nickname> nickname = new List<Google.Apis.PeopleService.v1.Data.Nickname>()
            {
                new Google.Apis.PeopleService.v1.Data.Nickname(){Value=contato.Cognome}
            };
            name.Names = names;
            name.PhoneNumbers = phoneNumbers;
            name.Nicknames = nickname;
            UserCredential credential = GetClientCredential(contaDoGoogle);
            // Create the service.
            var initializer = new BaseClientService.Initializer
            {
                HttpClientInitializer = credential,
                ApplicationName = "bootwhats",
            };
            _service = new PeopleServiceService(initializer);
            global::Google.Apis.PeopleService.v1.PeopleResource.CreateContactRequest request = _service.People.CreateContact(name);
            // The create call runs synchronously. Only the ResourceName of the returned Person is
            // kept.
            Person response = request.Execute();
            resourceName = response.ResourceName;

            return resourceName;
        }
        /// <summary>
        /// Deletes the Google contact identified by a people/... resource name, such as one
        /// returned by AddContatoAoGoogle.
        /// </summary>
        public static void DeleteContatoDoGoogle(string resourceName, string contaDoGoogle)
        {
            UserCredential credential = GetClientCredential(contaDoGoogle);
            // Create the service.
            var initializer = new BaseClientService.Initializer
            {
                HttpClientInitializer = credential,
                ApplicationName = "bootwhats",
            };
            _service = new PeopleServiceService(initializer);
            global::Google.Apis.PeopleService.v1.PeopleResource.DeleteContactRequest request = _service.People.DeleteContact(resourceName);
            var response = request.ExecuteAsync();

        }
        /// <summary>
        /// Returns every contact of the account as raw Person objects, oldest modification first.
        /// The sign-in is written inline rather than calling GetClientCredential: it adds the
        /// contacts.readonly scope beside the full contacts scope and uses the same token folder
        /// and email key.
        /// </summary>
        public static List<Person> ListarContatoDaContaGoogle(string emailDacontaDoGoogle)
        {
            List<Person> contatosDaConta = new List<Person>();

            UserCredential credential;
            using (var stream = GenerateStreamFromString(MasterForm.ScriptDoGoogle.ClientSecret))
            {

                string credPath = Path.Combine(@"C:\EvnoVex\BooTWhats\", "credential");

                credential = GoogleWebAuthorizationBroker.AuthorizeAsync(
                    GoogleClientSecrets.Load(stream).Secrets,


                       new[] {
                            "https://www.googleapis.com/auth/contacts.readonly",
                            PeopleService.Scope.Contacts,
                        PeopleService.Scope.UserAddressesRead,
                        PeopleService.Scope.UserinfoProfile,


                    },
                 emailDacontaDoGoogle,
                 CancellationToken.None,
                 new FileDataStore(CaminhoLocal.Mapear(credPath), true)).Result;


            }
            var initializer = new BaseClientService.Initializer
            {
                HttpClientInitializer = credential,
                ApplicationName = "bootwhats",
            };
            _service = new PeopleServiceService(initializer);
            // "people/me" lists the connections of the signed-in account itself.
            var listRequest = _service.People.Connections.List("people/me");
            ListConnectionsResponse results = null;
            do
            {
                // Sort order, field mask and page size are set on every pass with the same values,
                // so only PageToken changes between pages.
                listRequest.SortOrder = PeopleResource.ConnectionsResource.ListRequest.SortOrderEnum.LASTMODIFIEDASCENDING;
                // The mask names the person fields the response should carry. Fields not named are
                // left out, which is why callers test each collection for null before reading it.
                listRequest.RequestMaskIncludeField = "person.addresses,person.biographies,person.birthdays,person.emailAddresses,person.genders,person.names,person.organizations,person.Occupations,person.phoneNumbers,person.relations,person.Nicknames,person.Photos,person.skills,person.memberships,person.metadata,person.events";
                // Asks for 2000 contacts per page. The loop ends when NextPageToken comes back
                // null or empty.
                listRequest.PageSize = 2000;
                results = listRequest.Execute();
                // A page without connections leaves Connections null; it is skipped, so an account
                // with no contacts yields an empty list.
                if (results.Connections != null)
                {
                    foreach (var contato in results.Connections)
                    {
                        contatosDaConta.Add(contato);
                    }
                }
                listRequest.PageToken = results.NextPageToken;

            } while (!string.IsNullOrEmpty(results.NextPageToken));

            return contatosDaConta;
        }
        /// <summary>
        /// Pulls every contact of the account and stores each one not yet saved under the given
        /// entity and license. Each Person is flattened into a ContactEventArgs, passed through
        /// ContatoDoGooleServicoHandlers.TratarlarguraDosCamposDoContatos, and the returned values
        /// build the Contato.
        /// </summary>
        public static void ImportarContatosDaAgendaParaOGestor(Guid entidadeId, Guid licencaId, string emailDacontaDoGoogle, string dDDPadrao)
        {
            DateTime saoPaulo = DateTime.Now;
            DateTime brasilia = TimeZoneServico.Brasil();
            TimeSpan diferenca = (Convert.ToDateTime(brasilia) - Convert.ToDateTime(saoPaulo));

            UserCredential credential;
            using (var stream = GenerateStreamFromString(MasterForm.ScriptDoGoogle.ClientSecret))
            {

                string credPath = Path.Combine(@"C:\EvnoVex\BooTWhats\", "credential");

                credential = GoogleWebAuthorizationBroker.AuthorizeAsync(
                   GoogleClientSecrets.Load(stream).Secrets,


                    new[] {
                            "https://www.googleapis.com/auth/contacts.readonly",
                            PeopleService.Scope.Contacts,
                        PeopleService.Scope.UserAddressesRead,
                        PeopleService.Scope.UserinfoProfile,


                    },
                 emailDacontaDoGoogle,
                 CancellationToken.None,
                 new FileDataStore(CaminhoLocal.Mapear(credPath), true)).Result;
            }
            var initializer = new BaseClientService.Initializer
            {
                HttpClientInitializer = credential,
                ApplicationName = "bootwhats",
            };
            _service = new PeopleServiceService(initializer);
            // The loop pages exactly like ListarContatoDaContaGoogle, but collects into
            // contactList before any mapping starts.
            var listRequest = _service.People.Connections.List("people/me");
            var contactList = new List<Person>();
            ListConnectionsResponse results = null;
            do
            {
                // The field mask matches ListarContatoDaContaGoogle except that person.Occupations
                // is left out. Pages hold 200 contacts, and no sort order is set.
                listRequest.RequestMaskIncludeField = "person.addresses,person.biographies,person.birthdays,person.emailAddresses,person.genders,person.names,person.organizations,person.phoneNumbers,person.relations,person.Nicknames,person.Photos,person.skills,person.memberships,person.metadata,person.events";

                listRequest.PageSize = 200;
                results = listRequest.Execute();
                if (results.Connections != null)
                {
                    foreach (var contato in results.Connections)
                    {
                        contactList.Add(contato);
                    }
                }
                listRequest.PageToken = results.NextPageToken;

            } while (!string.IsNullOrEmpty(results.NextPageToken));
            string total = "";
            // Each Person is mapped on its own into a new ContactEventArgs. For names, nicknames,
            // genders, photos, relations, e-mails, biographies, birthdays and organizations, only
            // the first entry is read.
            foreach (var dado in contactList)
            {
                total = "";
                var eventArgs = new ContactEventArgs();
                if (dado.Memberships != null)
                {
                    foreach (var grupo in dado.Memberships)
                    {
                        if (total == "")
                        {
                            total = total + "contactGroups/" + grupo.ContactGroupMembership.ContactGroupId;
                        }
                        else
                        {
                            total = total + ",contactGroups/" + grupo.ContactGroupMembership.ContactGroupId;
                        }

                    }
                }
                if (dado.Names != null)
                {
                    eventArgs.tratamento = dado.Names[0].HonorificPrefix;
                    eventArgs.firstName = dado.Names[0].GivenName;
                    eventArgs.lastName = dado.Names[0].FamilyName;
                    eventArgs.middleName = dado.Names[0].MiddleName;
                }
                if (dado.Nicknames != null)
                {
                    eventArgs.nickname = dado.Nicknames[0].Value;
                }


                // Takes the update time of the first metadata source, converted with
                // Convert.ToDateTime.
                if (dado.Metadata.Sources != null)
                {
                    eventArgs.upDateTime = Convert.ToDateTime(dado.Metadata.Sources[0].UpdateTime);
                }

                if (dado.Genders != null)
                {
                    eventArgs.gender = dado.Genders[0].Value;
                    // The gender values male and female, in any letter case, become Portuguese
                    // labels. Any other value is kept as the API sent it.
                    if (eventArgs.gender.ToLower() == "male")
                    {
                        eventArgs.gender = "Masculino";
                    }
                    if (eventArgs.gender.ToLower() == "female")
                    {
                        eventArgs.gender = "Feminino";
                    }



                }

                if (dado.Photos != null)
                {
                    eventArgs.photo = dado.Photos[0].Url;
                }


                if (dado.Relations != null)
                {
                    eventArgs.relations = dado.Relations[0].Person;
                }


                // Each work address overwrites the business fields, and every address of any other
                // type overwrites the private ones, so with several addresses of one kind the last
                // one wins. PoBox fills privateNumero and ExtendedAddress fills neighborhood.
                if (dado.Addresses != null)
                {
                    foreach (var address in dado.Addresses)
                    {
                        if (address.Type == "work")
                        {
                            eventArgs.businessStreet = address.StreetAddress;
                            eventArgs.businessCity = address.City;
                            eventArgs.businessRegion = address.Region;
                            eventArgs.businessPostcode = address.PostalCode;
                            eventArgs.businessCountry = address.Country;
                        }
                        else
                        {
                            eventArgs.privateNumero = address.PoBox;
                            eventArgs.privateStreet = address.StreetAddress;
                            eventArgs.neighborhood = address.ExtendedAddress;
                            eventArgs.privateCity = address.City;
                            eventArgs.privateRegion = address.Region;
                            eventArgs.privatePostcode = address.PostalCode;
                            eventArgs.privateCountry = address.Country;
                        }
                    }
                }

                var telefone01 = "";
                var telefone02 = "";
                var telefone03 = "";
                var telefone04 = "";
                var telefoneTipo01 = "";
                var telefoneTipo02 = "";
                var telefoneTipo03 = "";
                var telefoneTipo04 = "";


                // Only the first four numbers are kept, by position; a fifth or later number
                // matches no case of the switch. Each slot prefers the API's CanonicalForm and
                // falls back to the typed Value, and slots with no number stay "".
                if (dado.PhoneNumbers != null)
                {
                    int i = 0;
                    foreach (var item in dado.PhoneNumbers)
                    {
                        switch (i)
                        {
                            case 0:
                                telefone01 = (item.CanonicalForm == null ? item.Value : item.CanonicalForm);
                                telefoneTipo01 = item.Type;
                                break;
                            case 1:
                                telefone02 = (item.CanonicalForm == null ? item.Value : item.CanonicalForm);
                                telefoneTipo02 = item.Type;
                                break;
                            case 2:
                                telefone03 = (item.CanonicalForm == null ? item.Value : item.CanonicalForm);
                                telefoneTipo03 = item.Type;
                                break;
                            case 3:
                                telefone04 = (item.CanonicalForm == null ? item.Value : item.CanonicalForm);
                                telefoneTipo04 = item.Type;
                                break;

                        }
                        i = i + 1;
                    }

                }

                if (dado.EmailAddresses != null)
                {
                    eventArgs.privateEmail = dado.EmailAddresses[0].Value;
                }

                // The first biography becomes notes and is appended after a line break when notes
                // already has text. The result is cut to its first 8000 characters, so a
                // 9000-character biography keeps characters 0 through 7999.
                if (dado.Biographies != null)
                {
                    if (!string.IsNullOrEmpty(eventArgs.notes))
                    {
                        eventArgs.notes = eventArgs.notes + Environment.NewLine + dado.Biographies[0].Value;
                        if (eventArgs.notes.Length > 8000)
                        {
                            eventArgs.notes = eventArgs.notes.Substring(0, 8000);
                        }
                    }
                    else
                    {
                        eventArgs.notes = dado.Biographies[0].Value;
                        if (eventArgs.notes.Length > 8000)
                        {
                            eventArgs.notes = eventArgs.notes.Substring(0, 8000);
                        }
                    }

                }

                // A structured birthday keeps its month and day, and a missing year becomes 1900.
                // Without a structured date, the free-text form is parsed under the current
                // culture, and text that does not parse leaves the birthday unset.
                if (dado.Birthdays != null && dado.Birthdays[0].Date != null)
                {
                    eventArgs.birthday = new DateTime(dado.Birthdays[0].Date.Year ?? 1900,
                       dado.Birthdays[0].Date.Month.Value,
                       dado.Birthdays[0].Date.Day.Value);

                }
                else
                {
                    if (dado.Birthdays != null && DateTime.TryParse(dado.Birthdays[0].Text, out DateTime aniversario))
                    {
                        eventArgs.birthday = aniversario;
                    }
                }

                if (dado.Organizations != null)
                {
                    eventArgs.company = dado.Organizations[0].Name;
                    eventArgs.jobTitle = dado.Organizations[0].Title;
                }

                // Id is a fresh Guid for the local row. The link to Google is kept in
                // ContatoGooglepersonid, which SeEstaCadastrado matches on.
                var id = Guid.NewGuid();
                var DadosTratadosPelosLimitesDeCampo = ContatoDoGooleServicoHandlers.TratarlarguraDosCamposDoContatos(eventArgs);
                // Name parts are joined with single spaces, and null parts concatenate as empty,
                // so a contact with only a first name "Ana" is stored as "Ana" followed by two
                // spaces. Each phone goes through Tratar.Tratartelefone with false as its third
                // argument. On an "Inválido" answer the raw text is kept, whereas
                // AddContatoAoGoogle sends an empty value.
                var dadoDoContato = new Contato()
                {
                    Etag = dado.ETag,
                    Id = id,
                    EntidadeId = entidadeId,
                    LicencaId = licencaId,
                    Tratamento = DadosTratadosPelosLimitesDeCampo.tratamento ?? "",
                    NomeCompleto = DadosTratadosPelosLimitesDeCampo.firstName + " " + DadosTratadosPelosLimitesDeCampo.middleName + " " + DadosTratadosPelosLimitesDeCampo.lastName,
                    Cognome = DadosTratadosPelosLimitesDeCampo.nickname ?? "",
                    Telefone01 = Tratar.Tratartelefone(telefone01, dDDPadrao, false) == "Inválido" ? telefone01 : Tratar.Tratartelefone(telefone01, dDDPadrao, false),
                    Telefone01Tipo = telefoneTipo01,
                    Telefone02 = Tratar.Tratartelefone(telefone02, dDDPadrao, false) == "Inválido" ? telefone02 : Tratar.Tratartelefone(telefone02, dDDPadrao, false),
                    Telefone02Tipo = telefoneTipo02,
                    Telefone03 = Tratar.Tratartelefone(telefone03, dDDPadrao, false) == "Inválido" ? telefone03 : Tratar.Tratartelefone(telefone03, dDDPadrao, false),
                    Telefone03Tipo = telefoneTipo03,
                    Telefone04 = Tratar.Tratartelefone(telefone04, dDDPadrao, false) == "Inválido" ? telefone04 : Tratar.Tratartelefone(telefone04, dDDPadrao, false),
                    Telefone04Tipo = telefoneTipo04,
                    ContatoGooglepersonid = dado.ResourceName

                };

                try
                {
                    // SeEstaCadastrado runs once per contact. Any exception from that check or
                    // from the insert is caught, that contact is not stored, and the loop moves on
                    // to the next one.
                    if (SeEstaCadastrado(dadoDoContato.ContatoGooglepersonid) == false)
                    {
                        ContatoRepository.Add(dadoDoContato);
                    }
                }
                catch (Exception)
                {
                }


            }
        }
        /// <summary>
        /// Fetches one contact by resource name and maps it to a Contato without saving it.
        /// EntidadeId and LicencaId are left unset and Id is a new Guid on every call, so the
        /// caller fills in or replaces what it needs.
        /// </summary>
        public static Contato DadosDoContatoPeloResourceName(string resourceName, string contaDoGoogle, string dDDPadrao)
        {
            Contato contato = new Contato();

            UserCredential credential;
            using (var stream = GenerateStreamFromString(MasterForm.ScriptDoGoogle.ClientSecret))
            {

                string credPath = Path.Combine(@"C:\EvnoVex\BooTWhats\", "credential");

                credential = GoogleWebAuthorizationBroker.AuthorizeAsync(
                    GoogleClientSecrets.Load(stream).Secrets,


                       new[] {
                            "https://www.googleapis.com/auth/contacts.readonly",
                            PeopleService.Scope.Contacts,
                        PeopleService.Scope.UserAddressesRead,
                        PeopleService.Scope.UserinfoProfile,


                    },
                 contaDoGoogle,
                 CancellationToken.None,
                 new FileDataStore(CaminhoLocal.Mapear(credPath), true)).Result;
            }
            var initializer = new BaseClientService.Initializer
            {
                HttpClientInitializer = credential,
                ApplicationName = "bootwhats",
            };

            _service = new PeopleServiceService(initializer);
            // A single Get request. Its field mask matches the list mask of
            // ListarContatoDaContaGoogle.
            var pdl = _service.People.Get(resourceName);
            pdl.RequestMaskIncludeField = "person.addresses,person.biographies,person.birthdays,person.Occupations,person.emailAddresses,person.genders,person.names,person.organizations,person.phoneNumbers,person.relations,person.Nicknames,person.Photos,person.skills,person.memberships,person.metadata,person.events";
            var contatoDaAgenda = pdl.Execute();
            DateTime localizacao = new DateTime();
            var eventArgs = new ContactEventArgs();
            if (contatoDaAgenda.Metadata.Sources != null)
            {
                localizacao = Convert.ToDateTime(contatoDaAgenda.Metadata.Sources[0].UpdateTime);
            }
            //buscando a profissão
            if (contatoDaAgenda.Occupations != null)
            {
                eventArgs.profissao = contatoDaAgenda.Occupations[0].Value;
            }


            var total = "";
            if (contatoDaAgenda.Memberships != null)
            {
                foreach (var grupo in contatoDaAgenda.Memberships)
                {
                    if (total == "")
                    {
                        total = total + "contactGroups/" + grupo.ContactGroupMembership.ContactGroupId;
                    }
                    else
                    {
                        total = total + ",contactGroups/" + grupo.ContactGroupMembership.ContactGroupId;
                    }

                }
            }
            if (contatoDaAgenda.Names != null)
            {
                eventArgs.tratamento = contatoDaAgenda.Names[0].HonorificPrefix;
                eventArgs.firstName = contatoDaAgenda.Names[0].GivenName;
                eventArgs.lastName = contatoDaAgenda.Names[0].FamilyName;
                eventArgs.middleName = contatoDaAgenda.Names[0].MiddleName;
            }
            if (contatoDaAgenda.Nicknames != null)
            {
                eventArgs.nickname = contatoDaAgenda.Nicknames[0].Value;
            }

            if (contatoDaAgenda.Genders != null)
            {
                eventArgs.gender = contatoDaAgenda.Genders[0].Value;
                if (eventArgs.gender.ToLower() == "male")
                {
                    eventArgs.gender = "Masculino";
                }
                if (eventArgs.gender.ToLower() == "female")
                {
                    eventArgs.gender = "Feminino";
                }



            }

            if (contatoDaAgenda.Photos != null)
            {
                // Unlike the import, this takes the second photo when there is more than one, and
                // the first otherwise.
                eventArgs.photo = contatoDaAgenda.Photos.Count > 1 ? contatoDaAgenda.Photos[1].Url : contatoDaAgenda.Photos[0].Url;
            }


            if (contatoDaAgenda.Relations != null)
            {
                eventArgs.relations = contatoDaAgenda.Relations[0].Person;
            }


            if (contatoDaAgenda.Addresses != null)
            {
                foreach (var address in contatoDaAgenda.Addresses)
                {
                    if (address.Type == "work")
                    {
                        eventArgs.businessStreet = address.StreetAddress;
                        eventArgs.businessCity = address.City;
                        eventArgs.businessRegion = address.Region;
                        eventArgs.businessPostcode = address.PostalCode;
                        eventArgs.businessCountry = address.Country;
                    }
                    else
                    {
                        eventArgs.privateNumero = address.PoBox;
                        eventArgs.privateStreet = address.StreetAddress;
                        eventArgs.neighborhood = address.ExtendedAddress;
                        eventArgs.privateCity = address.City;
                        eventArgs.privateRegion = address.Region;
                        eventArgs.privatePostcode = address.PostalCode;
                        eventArgs.privateCountry = address.Country;
                    }
                }
            }

            var telefone01 = "";
            var telefone02 = "";
            var telefone03 = "";
            var telefone04 = "";
            var telefone05 = "";
            var telefone06 = "";
            var telefoneTipo01 = "";
            var telefoneTipo02 = "";
            var telefoneTipo03 = "";
            var telefoneTipo04 = "";
            var telefoneTipo05 = "";
            var telefoneTipo06 = "";


            // Up to six numbers are read here by position, each preferring CanonicalForm over the
            // typed Value; any later ones are ignored.
            if (contatoDaAgenda.PhoneNumbers != null)
            {
                int i = 0;
                foreach (var item in contatoDaAgenda.PhoneNumbers)
                {
                    if (i == 0)
                    {
                        telefone01 = item.CanonicalForm == null ? item.Value : item.CanonicalForm;
                        telefoneTipo01 = item.Type;
                    }
                    else if (i == 1)
                    {
                        telefone02 = item.CanonicalForm == null ? item.Value : item.CanonicalForm;
                        telefoneTipo02 = item.Type;
                    }
                    else if (i == 2)
                    {
                        telefone03 = item.CanonicalForm == null ? item.Value : item.CanonicalForm;
                        telefoneTipo03 = item.Type;
                    }
                    else if (i == 3)
                    {
                        telefone04 = item.CanonicalForm == null ? item.Value : item.CanonicalForm;
                        telefoneTipo04 = item.Type;
                    }
                    else if (i == 4)
                    {
                        telefone05 = item.CanonicalForm == null ? item.Value : item.CanonicalForm;
                        telefoneTipo05 = item.Type;
                    }
                    else if (i == 5)
                    {
                        telefone06 = item.CanonicalForm == null ? item.Value : item.CanonicalForm;
                        telefoneTipo06 = item.Type;
                    }
                    i = i + 1;
                }

            }

            if (contatoDaAgenda.EmailAddresses != null)
            {
                eventArgs.privateEmail = contatoDaAgenda.EmailAddresses[0].Value;
            }

            // The first biography is appended after a line break or used alone, with no
            // 8000-character cut, unlike the import.
            if (contatoDaAgenda.Biographies != null)
            {
                if (!string.IsNullOrEmpty(eventArgs.notes))
                    eventArgs.notes = eventArgs.notes + Environment.NewLine + contatoDaAgenda.Biographies[0].Value;
                else
                    eventArgs.notes = contatoDaAgenda.Biographies[0].Value;
            }

            if (contatoDaAgenda.Birthdays != null && contatoDaAgenda.Birthdays[0].Date != null)
            {
                eventArgs.birthday = new DateTime(contatoDaAgenda.Birthdays[0].Date.Year ?? 1900,
                    contatoDaAgenda.Birthdays[0].Date.Month.Value,
                    contatoDaAgenda.Birthdays[0].Date.Day.Value);

            }
            else
            {
                if (contatoDaAgenda.Birthdays != null)
                {

                    eventArgs.birthday = Convert.ToDateTime(contatoDaAgenda.Birthdays[0].Text);
                }
            }

            if (contatoDaAgenda.Organizations != null)
            {
                eventArgs.company = contatoDaAgenda.Organizations[0].Name;
                eventArgs.jobTitle = contatoDaAgenda.Organizations[0].Title;
            }

            var idx = Guid.NewGuid();
            // The full name adds only the parts that differ from "", then trailing spaces are
            // removed. First "Ana", middle "" and last "Silva" give "Ana Silva".
            var nomecompleto = eventArgs.firstName;
            if (eventArgs.middleName != "")
            {
                nomecompleto = nomecompleto + " " + eventArgs.middleName;
            }
            if (eventArgs.lastName != "")
            {
                nomecompleto = nomecompleto + " " + eventArgs.lastName;
            }

            nomecompleto = nomecompleto.TrimEnd();
            // Here Tratar.Tratartelefone gets true as its third argument, and an "Inválido" answer
            // keeps the raw text. ContatoGooglepersonid comes from the request, so it equals the
            // resourceName passed in.
            var dadoDoContato = new Contato()
            {
                Etag = contatoDaAgenda.ETag,
                Id = idx,

                /* Propriedades do google */
                Tratamento = eventArgs.tratamento ?? "",
                NomeCompleto = nomecompleto,
                Cognome = eventArgs.nickname ?? "",
                Telefone01 = Tratar.Tratartelefone(telefone01, dDDPadrao, true) == "Inválido" ? telefone01 : Tratar.Tratartelefone(telefone01, dDDPadrao, true),
                Telefone01Tipo = telefoneTipo01,
                Telefone02 = Tratar.Tratartelefone(telefone02, dDDPadrao, true) == "Inválido" ? telefone02 : Tratar.Tratartelefone(telefone02, dDDPadrao, true),
                Telefone02Tipo = telefoneTipo02,
                Telefone03 = Tratar.Tratartelefone(telefone03, dDDPadrao, true) == "Inválido" ? telefone03 : Tratar.Tratartelefone(telefone03, dDDPadrao, true),
                Telefone03Tipo = telefoneTipo03,
                Telefone04 = Tratar.Tratartelefone(telefone04, dDDPadrao, true) == "Inválido" ? telefone04 : Tratar.Tratartelefone(telefone04, dDDPadrao, true),
                Telefone04Tipo = telefoneTipo04,
                ContatoGooglepersonid = pdl.ResourceName,

            };
            contato = dadoDoContato;
            return contato;
        }

        /// <summary>
        /// Raises ContactReady with this instance as sender. The null-conditional call does nothing
        /// when no handler is subscribed.
        /// </summary>
        protected virtual void OnContactReady(ContactEventArgs e)
        {
            ContactReady?.Invoke(this, e);
        }

        public event EventHandler<ContactEventArgs> ContactReady;

        /// <summary>
        /// Reports whether any stored Contato carries this Google resource name by loading the
        /// repository list and searching it in memory. SingleOrDefault throws when two stored rows
        /// share the name, and in the import that exception only causes the contact to be skipped.
        /// A null argument matches only rows whose ContatoGooglepersonid is also null.
        /// </summary>
        public static bool SeEstaCadastrado(string contatoGooglepersonid)
        {
            bool result = false;
            var list = ContatoRepository.GetListAll("");
            if (list.SingleOrDefault(x => x.ContatoGooglepersonid == contatoGooglepersonid) is Contato contatoDb)
            {
                result = true;
            }
            return result;

        }
    }
}
