/*
 * Holds one contact group from the People API plus local fields. The constructor gives each
 * instance a fresh Id. GruposDaCantaDeEmail fills only the API fields, so EmpresaId, UsuarioId and
 * EmailQueOGrupoPertence keep their defaults.
 */
using System;

namespace BootWhats.Handlers.ContaDoGoogleServico.Dto
{
    public class GrupoDoContatoDoGoogle
    {
        public GrupoDoContatoDoGoogle()
        {
            Id = Guid.NewGuid();
        }

        public Guid Id { get; set; }
        public Guid EmpresaId { get; set; }
        public Guid UsuarioId { get; set; }

        public string ETag { get; set; }
        public string FormattedName { get; set; }
        public string GroupType { get; set; }
        public int? MemberCount { get; set; }
        public string Name { get; set; }
        public string ResourceName { get; set; }
        public string EmailQueOGrupoPertence { get; set; }

    }
}
