/*
 * Manages sending settings kept in two places: a ConfiguracaoBasica row per license in the
 * database, and a text file of Key:Value lines at a fixed local path. Verificar loads the
 * license's row into MasterForm.InformacaoDoSistema.Configuracao, creating it with defaults and a
 * user-entered area code when it is missing. The local file is keyed by EConfiguracao member
 * names. CriarArquivoDeConfiguracaoLocal writes it, VerificarAtualizacaoArquivoDeConfiguracaoLocal
 * adds keys for members it lacks, and LerConfiguracaoLocal and GravarConfiguracaoLocal read and
 * rewrite single values.
 */
using BootWhats.Classes;
using BootWhats.DB.Repository;
using BootWhats.Handlers.Enum;
using BootWhats.Model;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace BootWhats.Handlers.ConfigurcacaoServico
{
    public class ConfigurcacaoServico
    {

        /// <summary>
        /// Returns true once Configuracao holds this license's settings. With no row, the user
        /// enters an area code: an empty answer becomes "0", and any non-digit aborts with
        /// ReiniciarSistema set. Digits are stored with defaults: sending from hour 7 to 21, 120
        /// seconds between sends, and a 300-second long pause every 15 cycles.
        /// </summary>
        public static bool Verificar()
        {
            bool retorno = false;

            List<ConfiguracaoBasica> configuracaoBasicas = ConfiguracaoBasicaRepository.GetListAll("")
                                                                                       .Where(x => x.LicencaId == MasterForm.InformacaoDoSistema.LicencaEmUsoId).ToList();
            string ddd = "";

            if (configuracaoBasicas.Count < 1)
            {
                try
                {
                    ddd = Prompt.EntradaDdd("Por favor Informe o DDD do seu estado, Use somente 2 dígitos. Ex.: para Tocantins use 63, para o Goias 62", "Para continuar informe o DDD de seu estado");

                    if (ddd == "")
                        ddd = "0";

                    // "[^0-9]" matches any single non-digit, so "63" passes while "6a" or "-1"
                    // fails.
                    if (System.Text.RegularExpressions.Regex.IsMatch(ddd, "[^0-9]"))
                    {
                        MessageBox.Show("Por favor informe somente numeros ex. 63.");
                        MasterForm.InformacaoDoSistema.ReiniciarSistema = true;
                        return false;
                    }


                    // Convert.ToInt16 throws for digit strings above 32767, such as "99999"; the
                    // catch turns that into an error message and a false result, with nothing
                    // saved.
                    ConfiguracaoBasica configuracaoBasica = new ConfiguracaoBasica
                    {
                        Id = Guid.NewGuid(),
                        CiclosDeEnvioEntrePausaLonga = 15,
                        DddPadrao = Convert.ToInt16(ddd),
                        HoraMaximaParaEnvio = 21,
                        HoraDeIncioDeEnvio = 7,
                        LicencaId = MasterForm.InformacaoDoSistema.LicencaEmUsoId,
                        PausaEmSegundosEntreEnvio = 120,
                        PausaEmSegundosEntrePausaLonga = 300
                    };

                    ConfiguracaoBasicaRepository.Add(configuracaoBasica);

                    MasterForm.InformacaoDoSistema.Configuracao = configuracaoBasica;
                }
                catch (Exception e)
                {

                    MessageBox.Show("Erro ao cadastrar configuração: " + e.Message);
                    return false;
                }

                return true;
            }
            else
            {
                // With several rows for the license, the first listed is used.
                MasterForm.InformacaoDoSistema.Configuracao = configuracaoBasicas[0];
                retorno = true;

                return retorno;
            }


        }

        /// <summary>
        /// Returns the text after the first colon of the first line whose key equals the enum
        /// member's name, so "PortaAPI:9000" gives "9000". A missing file or key gives an empty
        /// string, and text after a second colon is not returned.
        /// </summary>
        public static string LerConfiguracaoLocal(EConfiguracao eConfiguracao)
        {
            string localConfiguracao = Uteis.CaminhoLocal.Mapear("C:\\EvnoVex\\BootWhats\\conf.txt");

            if (File.Exists(localConfiguracao))
            {



                string[] configuracoes = File.ReadAllLines(localConfiguracao);


                foreach (var item in configuracoes)
                {
                    string[] conteudo = item.Split(':');


                    if (conteudo[0] == eConfiguracao.ToString())
                    {
                        return conteudo[1];
                    }
                }

                return "";

            }
            else
                return "";


        }

        /// <summary>
        /// Replaces the value of an existing key and copies every other line unchanged. All lines
        /// are read before the StreamWriter opens, because opening it truncates the file. A missing
        /// file or key adds nothing.
        /// </summary>
        public static void GravarConfiguracaoLocal(EConfiguracao eConfiguracao, string valor)
        {
            string localConfiguracao = Uteis.CaminhoLocal.Mapear("C:\\EvnoVex\\BootWhats\\conf.txt");

            if (File.Exists(localConfiguracao))
            {



                string[] configuracoes = File.ReadAllLines(localConfiguracao);

                using (StreamWriter sw = new StreamWriter(localConfiguracao))

                    foreach (var item in configuracoes)
                    {
                        string[] conteudo = item.Split(':');

                        string chave = conteudo[0];


                        if (eConfiguracao.ToString() == chave)
                        {
                            sw.WriteLine(conteudo[0] + ":" + valor);

                        }
                        else
                        {
                            sw.WriteLine(item);
                        }
                    }



            }
        }

        /// <summary>
        /// Creates or overwrites the file with seven default keys. Booleans go through
        /// string.Format, so those values read back as "False", and the port reads back as "9000".
        /// The directory must already exist.
        /// </summary>
        /// <summary>
        /// Reads the conf.txt switches into MasterForm.InformacaoDoSistema.ConfiguracaoAdicional.
        /// </summary>
        public static void LerConfiguracaoAdicional()
        {
            var configuracaoAdicional = MasterForm.InformacaoDoSistema.ConfiguracaoAdicional;
            configuracaoAdicional.CadastroAutomaticoContatoNoGoogle = LerConfiguracaoLocal(EConfiguracao.CadastroAutomaticoContatoNoGoogle) == "True";
            configuracaoAdicional.PermitirEnviarMensagemParaContatoDuplicado = LerConfiguracaoLocal(EConfiguracao.PermitirEnviarMensagemParaContatoDuplicado) == "True";
            configuracaoAdicional.ConsultarMensagemSolicitadaOnline = LerConfiguracaoLocal(EConfiguracao.ConsultarMensagemSolicitadaOnline) == "True";
            configuracaoAdicional.ConverterPrimeiraLetraDoNomeCompletoParaMaiuscula = LerConfiguracaoLocal(EConfiguracao.ConverterPrimeiraLetraDoNomeCompletoParaMaiuscula) == "True";
            configuracaoAdicional.BotAtivado = LerConfiguracaoLocal(EConfiguracao.BotAtivado) == "True";
        }

        public static void CriarArquivoDeConfiguracaoLocal()
        {
            string localConfiguracao = Uteis.CaminhoLocal.Mapear("C:\\EvnoVex\\BootWhats\\conf.txt");



            using (StreamWriter sw = new StreamWriter(localConfiguracao))
            {
                sw.WriteLine(string.Format("{0}:{1}", EConfiguracao.APIHabilitada, false));
                sw.WriteLine(string.Format("{0}:{1}", EConfiguracao.PortaAPI, "9000"));
                sw.WriteLine(string.Format("{0}:{1}", EConfiguracao.CadastroAutomaticoContatoNoGoogle, false));
                sw.WriteLine(string.Format("{0}:{1}", EConfiguracao.PermitirEnviarMensagemParaContatoDuplicado, false));
                sw.WriteLine(string.Format("{0}:{1}", EConfiguracao.ConsultarMensagemSolicitadaOnline, false));
                sw.WriteLine(string.Format("{0}:{1}", EConfiguracao.ConverterPrimeiraLetraDoNomeCompletoParaMaiuscula, false));
                sw.WriteLine(string.Format("{0}:{1}", EConfiguracao.BotAtivado, false));
            }





        }





        /// <summary>
        /// Adds keys for EConfiguracao members the file lacks, using each member's Description
        /// attribute text as the default value, then rewrites the whole file sorted. It acts only
        /// when the file has fewer lines than the enum has members. Each missing member must carry
        /// a Description attribute, or firstAttribute[0] throws.
        /// </summary>
        public static void VerificarAtualizacaoArquivoDeConfiguracaoLocal()
        {
            string localConfiguracao = Uteis.CaminhoLocal.Mapear("C:\\EvnoVex\\BootWhats\\conf.txt");

            Array valoresDeEnum = System.Enum.GetValues(typeof(EConfiguracao));
            string[] arqquivoConf = File.ReadAllLines(localConfiguracao);
            List<string> chavesNovas = new List<string>();
            List<string> chavesConf = new List<string>();

            if (arqquivoConf.Length < valoresDeEnum.Length)
            {
                chavesConf.AddRange(arqquivoConf.Select(linha => linha.Split(':')).Select(conteudoDalinha => conteudoDalinha[0]));

                foreach (var valor in valoresDeEnum)
                {

                    if (!chavesConf.Contains(valor.ToString()))
                    {
                        var field = valor.GetType().GetField(valor.ToString());
                        var firstAttribute = (DescriptionAttribute[])field.GetCustomAttributes(typeof(DescriptionAttribute), false);
                        var descricao = firstAttribute[0].Description;

                        // Example: a file with 5 keys and an enum with 7 members gets two new
                        // "Name:Description" lines, and all seven lines are then sorted by their
                        // text before writing.
                        chavesNovas.Add(string.Format("{0}:{1}", valor, descricao));
                    }
                }

                foreach (var novaChave in arqquivoConf)
                {
                    chavesNovas.Add(novaChave);
                }

                chavesNovas.Sort();

                using (StreamWriter sw = new StreamWriter(localConfiguracao))
                {
                    foreach (var novap in chavesNovas)
                    {
                        sw.WriteLine(novap);
                    }
                }
            }


        }

    }
}
