/*
 * Reads send lists and their contacts: the lists of one company and user, newest first, the number
 * of contacts in one list, and that list's full contact rows. Each method builds its SQL, opens a
 * connection from GetConexao, reads rows into model objects and lets the using block dispose the
 * connection. Only the count catches errors; the two listing methods let any database or
 * conversion exception reach the caller.
 */
using BootWhats.Model;
using FirebirdSql.Data.FirebirdClient;
using System;
using System.Collections.Generic;

namespace BootWhats.DB.Repository.Extension
{
    public static class ListaDeEnvioRepositoryExtend
    {

        public static List<ListaDeEnvio> ListarListaDeEnvioPorEmpresaIdEUsuarioId(this ListaDeEnvioRepository listaDeEnvioRepository, Guid empresaId, Guid usuarioId)
        {

            // Both GUIDs are written into the SQL as quoted text in their default hyphenated form;
            // empresaId is compared with the Entidade column and usuarioId with LicencaId.
            string sql = "SELECT * FROM ListaDeEnvio " +
                string.Format("where ListaDeEnvio.Entidade = '{0}' and ListaDeEnvio.LicencaId = '{1}'  order by DataDeCriado desc", empresaId,usuarioId);

            List<ListaDeEnvio> ListaDeEnvio = new List<ListaDeEnvio>();
            using (FbConnection db = listaDeEnvioRepository.GetConexao())
            {

                db.Open();
                string queryString = sql;
                FbCommand command = new FbCommand(queryString, db);
                FbDataReader dr = command.ExecuteReader();

                while (dr.Read())
                {

                    // No column is checked for NULL: a NULL becomes an empty string, so an empty
                    // Id, Entidade or LicencaId makes new Guid throw and an empty DataDeCriado
                    // makes Convert.ToDateTime throw, which ends the whole listing.
                    ListaDeEnvio lista = new ListaDeEnvio
                    {
                        Id = new Guid(dr["Id"].ToString()),
                        Entidade = new Guid(dr["Entidade"].ToString()),
                        LicencaId = new Guid(dr["LicencaId"].ToString()),
                        NomeDaLista = dr["NomeDaLista"].ToString(),
                        DataDeCriado = Convert.ToDateTime(dr["DataDeCriado"].ToString()),
                    };

                    ListaDeEnvio.Add(lista);

                }

            }
            // When no row matches, the result is an empty list, never null.
            return ListaDeEnvio;
        }


        public static int QuantidadeDeContatosPorListaDeEnvioId(this ListaDeEnvioRepository listaDeEnvioRepository, Guid listaDeEnvioId)
        {
            int resultado = 0;
            try
            {
               

                // The list id is inlined as quoted hyphenated text, the same way the listing
                // methods build their filters.
                string sql = "SELECT count(Id) as resultado FROM ContatoDaListaDeEnvio "+
                    string.Format("where ListaDeEnvioId = '{0}'", listaDeEnvioId);


                using (FbConnection db = listaDeEnvioRepository.GetConexao())
                {

                    db.Open();
                    string queryString = sql;
                    FbCommand command = new FbCommand(queryString, db);
                    FbDataReader dr = command.ExecuteReader();

                    while (dr.Read())
                    {

                        // COUNT yields one row, so this runs once; any exception, from opening the
                        // connection to converting the count, is swallowed by the empty catch and
                        // leaves resultado at 0.
                        resultado = Convert.ToInt16(dr["resultado"].ToString());

                    }

                }

            }
            catch (Exception)
            {


            }

            return resultado;
        }


        public static List<ContatoDaListaDeEnvio> ListarContatosPorListaDeEnvioId(this ListaDeEnvioRepository listaDeEnvioRepository, Guid listaDeEnvioId)
        {
            
            // Selects every column of ContatoDaListaDeEnvio for one list, with no ORDER BY, so the
            // row order is not fixed.
            string sql = "SELECT  * FROM ContatoDaListaDeEnvio "+
                   string.Format("where ContatoDaListaDeEnvio.ListaDeEnvioId = '{0}' ", listaDeEnvioId);

            List<ContatoDaListaDeEnvio> listaDeContatoDaListaDeEnvio = new List<ContatoDaListaDeEnvio>();
            using (FbConnection db = listaDeEnvioRepository.GetConexao())
            {

                db.Open();
                string queryString = sql;
                FbCommand command = new FbCommand(queryString, db);
                FbDataReader dr = command.ExecuteReader();

                while (dr.Read())
                {

                    // Text columns pass through ToString, so NULLs arrive as empty strings; the
                    // four GUID columns and both dates must be filled, because an empty value
                    // makes new Guid or Convert.ToDateTime throw.
                    ContatoDaListaDeEnvio contatoDaListaDeEnvio = new ContatoDaListaDeEnvio
                    {
                        Id = new Guid(dr["Id"].ToString()),
                        ListaDeEnvioId = new Guid(dr["ListaDeEnvioId"].ToString()),
                        EntidadeId = new Guid(dr["EntidadeId"].ToString()),
                        LicencaId = new Guid(dr["LicencaId"].ToString()),
                        NumeroDoWhatsAppParaEnviar = dr["NumeroDoWhatsAppParaEnviar"].ToString(),
                        EmailQueContatoEstaCadastado = dr["EmailQueContatoEstaCadastado"].ToString(),
                        Tratamento = dr["Tratamento"].ToString(),
                        NomeCompleto = dr["NomeCompleto"].ToString(),
                        Cognome = dr["Cognome"].ToString(),
                        Conjuge = dr["Conjuge"].ToString(),
                        Cargo = dr["Cargo"].ToString(),
                        Telefone1 = dr["Telefone1"].ToString(),
                        Telefone2 = dr["Telefone2"].ToString(),
                        Telefone3 = dr["Telefone3"].ToString(),
                        Telefone4 = dr["Telefone4"].ToString(),
                        Variavel1 = dr["Variavel1"].ToString(),
                        Variavel2 = dr["Variavel2"].ToString(),
                        Variavel3 = dr["Variavel3"].ToString(),
                        Variavel4 = dr["Variavel4"].ToString(),
                        Variavel5 = dr["Variavel5"].ToString(),
                        Variavel6 = dr["Variavel6"].ToString(),
                        Variavel7 = dr["Variavel7"].ToString(),
                        Variavel8 = dr["Variavel8"].ToString(),
                        Variavel9 = dr["Variavel9"].ToString(),
                        Variavel10 = dr["Variavel10"].ToString(),
                        AnexoId = dr["AnexoId"].ToString(),

                        DataDeNascimento = Convert.ToDateTime(dr["DataDeNascimento"].ToString()),
                        DataDeAgendamento = Convert.ToDateTime(dr["DataDeAgendamento"].ToString())
                    };

                    listaDeContatoDaListaDeEnvio.Add(contatoDaListaDeEnvio);

                }

            }
            return listaDeContatoDaListaDeEnvio;
        }



    }
}
