/*
 * Turns one Google People API person into a local Contato, or updates the stored row in place when
 * a contact with the same Google resource name already exists. Names, nickname, gender, photo,
 * relation and addresses are first gathered into a ContactEventArgs and cut to column widths. Up
 * to four phone numbers are normalised through Tratar.Tratartelefone, keeping the raw text when it
 * answers "Inválido". SeEstaCadastrado finds existing rows by resource name, and the import form
 * adds whatever non-null contact comes back.
 */
using BootWhats.DB.Repository;
using BootWhats.Handlers.ContatoDoGooleServico.Dto;
using BootWhats.Handlers.Uteis;
using BootWhats.Model;
using Google.Apis.PeopleService.v1.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BootWhats.Forms.Contatos.Importacao
{
    public class ImportarContatoDoGoogleHandler
    {

        /// <summary>
        /// Always returns false; the argument is not read.
        /// </summary>
        public static bool SeContatoEstaCadastrado(string telefoneCriptogrado)
        {

            var contatoRetono = false;

            return contatoRetono;
        }
        
            /// <summary>
            /// Returns the built Contato for a person not yet stored. For a stored person it may
            /// update the row, and it returns the blank Contato created on the next line. It
            /// returns null only when the lookup or update threw.
            /// </summary>
            public static Contato ContatoParaAdicionarABaseDedos(Person person, Guid entidadeId, Guid licencaId, string emailDacontaDoGoogle, string dDDPadrao, TimeSpan dateTimeCorrecao)
            {
                Contato contato = new Contato();

                ContactEventArgs _contact = new ContactEventArgs();
                // Each People API list here is read only at index 0 after a null check, so extra
                // names, nicknames, genders, photos or relations are ignored.
                if (person.Names != null)
                {

                    _contact.tratamento = person.Names[0].HonorificPrefix;
                    _contact.firstName = person.Names[0].GivenName;
                    _contact.lastName = person.Names[0].FamilyName;
                    _contact.middleName = person.Names[0].MiddleName;

                }
                if (person.Nicknames != null)
                {
                    _contact.nickname = person.Nicknames[0].Value;
                }

                // Metadata itself is read without a check. The first source's update time becomes
                // the change date, which is later compared with the stored one.
                if (person.Metadata.Sources != null)
                {
                    _contact.upDateTime = Convert.ToDateTime(person.Metadata.Sources[0].UpdateTime);
                }
                if (person.Genders != null)
                {
                    _contact.gender = person.Genders[0].Value;
                    // Only "male" and "female", in any letter case, are translated; any other
                    // value is kept as sent.
                    if (_contact.gender.ToLower() == "male")
                    {
                        _contact.gender = "Masculino";
                    }
                    if (_contact.gender.ToLower() == "female")
                    {
                        _contact.gender = "Feminino";
                    }
                }

                if (person.Photos != null)
                {
                    _contact.photo = person.Photos[0].Url;

                }

                if (person.Relations != null)
                {
                    _contact.relations = person.Relations[0].Person;
                }

                if (person.Addresses != null)
                {
                    // Each address overwrites the fields for its kind, so with several addresses
                    // of one kind the last one wins. Any type other than "work", including none,
                    // fills the private fields, with the PO box going to privateNumero.
                    foreach (var item in person.Addresses)
                    {
                        if (item.Type == "work")
                        {
                            _contact.businessStreet = item.StreetAddress;
                            _contact.businessCity = item.City;
                            _contact.businessRegion = item.Region;
                            _contact.businessPostcode = item.PostalCode;
                            _contact.businessCountry = item.Country;

                        }
                        else
                        {
                            _contact.privateNumero = item.PoBox;
                            _contact.privateStreet = item.StreetAddress;
                            _contact.neighborhood = item.ExtendedAddress;
                            _contact.privateCity = item.City;
                            _contact.privateRegion = item.Region;
                            _contact.privatePostcode = item.PostalCode;
                            _contact.privateCountry = item.Country;
                        }
                    }
                }


                string phone1;
                string phone2;
                string phone3;
                string phone4;
                string phone1Tipo;
                string phone2Tipo;
                string phone3Tipo;
                string phone4Tipo;
                phone1 = "";
                phone2 = "";
                phone3 = "";
                phone4 = "";
                phone1Tipo = "";
                phone2Tipo = "";
                phone3Tipo = "";
                phone4Tipo = "";

                if (person.PhoneNumbers != null)
                {
                var item2 = 0;
                // The first four numbers fill phone1 to phone4 in list order, each preferring the
                // canonical form over the raw value. A fifth or later number is skipped.
                foreach (var item in person.PhoneNumbers)
                    {
                        if (item2 == 0) { phone1 = item.CanonicalForm ?? item.Value; phone1Tipo = item.Type; }
                        if (item2 == 1) { phone2 = item.CanonicalForm ?? item.Value; phone2Tipo = item.Type; }
                        if (item2 == 2) { phone3 = item.CanonicalForm ?? item.Value; phone3Tipo = item.Type; }
                        if (item2 == 3) { phone4 = item.CanonicalForm ?? item.Value; phone4Tipo = item.Type; }
                        item2++;

                    }
                }

                // Types longer than 60 characters are cut to 50. A 61-character type keeps 50
                // characters, while a 60-character one is left untouched.
                if (phone1Tipo?.Length > 60) phone1Tipo = phone1Tipo.Substring(0, 50);
                    if (phone2Tipo?.Length > 60) phone2Tipo = phone2Tipo.Substring(0, 50);
                    if (phone3Tipo?.Length > 60) phone3Tipo = phone3Tipo.Substring(0, 50);
                    if (phone4Tipo?.Length > 60) phone4Tipo = phone4Tipo.Substring(0, 50);


                    // This calls the private overload in this class, which trims the object in
                    // place, so contact and _contact are the same object.
                    ContactEventArgs contact = TratarlarguraDosCamposDoContatos(_contact);


                    // A fresh Id is generated on every call and is kept only when the person turns
                    // out to be new.
                    var idgerado = Guid.NewGuid();
                    // Phones are normalised with true as the third argument, and the raw number is
                    // kept when the helper answers "Inválido". The name joins three parts with
                    // single spaces, so "Ana", "" and "Silva" give "Ana  Silva". The registration
                    // date adds only the hours, minutes and seconds of the offset, so any whole
                    // days in it are dropped.
                    Contato novocontato = new Contato
                    {
                        Telefone01 = Tratar.Tratartelefone(phone1, dDDPadrao, true) == "Inválido" ? phone1 : Tratar.Tratartelefone(phone1, dDDPadrao, true),
                      Telefone01Tipo = phone1Tipo,
                        Telefone02 = Tratar.Tratartelefone(phone2, dDDPadrao, true) == "Inválido" ? phone2 : Tratar.Tratartelefone(phone2, dDDPadrao, true),
                        Telefone02Tipo = phone2Tipo,
                        Telefone03 = Tratar.Tratartelefone(phone3, dDDPadrao, true) == "Inválido" ? phone3 : Tratar.Tratartelefone(phone3, dDDPadrao, true),
                        Telefone03Tipo = phone3Tipo,
                        Telefone04 = Tratar.Tratartelefone(phone4, dDDPadrao, true) == "Inválido" ? phone4 : Tratar.Tratartelefone(phone4, dDDPadrao, true),
                        Telefone04Tipo = phone4Tipo,
                      
                      ContatoGooglepersonid = person.ResourceName,
                            Etag = person.ETag,
                            Id = idgerado,
                            EntidadeId = entidadeId,
                            LicencaId = licencaId,
                            Tratamento = contact.tratamento ?? "",
                        NomeCompleto = contact.firstName + " " + contact.middleName + " " + contact.lastName,
                        Cognome = contact.nickname ?? "",
                        DataCadastro = DateTime.Now.AddHours(dateTimeCorrecao.Hours).AddMinutes(dateTimeCorrecao.Minutes).AddSeconds(dateTimeCorrecao.Seconds),
                        AtualizacaoData = contact.upDateTime
                    };


                    var contato2 = novocontato;
                    try
                    {

                        // An empty result means the person is new, and the built contact becomes
                        // the return value.
                        var listseCadastrado = SeEstaCadastrado(contato2.ContatoGooglepersonid);
                        if (!listseCadastrado.Any())
                        {
                            contato = contato2;
                        }
                        else
                        {
                            // When several rows match, only the first one is considered.
                            var contatoAValidar = listseCadastrado[0];



                            // Both dates are rounded to whole seconds by formatting and parsing
                            // back. Going by the code, the first is the Google-side time and the
                            // second is the stored one.
                            DateTime atualizaDataNoBancodedos = Convert.ToDateTime(contato2.AtualizacaoData.ToString("dd/MM/yyyy HH:mm:ss"));
                            DateTime atualizaDataNoGmail = Convert.ToDateTime(contatoAValidar.AtualizacaoData.ToString("dd/MM/yyyy HH:mm:ss"));



                            // The row is updated when the Google time plus two seconds is later
                            // than the stored time and the two differ. Google 10:00:05 against
                            // stored 10:00:00 updates, and so does 09:59:59. Equal times do not
                            // update, and neither does 09:59:57, since 09:59:59 is not later than
                            // 10:00:00.
                            if (atualizaDataNoBancodedos.AddSeconds(2) > atualizaDataNoGmail && atualizaDataNoBancodedos != atualizaDataNoGmail)//Tem diferença de 2 segundos
                            {

                                // Only treatment, full name, nickname, the four phones with their
                                // types and the change date are refreshed. These phones use false
                                // as the third argument, unlike a new contact.
                                contatoAValidar.Tratamento = contact.tratamento ?? "";
                                contatoAValidar.NomeCompleto = contact.firstName + " " + contact.middleName + " " + contact.lastName;
                                contatoAValidar.Cognome = contact.nickname ?? "";

                                contatoAValidar.Telefone01 = Tratar.Tratartelefone(phone1, dDDPadrao, false) == "Inválido" ? phone1 : Tratar.Tratartelefone(phone1, dDDPadrao, false);
                                contatoAValidar.Telefone01Tipo = phone1Tipo;
                                contatoAValidar.Telefone02 = Tratar.Tratartelefone(phone2, dDDPadrao, false) == "Inválido" ? phone2 : Tratar.Tratartelefone(phone2, dDDPadrao, false);
                                contatoAValidar.Telefone02Tipo = phone2Tipo;
                                contatoAValidar.Telefone03 = Tratar.Tratartelefone(phone3, dDDPadrao, false) == "Inválido" ? phone3 : Tratar.Tratartelefone(phone3, dDDPadrao, false);
                                contatoAValidar.Telefone03Tipo = phone3Tipo;
                                contatoAValidar.Telefone04 = Tratar.Tratartelefone(phone4, dDDPadrao, false) == "Inválido" ? phone4 : Tratar.Tratartelefone(phone4, dDDPadrao, false);
                                contatoAValidar.Telefone04Tipo = phone4Tipo;
                                contatoAValidar.AtualizacaoData = atualizaDataNoBancodedos;
                                // The stored row is written here directly; the method still
                                // returns the blank Contato from the start.
                                ContatoRepository.Update(contatoAValidar);
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // Any exception in the lookup or update makes the method return null,
                        // which the form skips.
                        contato = null;
                    }

                    if (contato == null) return null;

                    // Dates earlier than the parsed floor are raised to it. For example, the
                    // default minimum value left when no metadata source supplied an update time
                    // becomes the floor.
                    if (contato.AtualizacaoData < Convert.ToDateTime("01/01/1900")) contato.AtualizacaoData = Convert.ToDateTime("01/01/1900");
                    if (contato.DataCadastro < Convert.ToDateTime("01/01/1900")) contato.DataCadastro = Convert.ToDateTime("01/01/1900");


                    return contato;
                }







            public static List<Contato> SeEstaCadastrado(string contatoGooglepersonid)
            {
                // Single quotes in the id are doubled before it goes into the where clause. A null
                // id yields an empty quoted string.
                var contatotRetorno = ContatoRepository.GetListAll("where ContatoGooglepersonid = '" + contatoGooglepersonid?.Replace("'", "''") + "'").ToList();
                return contatotRetorno;
            }

            public event EventHandler<ContactEventArgs> ContactReady;
            /// <summary>
            /// Raises ContactReady with this instance as sender, and does nothing when no handler
            /// is attached.
            /// </summary>
            protected virtual void OnContactReady(ContactEventArgs e)
            {
                ContactReady?.Invoke(this, e);
            }

            /// <summary>
            /// Unlike the copy-building version in ContatoDoGooleServicoHandlers, this trims the
            /// passed object itself and returns it. Null name parts become empty strings first, so
            /// the combined-length test always runs. Example: 200, 40 and 20 characters sum to 260,
            /// so the 262-character joined name is cut to 250 and becomes the first name, while
            /// middle and last are emptied.
            /// </summary>
            private static ContactEventArgs TratarlarguraDosCamposDoContatos(ContactEventArgs contato)
            {
                contato.firstName = contato.firstName ?? "";
                contato.middleName = contato.middleName ?? "";
                contato.lastName = contato.lastName ?? "";

                ContactEventArgs e = contato;

                if (contato.tratamento?.Length > 250) e.tratamento = contato.tratamento.Substring(0, 250);
                if (contato.photo?.Length > 250) e.photo = contato.photo.Substring(0, 250);

                if (contato.firstName.Length + contato.middleName.Length + contato.lastName.Length > 250)
                {
                    string nomeCompleto = contato.firstName + " " + contato.middleName + " " + contato.lastName;
                    contato.middleName = "";
                    contato.lastName = "";
                    e.firstName = nomeCompleto.Substring(0, 250);
                }

                if (contato.nickname?.Length > 250) e.nickname = contato.nickname.Substring(0, 250);
                if (contato.jobTitle?.Length > 180) e.jobTitle = contato.jobTitle.Substring(0, 180);
                if (contato.privateEmail?.Length > 250) e.privateEmail = contato.privateEmail.Substring(0, 250);
                if (contato.gender?.Length > 30) e.gender = contato.gender.Substring(0, 30);
                if (contato.privateStreet?.Length > 250) e.privateStreet = contato.privateStreet.Substring(0, 250);
                if (contato.neighborhood?.Length > 250) e.neighborhood = contato.neighborhood.Substring(0, 250);
                if (contato.privateNumero?.Length > 250) e.privateNumero = contato.privateNumero.Substring(0, 250);
                if (contato.privateCity?.Length > 250) e.privateCity = contato.privateCity.Substring(0, 250);
                if (contato.privateRegion?.Length > 250) e.privateRegion = contato.privateRegion.Substring(0, 250);
                if (contato.privatePostcode?.Length > 250) e.privatePostcode = contato.privatePostcode.Substring(0, 250);

                return e;
            }

        }
}
