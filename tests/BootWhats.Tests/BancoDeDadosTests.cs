/*
 * Round-trips each model type through its repository. The repository is found by reflection as
 * BootWhats.DB.Repository.{Type}Repository and driven through its static Add, GetById, Update,
 * GetListAll and Remove. Preencher fills every mapped property with values that differ between
 * rounds 0 and 1. Comparar checks each property read back, skipping the listed unmapped members.
 * Mensagens.Responder counts message boxes, so a database error box makes the count nonzero. Other
 * tests rerun the start's database check on existing databases and on an old-schema database built
 * under a separate root.
 */
using BootWhats.DB.FireBird;
using BootWhats.DB.Query;
using BootWhats.DB.Repository;
using BootWhats.Handlers.Uteis;
using BootWhats.Model;
using FirebirdSql.Data.FirebirdClient;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace BootWhats.Tests
{
    /// <summary>
    /// Every repository writes, reads back, updates, lists and removes a row in the real
    /// embedded databases of the working folder (related repositories together), and the start's
    /// database check runs again on existing databases, old ones included.
    /// </summary>
    public class BancoDeDadosTests
    {
        /// <summary>Members the code uses that no repository maps: they read back empty.</summary>
        private static readonly string[] SemColuna = { "Entidade.Cidade", "Entidade.Estado", "LicencaDeProduto.PreVenda", "MensagemSolicitada.TelefoneDoDestinatarioWid" };

        /// <summary>
        /// The first touch of Ambiente also runs its static constructor, which builds the shared
        /// working folder and databases.
        /// </summary>
        public BancoDeDadosTests()
        {
            Ambiente.Preparar();
        }

        /// <summary>Each value differs between the two rounds; strings fit the smallest column (2).</summary>
        private static T Preencher<T>(T item, Guid id, int volta)
        {
            // Unmapped members keep their defaults, and Comparar skips them anyway.
            foreach (var p in typeof(T).GetProperties().Where(p => !SemColuna.Contains(typeof(T).Name + "." + p.Name)))
            {
                var tipo = p.PropertyType;
                // For example, an int property named Ordem gets 5 in round 0 and 1005 in round 1.
                // Bools go true then false, and the day of month moves by one. FileBase64 holds
                // 40000 then 40001 zero bytes, and other strings are "ç0" then "ã1", two
                // characters each.
                p.SetValue(item, p.Name == "Id" ? id
                    : tipo == typeof(Guid) ? Guid.NewGuid()
                    : tipo == typeof(int) ? 1000 * volta + p.Name.Length
                    : tipo == typeof(bool) ? volta == 0
                    : tipo == typeof(DateTime) ? new DateTime(2024, 3, 5 + volta, 14, 7, 9)
                    : p.Name == "FileBase64" ? Convert.ToBase64String(new byte[40000 + volta])
                    : (object)("çã"[volta] + volta.ToString()));
            }
            // The same instance is returned, so a second fill overwrites the first round's values
            // in place.
            return item;
        }

        private static void Comparar<T>(T esperado, object lido)
        {
            Assert.NotNull(lido);
            // Boxed Equals needs exact values, so DateTimes must come back to the second. The
            // message names Type.Property for the failing member.
            foreach (var p in typeof(T).GetProperties())
                Assert.True(Equals(p.GetValue(esperado), p.GetValue(lido)) || SemColuna.Contains(typeof(T).Name + "." + p.Name), typeof(T).Name + "." + p.Name);
        }

        /// <summary>Add, GetById, Update, GetListAll and Remove of T's repository; a database error box fails the test.</summary>
        private static void IdaEVolta<T>() where T : new()
        {
            // The repository is looked up in the assembly that holds CampanhaRepository.
            var repositorio = typeof(CampanhaRepository).Assembly.GetType("BootWhats.DB.Repository." + typeof(T).Name + "Repository");
            // Invoke with a null target calls static methods, one argument each.
            object Chamar(string metodo, object argumento) => repositorio.GetMethod(metodo).Invoke(null, new[] { argumento });
            var id = Guid.NewGuid();
            var item = Preencher(new T(), id, 0);
            Assert.Equal(0, Mensagens.Responder(DialogResult.OK, () =>
            {
                try
                {
                    Chamar("Add", item);
                    Comparar(item, Chamar("GetById", id));
                    // Preencher changes item itself, so the next Comparar checks the round-1
                    // values against the updated row.
                    Chamar("Update", Preencher(item, id, 1));
                    Comparar(item, Chamar("GetById", id));
                    // Exactly one listed row must carry this test's id.
                    Assert.Single(((IEnumerable)Chamar("GetListAll", "")).Cast<object>(), x => (Guid)typeof(T).GetProperty("Id").GetValue(x) == id);
                }
                finally
                {
                    // Inside finally, so the row is removed even when a check above fails.
                    Chamar("Remove", id);
                }
                // After Remove, GetById must return an object whose Id is Guid.Empty.
                Assert.Equal(Guid.Empty, typeof(T).GetProperty("Id").GetValue(Chamar("GetById", id)));
            }));
        }

        [Fact]
        public void CampanhaESuasMensagens()
        {
            IdaEVolta<Campanha>();
            IdaEVolta<MensagemSolicitada>();
            IdaEVolta<MensagemProcessada>();
        }

        [Fact]
        public void ContatosEListas()
        {
            IdaEVolta<Contato>();
            IdaEVolta<EnderecoPessoa>();
            IdaEVolta<EmailDaContaDoGmail>();
            IdaEVolta<ListaDeEnvio>();
            IdaEVolta<ContatoDaListaDeEnvio>();
            IdaEVolta<ListaSalva>();
            IdaEVolta<ContatoSalvo>();
        }

        [Fact]
        public void TabelasDoBot()
        {
            IdaEVolta<ConfiguracaoDoBot>();
            IdaEVolta<OpcaoDeEscolhaDoChat>();
            IdaEVolta<ConversaDoWhatsApp>();
            IdaEVolta<MensagemDaConversaDoWhatsApp>();
            IdaEVolta<WaChat>();
            IdaEVolta<WaMensagemDoChat>();
            IdaEVolta<WaContatoDaMensagem>();
            IdaEVolta<WaMidiaDaMensagem>();
        }

        /// <summary>
        /// The licence row written here is a throw-away of filler values, removed at once. Entidade
        /// and the usage history have scripts that the start never runs: they are created here.
        /// </summary>
        [Fact]
        public void LicencaEntidadeEConfiguracoes()
        {
            var firebird = new Firebird();
            firebird.OpenDatabase(@"C:\EvnoVex\BootWhats\Db\BOOTWHTAS.FDB", false);
            // A FirebirdException from either script is ignored, and the round trips that follow
            // decide the test.
            foreach (var script in new[] { EntidadeQueryEstruturaTabela.Executar, HistoricoDeUtilizacaoDoSistemaQueryEstruturaTabela.Executar })
                try { firebird.ExecuteNonQuery(script); } catch (FirebirdException) { }
            IdaEVolta<LicencaDeProduto>();
            IdaEVolta<Entidade>();
            IdaEVolta<HistoricoDeUtilizacaoDoSistema>();
            IdaEVolta<ConfiguracaoBasica>();
            IdaEVolta<ContaDoWhatsApp>();
            IdaEVolta<ContabilidadeContaDoWhatsApp>();
        }

        [Fact]
        public void SegundoInicioNaoRecriaNemFalha()
        {
            // A row written before the checks proves that rerunning them keeps existing data.
            var campanha = Preencher(new Campanha(), Guid.NewGuid(), 0);
            CampanhaRepository.Add(campanha);
            for (int i = 0; i < 2; i++)
            {
                // The flag is cleared before each pass, and staying false shows no database was
                // created on either pass.
                MasterForm.InformacaoDoSistema.BaseDeDadosCriada = false;
                new BaseFireBird().VerificarSeBaseExiste();
                Assert.False(MasterForm.InformacaoDoSistema.BaseDeDadosCriada);
            }
            Assert.Equal(campanha.Titulo, CampanhaRepository.GetById(campanha.Id).Titulo);
            CampanhaRepository.Remove(campanha.Id);
        }

        /// <summary>
        /// A main database of an older version: MensagemSolicitada and ContatoDaListaDeEnvio without
        /// the added columns, no saved lists. Two starts bring it up to date without an error.
        /// </summary>
        [Fact]
        public void BaseAntigaGanhaAsColunasEAsTabelasNovas()
        {
            var raiz = CaminhoLocal.Raiz;
            // The old database goes under its own root so the shared databases stay as they are.
            // The finally block restores the root and clears the flag that creating it may set.
            CaminhoLocal.Raiz = Path.Combine(Ambiente.Pasta, "antiga", "EvnoVex");
            try
            {
                var antiga = new Firebird();
                antiga.OpenDatabase(@"C:\EvnoVex\BootWhats\Db\BOOTWHTAS.FDB", false);
                // The current table scripts have the added column definitions cut out. The Replace
                // text must match the script exactly, which the next assertion confirms for
                // FileBase64.
                antiga.ExecuteNonQuery(MensagemSolicitadaQueryEstruturaTabela.Executar.Replace("AnexoId VARCHAR(250),", "").Replace(",FileBase64 BLOB SUB_TYPE TEXT", ""));
                antiga.ExecuteNonQuery(ContatoDaListaDeEnvioQueryEstruturaTabela.Executar.Replace("AnexoId VARCHAR(250),", ""));
                Assert.DoesNotContain("MENSAGEMSOLICITADA.FILEBASE64", Colunas());

                // The second pass must find nothing left to add and still raise no error.
                new BaseFireBird().VerificarSeBaseExiste();
                new BaseFireBird().VerificarSeBaseExiste();

                var colunas = Colunas();
                foreach (var coluna in new[] { "MENSAGEMSOLICITADA.ANEXOID", "MENSAGEMSOLICITADA.FILEBASE64", "CONTATODALISTADEENVIO.ANEXOID", "LISTASALVA.ID", "CONTATOSALVO.ID" })
                    Assert.Contains(coluna, colunas);
                // The bot database must also exist under the old root after the checks.
                Assert.True(File.Exists(CaminhoLocal.Mapear(@"C:\EvnoVex\BootWhats\Db\BOOTWHTASBOT.FDB")));
            }
            finally
            {
                CaminhoLocal.Raiz = raiz;
                MasterForm.InformacaoDoSistema.BaseDeDadosCriada = false;
            }
        }

        /// <summary>TABLE.COLUMN of every user column of the main database under the current root.</summary>
        private static List<string> Colunas()
        {
            // The Database is replaced with the mapped path under the active root, so this reads
            // the old database while that root is set.
            var conexao = new FbConnectionStringBuilder(ConfigurationManager.ConnectionStrings["ConnectionLocal"].ConnectionString) { Database = CaminhoLocal.Mapear(@"C:\EvnoVex\BootWhats\Db\BOOTWHTAS.FDB") };
            using (var banco = new FbConnection(conexao.ToString()))
            {
                banco.Open();
                // system_flag 0 keeps only user columns. trim drops the padding Firebird stores in
                // these names, and unquoted names are stored in uppercase, which is why the
                // expected names are uppercase.
                var leitor = new FbCommand("select trim(rdb$relation_name) || '.' || trim(rdb$field_name) from rdb$relation_fields where rdb$system_flag = 0", banco).ExecuteReader();
                var colunas = new List<string>();
                while (leitor.Read())
                    colunas.Add(leitor.GetString(0));
                return colunas;
            }
        }
    }
}
