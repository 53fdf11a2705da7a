/*
 * Opens one embedded Firebird database file for BaseFireBird, creating its folder and the file
 * when they are missing, and runs table scripts on it one statement at a time. The path is a fixed
 * Windows path and goes through CaminhoLocal.Mapear; the connection string matches the ones in
 * App.config (embedded server, libfbclient.so.2, SYSDBA, UTF8).
 */
using System.IO;
using BootWhats.Handlers.Uteis;
using FirebirdSql.Data.FirebirdClient;

namespace BootWhats.DB.FireBird
{
    public class Firebird
    {
        private FbConnection conexao;

        /// <summary>
        /// sobrescrever is handed to CreateDatabase; the file is only created when it is missing.
        /// </summary>
        public void OpenDatabase(string caminho, bool sobrescrever)
        {
            string arquivo = CaminhoLocal.Mapear(caminho);
            var construtor = new FbConnectionStringBuilder
            {
                UserID = "SYSDBA",
                Password = "masterkey",
                Database = arquivo,
                ServerType = FbServerType.Embedded,
                ClientLibrary = "libfbclient.so.2",
                Charset = "UTF8",
                ApplicationName = "BootWhats" // as in App.config: keeps FirebirdClient away from System.Web (see there)
            };

            if (!File.Exists(arquivo))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(arquivo)));
                FbConnection.CreateDatabase(construtor.ToString(), overwrite: sobrescrever);
            }

            conexao = new FbConnection(construtor.ToString());
            conexao.Open();
        }

        /// <summary>
        /// Runs one statement in its own transaction and commits it. A Firebird error rolls the
        /// transaction back and is thrown as FirebirdException.
        /// </summary>
        public void ExecuteNonQuery(string sql)
        {
            using (var transacao = conexao.BeginTransaction())
            using (var comando = new FbCommand(sql, conexao, transacao))
            {
                try
                {
                    comando.ExecuteNonQuery();
                    transacao.Commit();
                }
                catch (FbException ex)
                {
                    transacao.Rollback();
                    throw new FirebirdException(ex.Message);
                }
            }
        }
    }
}
