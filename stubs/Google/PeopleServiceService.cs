// Stand-in for Google.Apis.PeopleService.v1 (Google People API v1 client): PeopleServiceService with
// its People (Connections.List, CreateContact, DeleteContact, Get) and ContactGroups (List, Create,
// Members.Modify) requests, answered from one local JSON file per account instead of Google's servers.
using Google.Apis.Auth.OAuth2;
using Google.Apis.PeopleService.v1.Data;
using Google.Apis.Services;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Threading.Tasks;

namespace Google.Apis.PeopleService.v1
{
    /// <summary>
    /// Takes the account from the UserCredential set as HttpClientInitializer of the real
    /// BaseClientService.Initializer; the rest of the Initializer is not used (no HTTP).
    /// </summary>
    public class PeopleServiceService
    {
        public PeopleServiceService(BaseClientService.Initializer initializer)
        {
            Conta = (initializer?.HttpClientInitializer as UserCredential)?.UserId;
            if (string.IsNullOrEmpty(Conta))
                throw new ArgumentException("O HttpClientInitializer deve ser o UserCredential da conta do Google.", nameof(initializer));
            People = new PeopleResource(this);
            ContactGroups = new ContactGroupsResource(this);
        }

        internal string Conta { get; }
        public PeopleResource People { get; }
        public ContactGroupsResource ContactGroups { get; }

        internal static GoogleApiException Erro(HttpStatusCode codigo, string mensagem)
        {
            return new GoogleApiException("people", mensagem) { HttpStatusCode = codigo };
        }

        /// <summary>One page of a list: the page token is the offset of the page's first item.</summary>
        internal static List<T> Pagina<T>(IEnumerable<T> itens, int? tamanho, string token, int padrao, out string proximo)
        {
            int inicio = 0;
            if (!string.IsNullOrEmpty(token) && (!int.TryParse(token, out inicio) || inicio < 0))
                throw Erro(HttpStatusCode.BadRequest, "Page token inválido: " + token);
            int quantidade = Math.Min(tamanho > 0 ? tamanho.Value : padrao, 1000);
            var todos = itens.ToList();
            proximo = inicio + quantidade < todos.Count ? (inicio + quantidade).ToString(CultureInfo.InvariantCulture) : null;
            return todos.Skip(inicio).Take(quantidade).ToList();
        }
    }

    /// <summary>Base of the requests: Execute reads the account file, runs, and writes it back when it changed.</summary>
    public abstract class PedidoDoPeopleService<TResposta>
    {
        readonly PeopleServiceService _servico;
        readonly bool _alteraDados;

        internal PedidoDoPeopleService(PeopleServiceService servico, bool alteraDados)
        {
            _servico = servico;
            _alteraDados = alteraDados;
        }

        internal abstract TResposta Executar(DadosDaConta dados);

        public TResposta Execute()
        {
            return ArquivoDaConta.Usar(_servico.Conta, _alteraDados, Executar);
        }

        public Task<TResposta> ExecuteAsync()
        {
            try
            {
                return Task.FromResult(Execute());
            }
            catch (Exception ex)
            {
                var falha = new TaskCompletionSource<TResposta>();
                falha.SetException(ex);
                return falha.Task;
            }
        }
    }

    public class PeopleResource
    {
        readonly PeopleServiceService _servico;

        internal PeopleResource(PeopleServiceService servico)
        {
            _servico = servico;
            Connections = new ConnectionsResource(servico);
        }

        public ConnectionsResource Connections { get; }

        public CreateContactRequest CreateContact(Person body) => new CreateContactRequest(_servico, body);
        public DeleteContactRequest DeleteContact(string resourceName) => new DeleteContactRequest(_servico, resourceName);
        public GetRequest Get(string resourceName) => new GetRequest(_servico, resourceName);

        /// <summary>Leaves out of a person the fields the mask ("person.names,person.phoneNumbers,...") does not name.</summary>
        internal static Person Mascarar(Person pessoa, string mascara)
        {
            if (string.IsNullOrEmpty(mascara))
                return pessoa;
            var campos = mascara.Split(',').Select(c => c.Trim()).Select(c => c.StartsWith("person.", StringComparison.OrdinalIgnoreCase) ? c.Substring(7) : c).ToList();
            foreach (var propriedade in typeof(Person).GetProperties())
            {
                if (propriedade.Name != nameof(Person.ResourceName) && propriedade.Name != nameof(Person.ETag)
                    && !campos.Any(c => c.Equals(propriedade.Name, StringComparison.OrdinalIgnoreCase)))
                    propriedade.SetValue(pessoa, null);
            }
            return pessoa;
        }

        internal static Person Buscar(DadosDaConta dados, string resourceName)
        {
            return dados.People.FirstOrDefault(p => p.ResourceName == resourceName)
                ?? throw PeopleServiceService.Erro(HttpStatusCode.NotFound, "Contato não encontrado: " + resourceName);
        }

        public class ConnectionsResource
        {
            readonly PeopleServiceService _servico;

            internal ConnectionsResource(PeopleServiceService servico)
            {
                _servico = servico;
            }

            public ListRequest List(string resourceName) => new ListRequest(_servico, resourceName);

            public class ListRequest : PedidoDoPeopleService<ListConnectionsResponse>
            {
                internal ListRequest(PeopleServiceService servico, string resourceName) : base(servico, false)
                {
                    ResourceName = resourceName;
                }

                public enum SortOrderEnum
                {
                    LASTMODIFIEDASCENDING
                }

                public string ResourceName { get; }
                public int? PageSize { get; set; }
                public string PageToken { get; set; }
                public SortOrderEnum? SortOrder { get; set; }
                public string RequestMaskIncludeField { get; set; }

                internal override ListConnectionsResponse Executar(DadosDaConta dados)
                {
                    if (ResourceName != "people/me")
                        throw PeopleServiceService.Erro(HttpStatusCode.BadRequest, "Só \"people/me\" tem conexões: " + ResourceName);
                    IEnumerable<Person> pessoas = dados.People;
                    if (SortOrder == SortOrderEnum.LASTMODIFIEDASCENDING)
                        pessoas = pessoas.OrderBy(DataDeAlteracao);
                    var pagina = PeopleServiceService.Pagina(pessoas, PageSize, PageToken, 100, out string proximo);
                    return new ListConnectionsResponse
                    {
                        // As the API does, an empty page carries no connections at all.
                        Connections = pagina.Count == 0 ? null : pagina.Select(p => Mascarar(p, RequestMaskIncludeField)).ToList(),
                        NextPageToken = proximo
                    };
                }

                static DateTimeOffset DataDeAlteracao(Person pessoa)
                {
                    return DateTimeOffset.TryParse(pessoa.Metadata?.Sources?.FirstOrDefault()?.UpdateTime, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal, out var data)
                        ? data : DateTimeOffset.MinValue;
                }
            }
        }

        public class CreateContactRequest : PedidoDoPeopleService<Person>
        {
            readonly Person _body;

            internal CreateContactRequest(PeopleServiceService servico, Person body) : base(servico, true)
            {
                _body = body;
            }

            internal override Person Executar(DadosDaConta dados)
            {
                var pessoa = ArquivoDaConta.Copiar(_body);
                var numero = BitConverter.ToUInt64(Guid.NewGuid().ToByteArray(), 0) % 10000000000000000000UL;
                pessoa.ResourceName = "people/c" + numero.ToString(CultureInfo.InvariantCulture);
                pessoa.ETag = ArquivoDaConta.NovaEtag();
                pessoa.Metadata = new PersonMetadata { Sources = new List<Source> { new Source { UpdateTime = ArquivoDaConta.Agora() } } };
                // Empty numbers are not kept, as with the API.
                pessoa.PhoneNumbers = pessoa.PhoneNumbers?.Where(t => !string.IsNullOrEmpty(t.Value)).ToList();
                dados.People.Add(pessoa);
                return pessoa;
            }
        }

        public class DeleteContactRequest : PedidoDoPeopleService<Empty>
        {
            readonly string _resourceName;

            internal DeleteContactRequest(PeopleServiceService servico, string resourceName) : base(servico, true)
            {
                _resourceName = resourceName;
            }

            internal override Empty Executar(DadosDaConta dados)
            {
                dados.People.Remove(Buscar(dados, _resourceName));
                return new Empty();
            }
        }

        public class GetRequest : PedidoDoPeopleService<Person>
        {
            internal GetRequest(PeopleServiceService servico, string resourceName) : base(servico, false)
            {
                ResourceName = resourceName;
            }

            public string ResourceName { get; }
            public string RequestMaskIncludeField { get; set; }

            internal override Person Executar(DadosDaConta dados)
            {
                return Mascarar(Buscar(dados, ResourceName), RequestMaskIncludeField);
            }
        }
    }

    public class ContactGroupsResource
    {
        readonly PeopleServiceService _servico;

        internal ContactGroupsResource(PeopleServiceService servico)
        {
            _servico = servico;
            Members = new MembersResource(servico);
        }

        public MembersResource Members { get; }

        public ListRequest List() => new ListRequest(_servico);
        public CreateRequest Create(CreateContactGroupRequest body) => new CreateRequest(_servico, body);

        static string IdDoGrupo(string resourceName) => resourceName.Substring(resourceName.IndexOf('/') + 1);

        public class ListRequest : PedidoDoPeopleService<ListContactGroupsResponse>
        {
            internal ListRequest(PeopleServiceService servico) : base(servico, false)
            {
            }

            public int? PageSize { get; set; }
            public string PageToken { get; set; }

            internal override ListContactGroupsResponse Executar(DadosDaConta dados)
            {
                var pagina = PeopleServiceService.Pagina(dados.ContactGroups, PageSize, PageToken, 30, out string proximo);
                foreach (var grupo in pagina)
                {
                    var id = IdDoGrupo(grupo.ResourceName);
                    grupo.MemberCount = dados.People.Count(p => p.Memberships?.Any(m => m.ContactGroupMembership?.ContactGroupId == id) == true);
                }
                return new ListContactGroupsResponse { ContactGroups = pagina, NextPageToken = proximo };
            }
        }

        public class CreateRequest : PedidoDoPeopleService<ContactGroup>
        {
            readonly CreateContactGroupRequest _body;

            internal CreateRequest(PeopleServiceService servico, CreateContactGroupRequest body) : base(servico, true)
            {
                _body = body;
            }

            internal override ContactGroup Executar(DadosDaConta dados)
            {
                var nome = _body?.ContactGroup?.Name;
                if (string.IsNullOrWhiteSpace(nome))
                    throw PeopleServiceService.Erro(HttpStatusCode.BadRequest, "O grupo precisa de um nome.");
                var grupo = new ContactGroup
                {
                    ResourceName = "contactGroups/" + Guid.NewGuid().ToString("N").Substring(0, 16),
                    ETag = ArquivoDaConta.NovaEtag(),
                    Name = nome,
                    FormattedName = nome,
                    GroupType = "USER_CONTACT_GROUP"
                };
                dados.ContactGroups.Add(grupo);
                return grupo;
            }
        }

        public class MembersResource
        {
            readonly PeopleServiceService _servico;

            internal MembersResource(PeopleServiceService servico)
            {
                _servico = servico;
            }

            public ModifyRequest Modify(ModifyContactGroupMembersRequest body, string resourceName) => new ModifyRequest(_servico, body, resourceName);

            /// <summary>Adds and removes the group in the people's memberships; unknown people are skipped.</summary>
            public class ModifyRequest : PedidoDoPeopleService<ModifyContactGroupMembersResponse>
            {
                readonly ModifyContactGroupMembersRequest _body;
                readonly string _resourceName;

                internal ModifyRequest(PeopleServiceService servico, ModifyContactGroupMembersRequest body, string resourceName) : base(servico, true)
                {
                    _body = body;
                    _resourceName = resourceName;
                }

                internal override ModifyContactGroupMembersResponse Executar(DadosDaConta dados)
                {
                    if (!dados.ContactGroups.Any(g => g.ResourceName == _resourceName))
                        throw PeopleServiceService.Erro(HttpStatusCode.NotFound, "Grupo não encontrado: " + _resourceName);
                    var id = IdDoGrupo(_resourceName);
                    foreach (var pessoa in dados.People)
                    {
                        bool membro = pessoa.Memberships?.Any(m => m.ContactGroupMembership?.ContactGroupId == id) == true;
                        if (!membro && _body.ResourceNamesToAdd?.Contains(pessoa.ResourceName) == true)
                        {
                            pessoa.Memberships = pessoa.Memberships ?? new List<Membership>();
                            pessoa.Memberships.Add(new Membership { ContactGroupMembership = new ContactGroupMembership { ContactGroupId = id } });
                        }
                        if (membro && _body.ResourceNamesToRemove?.Contains(pessoa.ResourceName) == true)
                            pessoa.Memberships = pessoa.Memberships.Where(m => m.ContactGroupMembership?.ContactGroupId != id).ToList();
                    }
                    return new ModifyContactGroupMembersResponse();
                }
            }
        }
    }
}
