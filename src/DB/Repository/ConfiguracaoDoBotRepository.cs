/*
 * Reads and writes rows of the ConfiguracaoDoBot table in a Firebird database. Each row maps onto
 * a ConfiguracaoDoBot object with two message texts and, for weekdays, Saturday and Sunday, an
 * enabled flag plus start, end and break times split into hour and minute. Every static method
 * gets a fresh connection from the one shared instance, opens it, runs a single statement and
 * closes it, so no connection or transaction is shared between calls. The two readers build SQL
 * text directly and convert each column through its string form, while the three writers bind
 * named parameters. Firebird errors are shown in a message box rather than rethrown, so the
 * readers return null and the writers return normally after a failure.
 */
namespace BootWhats.DB.Repository
{
using System;
using System.Data;
using System.Windows.Forms;
using System.Configuration;
using System.Data.SqlClient;
using System.Collections.Generic;
using BootWhats.Model;
using FirebirdSql.Data.FirebirdClient;

/// <summary>
/// Holds no state of its own; its single shared instance only supplies connections, and all data
/// methods are static.
/// </summary>
public class ConfiguracaoDoBotRepository
    {
    /// <summary>
    /// The internal constructor stops code outside this assembly from creating instances; code
    /// inside the assembly still can.
    /// </summary>
    internal ConfiguracaoDoBotRepository() { }

    /// <summary>
    /// Created once when the class is first used; every data method reaches GetConexao through it.
    /// </summary>
    private static readonly ConfiguracaoDoBotRepository InstanciaFireBird = new ConfiguracaoDoBotRepository();

    public static ConfiguracaoDoBotRepository GetInstancia()
            {
        return InstanciaFireBird;
            }

    /// <summary>
    /// Reads the ConnectionLocalBot entry from the application configuration on each call and
    /// returns a new connection that is not yet open. The caller must open it and owns its
    /// disposal, as each method below does with a using block. If the entry is missing, the indexer
    /// returns null and the ToString call throws before any connection exists.
    /// </summary>
    public FbConnection GetConexao()
            {
        string _stringConexao = System.Configuration.ConfigurationManager.ConnectionStrings["ConnectionLocalBot"].ToString();
        FbConnection conexaoFireBirdSql = new FbConnection(_stringConexao);

        return conexaoFireBirdSql;
            }

    /// <summary>
    /// Returns the row whose Id matches. When no row matches it returns an object with default
    /// values, so a missing row is not signalled by null; only a Firebird error yields null.
    /// </summary>
    public static ConfiguracaoDoBot GetById(Guid id)
    {
        // Default result kept when the reader yields no rows.
        ConfiguracaoDoBot configuracaodobot = new ConfiguracaoDoBot();

        // The using block disposes the connection even when an exception other than FbException
        // leaves the try block.
        using (FbConnection conexao = GetInstancia().GetConexao())
        {
            try
            {
                // Opening can itself throw FbException, for example when the database cannot be
                // reached, and the catch below turns that into a message box and a null result.
                conexao.Open();
                // The Guid is inserted in its hyphenated text form inside quotes, for example
                // '0f8fad5b-d9cb-469f-a165-70867728950e'.
                string sql = string.Format("Select * from ConfiguracaoDoBot where Id = '{0}'", id);

                FbCommand comando = new FbCommand(sql, conexao);
                FbDataReader reader = comando.ExecuteReader();

                // If more than one row shares the Id, each one overwrites the previous, and the
                // last row read is returned.
                while (reader.Read())
                {
                    // Each column is read as text and then converted. The three flags are true
                    // only when the text is exactly "1", so 0, NULL (which gives empty text) or
                    // any other value reads as false. The time fields go through Convert.ToInt32,
                    // which throws FormatException on empty text. A NULL time column therefore
                    // escapes the FbException handler and leaves the method after the finally
                    // block closes the connection. The Guid constructor likewise needs Id and
                    // LicencaId in a parseable form.
                    ConfiguracaoDoBot registro = new ConfiguracaoDoBot()
                    {
                        Id = new Guid(reader["Id"].ToString()),
                        LicencaId = new Guid(reader["LicencaId"].ToString()),
                        MensagemDeBoaVindas = reader["MensagemDeBoaVindas"].ToString(),
                        MensagemDeForaDe = reader["MensagemDeForaDe"].ToString(),
                        AtendiementoSegSex = reader["AtendiementoSegSex"].ToString() == "1",
                        SegSexInicioHora = Convert.ToInt32(reader["SegSexInicioHora"].ToString()),
                        SegSexInicioMinuto = Convert.ToInt32(reader["SegSexInicioMinuto"].ToString()),
                        SegSexFimHora = Convert.ToInt32(reader["SegSexFimHora"].ToString()),
                        SegSexFimMinuto = Convert.ToInt32(reader["SegSexFimMinuto"].ToString()),
                        SegSexInicioIntervaloHora = Convert.ToInt32(reader["SegSexInicioIntervaloHora"].ToString()),
                        SegSexInicioIntervaloMinuto = Convert.ToInt32(reader["SegSexInicioIntervaloMinuto"].ToString()),
                        SegSexFimIntervaloHora = Convert.ToInt32(reader["SegSexFimIntervaloHora"].ToString()),
                        SegSexFimIntervaloMinuto = Convert.ToInt32(reader["SegSexFimIntervaloMinuto"].ToString()),
                        AtendiementoSabado = reader["AtendiementoSabado"].ToString() == "1",
                        SabadoInicioHora = Convert.ToInt32(reader["SabadoInicioHora"].ToString()),
                        SabadoInicioMinuto = Convert.ToInt32(reader["SabadoInicioMinuto"].ToString()),
                        SabadoFimHora = Convert.ToInt32(reader["SabadoFimHora"].ToString()),
                        SabadoFimMinuto = Convert.ToInt32(reader["SabadoFimMinuto"].ToString()),
                        SabadoInicioIntervaloHora = Convert.ToInt32(reader["SabadoInicioIntervaloHora"].ToString()),
                        SabadoInicioIntervaloMinuto = Convert.ToInt32(reader["SabadoInicioIntervaloMinuto"].ToString()),
                        SabadoFimIntervaloHora = Convert.ToInt32(reader["SabadoFimIntervaloHora"].ToString()),
                        SabadoFimIntervaloMinuto = Convert.ToInt32(reader["SabadoFimIntervaloMinuto"].ToString()),
                        AtendiementoDomingo = reader["AtendiementoDomingo"].ToString() == "1",
                        DomingoInicioHora = Convert.ToInt32(reader["DomingoInicioHora"].ToString()),
                        DomingoInicioMinuto = Convert.ToInt32(reader["DomingoInicioMinuto"].ToString()),
                        DomingoFimHora = Convert.ToInt32(reader["DomingoFimHora"].ToString()),
                        DomingoFimMinuto = Convert.ToInt32(reader["DomingoFimMinuto"].ToString()),
                        DomingoInicioIntervaloHora = Convert.ToInt32(reader["DomingoInicioIntervaloHora"].ToString()),
                        DomingoInicioIntervaloMinuto = Convert.ToInt32(reader["DomingoInicioIntervaloMinuto"].ToString()),
                        DomingoFimIntervaloHora = Convert.ToInt32(reader["DomingoFimIntervaloHora"].ToString()),
                        DomingoFimIntervaloMinuto = Convert.ToInt32(reader["DomingoFimIntervaloMinuto"].ToString()),
                    };
                    configuracaodobot = registro;
                }
                // Also reached, with the default object, when the loop ran zero times.
                return configuracaodobot;
            }
            catch (FbException ex)
            {
                // The error appears in a modal box on the calling thread, so this method expects
                // to run where Windows Forms can display one.
                MessageBox.Show("Erro: " + ex.Message);
                conexao.Close();
                // Null here, unlike the no-match case above, marks a database failure, so callers
                // using the result must check for it.
                return null;
            }
            finally
            {
                conexao.Close();
            }
        }
    }
    /// <summary>
    /// Optional SQL text is appended after the table name. For example, query "where Id = 'x'"
    /// gives "Select * from ConfiguracaoDoBot where Id = 'x'", and the caller supplies the keyword
    /// and any quoting. Returns an empty list when nothing matches and null on a Firebird error.
    /// </summary>
    public static List<ConfiguracaoDoBot> GetListAll(string query = "")
        {
        List<ConfiguracaoDoBot> listaconfiguracaodobot = new List<ConfiguracaoDoBot>();

        // Each call opens its own connection, so a list read and a later Update run on separate
        // connections.
        using (FbConnection conexao = GetInstancia().GetConexao())
                {
            try
            {
                conexao.Open();
                // Only the exact empty string selects the second statement. A null argument takes
                // the first branch but interpolates as nothing, which gives the same rows with a
                // trailing space in the SQL.
                string sql = query != "" ? $"Select * from ConfiguracaoDoBot {query}" : "Select* from  ConfiguracaoDoBot";

                FbCommand comando = new FbCommand(sql, conexao);
                FbDataReader reader = comando.ExecuteReader();

                // Rows are added in the order the database returns them; unless the appended text
                // has an ORDER BY, that order is not defined.
                while (reader.Read())
                        {
                    // Uses the same conversions as GetById: flags are true only for the text "1",
                    // and a NULL time column throws FormatException, which the FbException handler
                    // does not catch.
                    ConfiguracaoDoBot registro = new ConfiguracaoDoBot()
                    {
                    
               Id = new Guid(reader["Id"].ToString()),
               LicencaId = new Guid(reader["LicencaId"].ToString()),
               MensagemDeBoaVindas = reader["MensagemDeBoaVindas"].ToString(),
               MensagemDeForaDe = reader["MensagemDeForaDe"].ToString(),
               AtendiementoSegSex = (reader["AtendiementoSegSex"].ToString() == "1"),
               SegSexInicioHora = Convert.ToInt32(reader["SegSexInicioHora"].ToString()),
               SegSexInicioMinuto = Convert.ToInt32(reader["SegSexInicioMinuto"].ToString()),
               SegSexFimHora = Convert.ToInt32(reader["SegSexFimHora"].ToString()),
               SegSexFimMinuto = Convert.ToInt32(reader["SegSexFimMinuto"].ToString()),
               SegSexInicioIntervaloHora = Convert.ToInt32(reader["SegSexInicioIntervaloHora"].ToString()),
               SegSexInicioIntervaloMinuto = Convert.ToInt32(reader["SegSexInicioIntervaloMinuto"].ToString()),
               SegSexFimIntervaloHora = Convert.ToInt32(reader["SegSexFimIntervaloHora"].ToString()),
               SegSexFimIntervaloMinuto = Convert.ToInt32(reader["SegSexFimIntervaloMinuto"].ToString()),
               AtendiementoSabado = (reader["AtendiementoSabado"].ToString() == "1"),
               SabadoInicioHora = Convert.ToInt32(reader["SabadoInicioHora"].ToString()),
               SabadoInicioMinuto = Convert.ToInt32(reader["SabadoInicioMinuto"].ToString()),
               SabadoFimHora = Convert.ToInt32(reader["SabadoFimHora"].ToString()),
               SabadoFimMinuto = Convert.ToInt32(reader["SabadoFimMinuto"].ToString()),
               SabadoInicioIntervaloHora = Convert.ToInt32(reader["SabadoInicioIntervaloHora"].ToString()),
               SabadoInicioIntervaloMinuto = Convert.ToInt32(reader["SabadoInicioIntervaloMinuto"].ToString()),
               SabadoFimIntervaloHora = Convert.ToInt32(reader["SabadoFimIntervaloHora"].ToString()),
               SabadoFimIntervaloMinuto = Convert.ToInt32(reader["SabadoFimIntervaloMinuto"].ToString()),
               AtendiementoDomingo = (reader["AtendiementoDomingo"].ToString() == "1"),
               DomingoInicioHora = Convert.ToInt32(reader["DomingoInicioHora"].ToString()),
               DomingoInicioMinuto = Convert.ToInt32(reader["DomingoInicioMinuto"].ToString()),
               DomingoFimHora = Convert.ToInt32(reader["DomingoFimHora"].ToString()),
               DomingoFimMinuto = Convert.ToInt32(reader["DomingoFimMinuto"].ToString()),
               DomingoInicioIntervaloHora = Convert.ToInt32(reader["DomingoInicioIntervaloHora"].ToString()),
               DomingoInicioIntervaloMinuto = Convert.ToInt32(reader["DomingoInicioIntervaloMinuto"].ToString()),
               DomingoFimIntervaloHora = Convert.ToInt32(reader["DomingoFimIntervaloHora"].ToString()),
               DomingoFimIntervaloMinuto = Convert.ToInt32(reader["DomingoFimIntervaloMinuto"].ToString()),
                  };
                    // Every row read is kept, so duplicates in the table appear as separate
                    // entries.
                    listaconfiguracaodobot.Add(registro);
                }
                // An empty list, not null, when no rows matched.
                return listaconfiguracaodobot;
            }
            catch (FbException ex)
            {
                MessageBox.Show("Erro: " + ex.Message);
                conexao.Close();
                // Null distinguishes a database failure from an empty result.
                return null;
            }
            finally
            {
                conexao.Close();
            }
        }
    }

    /// <summary>
    /// Inserts one row with all 31 columns taken from the object, with Id written as given. A
    /// Firebird failure, such as a rejected duplicate key, is shown in a message box and swallowed,
    /// so the caller gets no signal that the row was not written.
    /// </summary>
    public static void Add(ConfiguracaoDoBot configuracaodobot)
        {
        using (FbConnection conexao = GetInstancia().GetConexao())
             {
            try
            {
                // Like the readers, a failure to open is caught and displayed here.
                conexao.Open();
                // The column list and the values list must stay the same length and order. A new
                // column needs a matching parameter below and a matching read in both readers.
                FbCommand comando = new FbCommand(@"insert into ConfiguracaoDoBot (Id, LicencaId, MensagemDeBoaVindas, MensagemDeForaDe, AtendiementoSegSex, SegSexInicioHora, SegSexInicioMinuto, SegSexFimHora, SegSexFimMinuto, SegSexInicioIntervaloHora, SegSexInicioIntervaloMinuto, SegSexFimIntervaloHora, SegSexFimIntervaloMinuto, AtendiementoSabado, SabadoInicioHora, SabadoInicioMinuto, SabadoFimHora, SabadoFimMinuto, SabadoInicioIntervaloHora, SabadoInicioIntervaloMinuto, SabadoFimIntervaloHora, SabadoFimIntervaloMinuto, AtendiementoDomingo, DomingoInicioHora, DomingoInicioMinuto, DomingoFimHora, DomingoFimMinuto, DomingoInicioIntervaloHora, DomingoInicioIntervaloMinuto, DomingoFimIntervaloHora, DomingoFimIntervaloMinuto) values (@Id, @LicencaId, @MensagemDeBoaVindas, @MensagemDeForaDe, @AtendiementoSegSex, @SegSexInicioHora, @SegSexInicioMinuto, @SegSexFimHora, @SegSexFimMinuto, @SegSexInicioIntervaloHora, @SegSexInicioIntervaloMinuto, @SegSexFimIntervaloHora, @SegSexFimIntervaloMinuto, @AtendiementoSabado, @SabadoInicioHora, @SabadoInicioMinuto, @SabadoFimHora, @SabadoFimMinuto, @SabadoInicioIntervaloHora, @SabadoInicioIntervaloMinuto, @SabadoFimIntervaloHora, @SabadoFimIntervaloMinuto, @AtendiementoDomingo, @DomingoInicioHora, @DomingoInicioMinuto, @DomingoFimHora, @DomingoFimMinuto, @DomingoInicioIntervaloHora, @DomingoInicioIntervaloMinuto, @DomingoFimIntervaloHora, @DomingoFimIntervaloMinuto) ;", conexao) { CommandType = CommandType.Text };

                    // Each value is bound to its @ placeholder by name, and the Guid values are
                    // passed as Guid objects.
                    comando.Parameters.Add("@Id", configuracaodobot.Id);
                    comando.Parameters.Add("@LicencaId", configuracaodobot.LicencaId);
                    comando.Parameters.Add("@MensagemDeBoaVindas", configuracaodobot.MensagemDeBoaVindas);
                    comando.Parameters.Add("@MensagemDeForaDe", configuracaodobot.MensagemDeForaDe);
                    // Flags are stored as 1 or 0, and the readers turn back into true only the
                    // text "1", so true and false both survive a round trip.
                    comando.Parameters.Add("@AtendiementoSegSex", configuracaodobot.AtendiementoSegSex ? 1 : 0);
                    comando.Parameters.Add("@SegSexInicioHora", configuracaodobot.SegSexInicioHora);
                    comando.Parameters.Add("@SegSexInicioMinuto", configuracaodobot.SegSexInicioMinuto);
                    comando.Parameters.Add("@SegSexFimHora", configuracaodobot.SegSexFimHora);
                    comando.Parameters.Add("@SegSexFimMinuto", configuracaodobot.SegSexFimMinuto);
                    comando.Parameters.Add("@SegSexInicioIntervaloHora", configuracaodobot.SegSexInicioIntervaloHora);
                    comando.Parameters.Add("@SegSexInicioIntervaloMinuto", configuracaodobot.SegSexInicioIntervaloMinuto);
                    comando.Parameters.Add("@SegSexFimIntervaloHora", configuracaodobot.SegSexFimIntervaloHora);
                    comando.Parameters.Add("@SegSexFimIntervaloMinuto", configuracaodobot.SegSexFimIntervaloMinuto);
                    // Same 1/0 encoding for the Saturday flag.
                    comando.Parameters.Add("@AtendiementoSabado", configuracaodobot.AtendiementoSabado ? 1 : 0);
                    comando.Parameters.Add("@SabadoInicioHora", configuracaodobot.SabadoInicioHora);
                    comando.Parameters.Add("@SabadoInicioMinuto", configuracaodobot.SabadoInicioMinuto);
                    comando.Parameters.Add("@SabadoFimHora", configuracaodobot.SabadoFimHora);
                    comando.Parameters.Add("@SabadoFimMinuto", configuracaodobot.SabadoFimMinuto);
                    comando.Parameters.Add("@SabadoInicioIntervaloHora", configuracaodobot.SabadoInicioIntervaloHora);
                    comando.Parameters.Add("@SabadoInicioIntervaloMinuto", configuracaodobot.SabadoInicioIntervaloMinuto);
                    comando.Parameters.Add("@SabadoFimIntervaloHora", configuracaodobot.SabadoFimIntervaloHora);
                    comando.Parameters.Add("@SabadoFimIntervaloMinuto", configuracaodobot.SabadoFimIntervaloMinuto);
                    // Same 1/0 encoding for the Sunday flag.
                    comando.Parameters.Add("@AtendiementoDomingo", configuracaodobot.AtendiementoDomingo ? 1 : 0);
                    comando.Parameters.Add("@DomingoInicioHora", configuracaodobot.DomingoInicioHora);
                    comando.Parameters.Add("@DomingoInicioMinuto", configuracaodobot.DomingoInicioMinuto);
                    comando.Parameters.Add("@DomingoFimHora", configuracaodobot.DomingoFimHora);
                    comando.Parameters.Add("@DomingoFimMinuto", configuracaodobot.DomingoFimMinuto);
                    comando.Parameters.Add("@DomingoInicioIntervaloHora", configuracaodobot.DomingoInicioIntervaloHora);
                    comando.Parameters.Add("@DomingoInicioIntervaloMinuto", configuracaodobot.DomingoInicioIntervaloMinuto);
                    comando.Parameters.Add("@DomingoFimIntervaloHora", configuracaodobot.DomingoFimIntervaloHora);
                    comando.Parameters.Add("@DomingoFimIntervaloMinuto", configuracaodobot.DomingoFimIntervaloMinuto);

                // The affected-row count returned here is ignored.
                comando.ExecuteNonQuery();
            }
            catch (FbException ex)
            {
                // The error is only displayed; execution continues into finally and the method
                // returns normally.
                MessageBox.Show("Erro: " + ex.Message);
            }
            finally
            {
                conexao.Close();
            }
        }
    }

    /// <summary>
    /// Overwrites every column except Id in the row whose Id equals the object's Id, so the object
    /// must hold the full current state, not just the changed fields. If no row matches, nothing
    /// changes and no error is reported.
    /// </summary>
    public static void Update(ConfiguracaoDoBot configuracaodobot)
        {
        using (FbConnection conexao = GetInstancia().GetConexao())
                {
            try
            {
                conexao.Open();

                // Id appears only in the WHERE clause, so this statement never changes it.
                FbCommand comando = new FbCommand("Update ConfiguracaoDoBot set  LicencaId = @LicencaId,  MensagemDeBoaVindas = @MensagemDeBoaVindas,  MensagemDeForaDe = @MensagemDeForaDe,  AtendiementoSegSex = @AtendiementoSegSex,  SegSexInicioHora = @SegSexInicioHora,  SegSexInicioMinuto = @SegSexInicioMinuto,  SegSexFimHora = @SegSexFimHora,  SegSexFimMinuto = @SegSexFimMinuto,  SegSexInicioIntervaloHora = @SegSexInicioIntervaloHora,  SegSexInicioIntervaloMinuto = @SegSexInicioIntervaloMinuto,  SegSexFimIntervaloHora = @SegSexFimIntervaloHora,  SegSexFimIntervaloMinuto = @SegSexFimIntervaloMinuto,  AtendiementoSabado = @AtendiementoSabado,  SabadoInicioHora = @SabadoInicioHora,  SabadoInicioMinuto = @SabadoInicioMinuto,  SabadoFimHora = @SabadoFimHora,  SabadoFimMinuto = @SabadoFimMinuto,  SabadoInicioIntervaloHora = @SabadoInicioIntervaloHora,  SabadoInicioIntervaloMinuto = @SabadoInicioIntervaloMinuto,  SabadoFimIntervaloHora = @SabadoFimIntervaloHora,  SabadoFimIntervaloMinuto = @SabadoFimIntervaloMinuto,  AtendiementoDomingo = @AtendiementoDomingo,  DomingoInicioHora = @DomingoInicioHora,  DomingoInicioMinuto = @DomingoInicioMinuto,  DomingoFimHora = @DomingoFimHora,  DomingoFimMinuto = @DomingoFimMinuto,  DomingoInicioIntervaloHora = @DomingoInicioIntervaloHora,  DomingoInicioIntervaloMinuto = @DomingoInicioIntervaloMinuto,  DomingoFimIntervaloHora = @DomingoFimIntervaloHora,  DomingoFimIntervaloMinuto = @DomingoFimIntervaloMinuto WHERE Id = @Id;", conexao) { CommandType = CommandType.Text };
                    // Parameters are added by name, with Id first although it appears last in the
                    // statement. The three flags use the same 1/0 encoding as Add.
                    comando.Parameters.Add("@Id", configuracaodobot.Id);	comando.Parameters.Add("@LicencaId", configuracaodobot.LicencaId);	comando.Parameters.Add("@MensagemDeBoaVindas", configuracaodobot.MensagemDeBoaVindas);	comando.Parameters.Add("@MensagemDeForaDe", configuracaodobot.MensagemDeForaDe);	comando.Parameters.Add("@AtendiementoSegSex", configuracaodobot.AtendiementoSegSex ? 1 : 0);	comando.Parameters.Add("@SegSexInicioHora", configuracaodobot.SegSexInicioHora);	comando.Parameters.Add("@SegSexInicioMinuto", configuracaodobot.SegSexInicioMinuto);	comando.Parameters.Add("@SegSexFimHora", configuracaodobot.SegSexFimHora);	comando.Parameters.Add("@SegSexFimMinuto", configuracaodobot.SegSexFimMinuto);	comando.Parameters.Add("@SegSexInicioIntervaloHora", configuracaodobot.SegSexInicioIntervaloHora);	comando.Parameters.Add("@SegSexInicioIntervaloMinuto", configuracaodobot.SegSexInicioIntervaloMinuto);	comando.Parameters.Add("@SegSexFimIntervaloHora", configuracaodobot.SegSexFimIntervaloHora);	comando.Parameters.Add("@SegSexFimIntervaloMinuto", configuracaodobot.SegSexFimIntervaloMinuto);	comando.Parameters.Add("@AtendiementoSabado", configuracaodobot.AtendiementoSabado ? 1 : 0);	comando.Parameters.Add("@SabadoInicioHora", configuracaodobot.SabadoInicioHora);	comando.Parameters.Add("@SabadoInicioMinuto", configuracaodobot.SabadoInicioMinuto);	comando.Parameters.Add("@SabadoFimHora", configuracaodobot.SabadoFimHora);	comando.Parameters.Add("@SabadoFimMinuto", configuracaodobot.SabadoFimMinuto);	comando.Parameters.Add("@SabadoInicioIntervaloHora", configuracaodobot.SabadoInicioIntervaloHora);	comando.Parameters.Add("@SabadoInicioIntervaloMinuto", configuracaodobot.SabadoInicioIntervaloMinuto);	comando.Parameters.Add("@SabadoFimIntervaloHora", configuracaodobot.SabadoFimIntervaloHora);	comando.Parameters.Add("@SabadoFimIntervaloMinuto", configuracaodobot.SabadoFimIntervaloMinuto);	comando.Parameters.Add("@AtendiementoDomingo", configuracaodobot.AtendiementoDomingo ? 1 : 0);	comando.Parameters.Add("@DomingoInicioHora", configuracaodobot.DomingoInicioHora);	comando.Parameters.Add("@DomingoInicioMinuto", configuracaodobot.DomingoInicioMinuto);	comando.Parameters.Add("@DomingoFimHora", configuracaodobot.DomingoFimHora);	comando.Parameters.Add("@DomingoFimMinuto", configuracaodobot.DomingoFimMinuto);	comando.Parameters.Add("@DomingoInicioIntervaloHora", configuracaodobot.DomingoInicioIntervaloHora);	comando.Parameters.Add("@DomingoInicioIntervaloMinuto", configuracaodobot.DomingoInicioIntervaloMinuto);	comando.Parameters.Add("@DomingoFimIntervaloHora", configuracaodobot.DomingoFimIntervaloHora);	comando.Parameters.Add("@DomingoFimIntervaloMinuto", configuracaodobot.DomingoFimIntervaloMinuto);

                // The affected-row count is discarded, so an Update for an unknown Id looks the
                // same to the caller as a successful one.
                comando.ExecuteNonQuery();
            }
            catch (FbException ex)
            {
                // As in Add, a failure is displayed and swallowed.
                MessageBox.Show("Erro: " + ex.Message);
            }
            finally
            {
                conexao.Close();
            }
        }
    }

    /// <summary>
    /// Deletes the row with the given Id. An Id that does not exist affects zero rows and is not
    /// reported, and a Firebird error is shown in a message box and swallowed.
    /// </summary>
    public static void Remove(Guid id)
        {
        using (FbConnection conexao = GetInstancia().GetConexao())
        {
            try
            {
                conexao.Open();

                FbCommand comando = new FbCommand("DELETE FROM ConfiguracaoDoBot WHERE Id = @Id; ", conexao) { CommandType = CommandType.Text };
                // Bound as a Guid parameter, unlike GetById, which puts the Id into the SQL text.
                comando.Parameters.Add("@Id", id);

                // The number of rows deleted is ignored.
                comando.ExecuteNonQuery();
            }
            catch (FbException ex)
            {
                MessageBox.Show("Erro: " + ex.Message);
            }
            finally
            {
                // Closing happens whether or not the delete succeeded, before the using block
                // disposes the connection.
                conexao.Close();
            }
        }
    }

  }
}
