/*
 * Builds a length-capped copy of a contact record so that names, address parts, gender and similar
 * text fit fixed maximum widths. The returned object carries only the fields that went over their
 * limit, cut to that limit; fields within their limit stay unset on it. When the three name parts
 * together pass 250 characters, they are joined with spaces into the result's first name, and the
 * input's middle and last names are cleared.
 */
using BootWhats.Handlers.ContatoDoGooleServico.Dto;
using BootWhats.Handlers.Uteis;
using BootWhats.Model;

namespace BootWhats.Handlers.ContatoDoGooleServico.Handlers
{
    public class ContatoDoGooleServicoHandlers
    {
        
            public static ContactEventArgs TratarlarguraDosCamposDoContatos(ContactEventArgs contato)
            {

                ContactEventArgs e = new ContactEventArgs();
                if (contato.tratamento?.Length > 250) e.tratamento = contato.tratamento.Substring(0, 250);
                if (contato.photo?.Length > 250) e.photo = contato.photo.Substring(0, 250);
       

                // A null name part makes the whole null-conditional sum null, so the comparison is
                // false and no joining happens. Example: parts of 200, 40 and 20 characters sum to
                // 260 and trigger the join.
                if (contato.firstName?.Length + contato.middleName?.Length + contato.lastName?.Length > 250)
            {
                string s = contato.firstName + " " + contato.middleName + " " + contato.lastName;

                // These clear the caller's object, not the returned copy.
                contato.middleName = "";
                contato.lastName = "";

                e.firstName = s.Substring(0, 250);

            }
            if (contato.nickname?.Length > 250) e.nickname = contato.nickname.Substring(0, 250);
                if (contato.jobTitle?.Length > 250) e.jobTitle = contato.jobTitle.Substring(0, 250);
                if (contato.privateEmail?.Length > 250) e.privateEmail = contato.privateEmail.Substring(0, 250);
                if (contato.gender?.Length > 30) e.gender = contato.gender.Substring(0, 30);
                if (contato.privateStreet?.Length > 250) e.privateStreet = contato.privateStreet.Substring(0, 250);
                if (contato.neighborhood?.Length > 250) e.neighborhood = contato.neighborhood.Substring(0, 250);
                if (contato.privateNumero?.Length > 250) e.privateNumero = contato.privateNumero.Substring(0, 250);
                if (contato.privateNumero?.Length > 250) e.privateNumero = contato.privateNumero.Substring(0, 250);
                if (contato.privateCity?.Length > 250) e.privateCity = contato.privateCity.Substring(0, 250);
                if (contato.privateRegion?.Length > 250) e.privateRegion = contato.privateRegion.Substring(0, 250);
                if (contato.privatePostcode?.Length > 250) e.privatePostcode = contato.privatePostcode.Substring(0, 250);
                // This runs after the 250-character cut above, so a 300-character job title ends
                // at 180 characters.
                if (contato.jobTitle?.Length > 180) e.jobTitle = contato.jobTitle.Substring(0, 180);

               
                return e;
            }

        }
    }
