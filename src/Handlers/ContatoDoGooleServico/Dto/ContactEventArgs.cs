/*
 * One Google contact flattened into plain fields, as the import and the look-up by resource name
 * fill it from a People API person before the field widths are cut and a Contato is built. It is
 * also the payload of the ContactReady events.
 */
using System;

namespace BootWhats.Handlers.ContatoDoGooleServico.Dto
{
    public class ContactEventArgs : EventArgs
    {
        public string tratamento;
        public string firstName;
        public string middleName;
        public string lastName;
        public string nickname;
        public string gender;
        public string photo;
        public string relations;
        public string profissao;
        public string company;
        public string jobTitle;
        public string privateEmail;
        public string notes;
        public DateTime birthday;
        public DateTime upDateTime;

        public string privateNumero;
        public string privateStreet;
        public string neighborhood;
        public string privateCity;
        public string privateRegion;
        public string privatePostcode;
        public string privateCountry;

        public string businessStreet;
        public string businessCity;
        public string businessRegion;
        public string businessPostcode;
        public string businessCountry;
    }
}
