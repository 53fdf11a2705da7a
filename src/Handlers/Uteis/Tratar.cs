/*
 * Turns raw contact data and message templates into finished text: names are recased and cleaned,
 * phone numbers are cut to digits and rebuilt with an area code and optional mask, e-mails and
 * phone parts are starred out, and street names starting with a number gain that number in words.
 * SubstituirVariaveisDaMensagem cleans the contact name with SomenteLetras and fills {v...} tokens
 * from the greeting and weekday helpers, and ConverterVariaveisEmMacro produces those tokens from
 * labels. Both phone methods start from SomenteNumero. LogradouroNumeroParaExtenso picks one of
 * two rewrite paths backed by NumeroParaPalavra and PalavraParaNumero. The time helpers read the
 * local clock, so results depend on when they run.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace BootWhats.Handlers.Uteis
{
    /// <summary>
    /// The class holds no state between calls except the static word table used by
    /// PalavraParaNumero. Every member is static except TratarEMascarartelefone, which can only be
    /// called through an instance of Tratar.
    /// </summary>
    public class Tratar
    {
        /// <summary>
        /// Title-cases a person's name while leaving the connectors dos, da, de and e in lower
        /// case. Example: "JOÃO  DA SILVA" is lowered to "joão  da silva", the double space becomes
        /// one, and the words come back as "João", "da" and "Silva", giving "João da Silva". An
        /// empty string returns empty; null passes the empty-string check and throws at ToLower.
        /// </summary>
        public static string ConverterPrimeiraLetraDoNomeParaMaiuscula(string nome)
        {
            // Built up word by word; it stays empty if every token is blank.
            string nomeFinal = "";
            if (nome != "")
            {
                // Lowering first means only the initial letter of each kept word ends up upper
                // case, whatever the input casing; ToLower uses the current culture.
                nome = nome.ToLower();
                //Removendo espacos duplos do meio dos nomes
                nome = nome.Replace("  ", " ");
                //Quebrando as palavras em um array
                string[] arrayNames = nome.Split(' ');
                foreach (var item in arrayNames)
                {
                    // Runs of three or more spaces survive the single Replace pass and split into
                    // empty tokens. Skipping them keeps item[0] from throwing and keeps doubled
                    // spaces out of the result.
                    if (item == "") continue;
                    //Se a palavra não estiver na lista de ignorados, a primeira letra fica maiúscula
                    if (item != "dos" && item != "da" && item != "de" && item != "e")
                    {
                        // The first kept word is written without a leading space so the result
                        // does not start with one.
                        if (nomeFinal == "")
                        {
                            nomeFinal = char.ToUpper(item[0]) + item.Substring(1);
                        }
                        else
                        {
                            //Adequando para primeira letra maiuscula
                            nomeFinal = nomeFinal + " " + char.ToUpper(item[0]) + item.Substring(1);
                        }
                    }
                    //Caso a palvra esteja na lista de ignorados add um espaco na frente dela
                    else
                    {
                        // Connectors are always joined with a space in front, so a name that
                        // begins with one, such as "da silva", yields " da Silva" with a leading
                        // space.
                        nomeFinal = nomeFinal + ' ' + item;
                    }
                }
            }
            return nomeFinal;
        }

        /// <summary>
        /// Strips accents by decomposing each character into a base letter plus combining marks,
        /// dropping the marks, then recomposing. Example: "São João" decomposes ã into a plus a
        /// combining tilde, the tilde is dropped, and the result is "Sao Joao"; ç likewise becomes
        /// c. Characters without marks pass through unchanged, and a null argument throws at
        /// Normalize.
        /// </summary>
        public static string RemoveDiacritics(string text)
        {
            // Normaliza o texto para forma decomposta
            string normalizedString = text.Normalize(System.Text.NormalizationForm.FormD);
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();

            foreach (char c in normalizedString)
            {
                // After FormD, combining accents carry the NonSpacingMark category, and that is
                // the only category filtered out.
                var unicodeCategory = CharUnicodeInfo.GetUnicodeCategory(c);
                // Adiciona apenas caracteres que não são marcas diacríticas
                if (unicodeCategory != UnicodeCategory.NonSpacingMark)
                {
                    stringBuilder.Append(c);
                }
            }

            // Normaliza o texto de volta para forma composta
            return stringBuilder.ToString().Normalize(System.Text.NormalizationForm.FormC);
        }

        public static string MascararEmail(string email)
        {
            string output = "";
            // A null e-mail reaches Regex.Replace, which throws ArgumentNullException.
            var text = email;  //something@somewhere.com, something@somewhere.co.uk example
            // The lookbehind needs four word characters right before the match and the lookahead
            // needs one word character followed by @. Nothing after @ is touched, and a local part
            // of five characters or fewer is left as it was.
            var pattern = @"(?<=[\w]{4})[\w-\._\+%]*(?=[\w]{1}@)";

            // The evaluator writes one asterisk per matched character, so the masked address keeps
            // its original length.
            output = Regex.Replace(text, pattern, m => new string('*', m.Length));
            return output;
        }

        #region Converter Variaveis



        /*********************************************************************************************
       Converter Variaveis
         {vpnome}      = PrimeiroNome2 
         {vtratamento} = Tratamento8 
         {vncompleto}  = NomeCompleto1 
         {vcognome}  = NomeCognome9 
         {vncompletoconjuge}  = nomeConjuge11
         {vpnomeconjuge= }  = nomeConjugePrimeiroNome12
         {vOpcoes}     = Instrução
         {vexpopcoes}  = Instrução exemplo
         {vcperiodododia}    = Período do dia2
         {vperiodododia}     = Período do dia3
         {vdiadasemana}      = Dia da semana4
         {variavel1}         = variavel15
         {variavel2}         = variavel26
         {variavel3}         = variavel37
         {variavel4}         = variavel48
         {variavel5}         = variavel59
         {vDataDeAgendamento}= Data de Agendamento22
         {vDataHoraDeAgendamento}= DataHora de Agendamento23
        **********************************************************************************************/
        #endregion
        public static string ConverterVariaveisEmMacro(string texto)
        {
            // Maps a field label, as shown in a picker, to the macro token that
            // SubstituirVariaveisDaMensagem expands. Text that matches no label comes back
            // unchanged, so passing an already converted token is harmless. Comparisons are exact
            // and case-sensitive: "primeiro nome" is not mapped.
            string textoavaliacao = texto;

            // The checks are separate ifs rather than else-ifs, but every label is distinct, so at
            // most one assignment fires.
            if (texto == "Primeiro nome") textoavaliacao = "{vpnome}";
            // The {vopcoes} and {vexpopcoes} tokens produced here are not among those replaced in
            // SubstituirVariaveisDaMensagem, so that method leaves them in the message as literal
            // text.
            if (texto == "Opções") textoavaliacao = "{vopcoes}";
            if (texto == "Exemplo de Opções") textoavaliacao = "{vexpopcoes}";
            if (texto == "Tratamento") textoavaliacao = "{vtratamento}";
            if (texto == "Nome completo") textoavaliacao = "{vncompleto}";
            if (texto == "Cognome") textoavaliacao = "{vcognome}";
            if (texto == "Nome completo conjuge") textoavaliacao = "{vncompletoconjuge}";
            if (texto == "Primeiro nome conjuge") textoavaliacao = "{vpnomeconjuge}";
            if (texto == "Cumprimento Período do dia") textoavaliacao = "{vcperiodododia}";
            if (texto == "Dia da semana") textoavaliacao = "{vdiadasemana}";
            if (texto == "Período do dia") textoavaliacao = "{vperiodododia}";
            // Hora and Data become {vhora} and {vdata}, which are filled with the time of
            // substitution rather than the scheduled time.
            if (texto == "Hora") textoavaliacao = "{vhora}";
            if (texto == "Data") textoavaliacao = "{vdata}";
            if (texto == "Variavel1") textoavaliacao = "{variavel1}";
            if (texto == "Variavel2") textoavaliacao = "{variavel2}";
            if (texto == "Variavel3") textoavaliacao = "{variavel3}";
            if (texto == "Variavel4") textoavaliacao = "{variavel4}";
            if (texto == "Variavel5") textoavaliacao = "{variavel5}";
            // Variavel6 to Variavel10 are mapped as well, matching the ten custom values that
            // SubstituirVariaveisDaMensagem accepts.
            if (texto == "Variavel6") textoavaliacao = "{variavel6}";
            if (texto == "Variavel7") textoavaliacao = "{variavel7}";
            if (texto == "Variavel8") textoavaliacao = "{variavel8}";
            if (texto == "Variavel9") textoavaliacao = "{variavel9}";
            if (texto == "Variavel10") textoavaliacao = "{variavel10}";
            // The two scheduling labels produce tokens that are filled from the dataDeAgendamento
            // argument, as the date alone or as the date with hours and minutes.
            if (texto == "AgendamentoSomenteData") textoavaliacao = "{vDataDeAgendamento}";
            if (texto == "AgendamentoDataHorario") textoavaliacao = "{vDataHoraDeAgendamento}";



            return textoavaliacao;
        }

        /// <summary>
        /// Names the part of the day from the local clock hour: 5 to 11 gives "manhã", 12 to 16
        /// gives "tarde", and 17 through 4 gives "noite". Its afternoon ends an hour earlier than
        /// the greeting in CumprimentoPeriodododia, so at 17:30 this returns "noite" while the
        /// greeting is "boa tarde".
        /// </summary>
        private static string Periodododia()
        {
            string periodo = "";
            DateTime ora_atual = DateTime.Now;
            // Only the hour is compared, so 11:59 is still morning and 12:00 is afternoon.
            if (ora_atual.Hour >= 5 && ora_atual.Hour < 12)
            {
                periodo = "manhã";
            }
            else if (ora_atual.Hour >= 12 && ora_atual.Hour < 17)
            {
                periodo = "tarde";
            }
            else
            {
                periodo = "noite";
            }
            return periodo;
        }

        #region Converter Variaveis
        /*********************************************************************************************
       Converter Variaveis
         {vpnome}      = PrimeiroNome2 
         {vtratamento} = Tratamento8 
         {vncompleto}  = NomeCompleto1 
         {vcognome}  = NomeCognome9 
         {vncompletoconjuge}  = nomeConjuge11
         {vpnomeconjuge= }  = nomeConjugePrimeiroNome12
         {vOpcoes}     = Instrução
         {vexpopcoes}  = Instrução exemplo
         {vcperiodododia}    = Período do dia2
         {vperiodododia}     = Período do dia3
         {vdiadasemana}      = Dia da semana4
         {variavel1}         = variavel15
         {variavel2}         = variavel26
         {variavel3}         = variavel37
         {variavel4}         = variavel48
         {variavel5}         = variavel59
         {vDataDeAgendamento}= Data de Agendamento22
         {vDataHoraDeAgendamento}= DataHora de Agendamento23
        **********************************************************************************************/
        #endregion

        public static string SubstituirVariaveisDaMensagem(string mensagem, string tratamento, string NomeCompleto, string cognome, string conjuge, string variavel1, string variavel2, string variavel3, string variavel4, string variavel5, string variavel6, string variavel7, string variavel8, string variavel9, string variavel10, DateTime dataDeAgendamento)
        {
            // Fills every macro token in mensagem with the contact's data, the greeting, the day
            // phrase and dates, then returns the filled text. The contact name is blanked if it
            // holds one of four placeholder markers, then stripped of punctuation, and its first
            // space-separated word becomes {vpnome}. The value returned is mensagem as rewritten
            // by the single Replace chain.
            CultureInfo culture = new CultureInfo("pt-BR");
            // The pt-BR culture gives Portuguese weekday names whatever the machine's culture.
            // This name is used only in the per-word loop; the Replace chain fills {vdiadasemana}
            // from TratarDiaDaSemanaPersonalizado instead.
            string diadasemana = culture.DateTimeFormat.GetDayName(DateTime.Today.DayOfWeek);


            string msg = "";


            //Abaixo irei tratar algo bem chato, em que, dados salvos de forma errada recuperam quando exportam
            //antes de parar aqui foi feito uma conversão entre um novo dado e o antigo, mas os antigos haviam problema
            //então fiz apenas aqui continuar saindo esses dados para que no futuro o algoritmo da recuperação seja
            //trabalhado, é algo temporario! 

            if (NomeCompleto.Contains("_cliente_")) NomeCompleto = "";
            // Any of these markers anywhere in the name, in either capitalisation shown, empties
            // the name, so {vncompleto} and {vpnome} then expand to "". NomeCompleto must not be
            // null, because Contains is called on it before any check.
            if (NomeCompleto.Contains("_Cliente_")) NomeCompleto = "";
            if (NomeCompleto.Contains("_contato_")) NomeCompleto = "";
            if (NomeCompleto.Contains("_Contato_")) NomeCompleto = "";

            // início

            mensagem = mensagem.Replace("  ", " ");

            // SomenteLetras keeps only word characters, digits and spaces. For example,
            // "Maria-José Silva!" becomes "MariaJosé Silva", and "MariaJosé" then becomes the
            // first name.
            NomeCompleto = SomenteLetras(NomeCompleto); //Faz alteração dos dados


            // Nome completo
            string[] nomeCompletoCollection = NomeCompleto.Split(' ');
            // Split always returns at least one element, so index 0 exists. For an empty name or
            // one that starts with a space it is "", and {vpnome} becomes empty.
            string primeironome = nomeCompletoCollection[0];
            // Nome completo do cojuge
            string[] nomeConjugeCollection = conjuge.Split(' ');
            // The spouse's full name is used as given, without the marker check or the
            // SomenteLetras cleaning applied to the contact's name. conjuge must not be null
            // because it is split first.
            string nomeConjuge = conjuge; 
            string nomeConjugePrimeiroNome = nomeConjugeCollection[0];

            string mensagemFinal = "";

            // The message is split on single spaces after the one double-space pass, so a run of
            // four spaces still leaves an empty token in the collection.
            string[] mensagemCollection = mensagem.Split(' ');

            // Each token includes its braces, so none is a substring of another: "{vncompleto}"
            // cannot match inside "{vncompletoconjuge}", nor "{variavel1}" inside "{variavel10}",
            // and the order of the chain does not matter for the tokens themselves. Every
            // occurrence is replaced. The greeting and day phrase come out in lower case. The '/'
            // in the date patterns is the current culture's date separator, and {vdata} and
            // {vhora} use the moment of this call.
            mensagem = mensagem.Replace("{vncompleto}", NomeCompleto).Replace("{vtratamento}", tratamento).Replace("{vpnome}", primeironome).Replace("{vcognome}", cognome).Replace("{vncompletoconjuge}", nomeConjuge).Replace("{vpnomeconjuge}", nomeConjugePrimeiroNome)
                                       .Replace("{vcperiodododia}", CumprimentoPeriodododia()).Replace("{vperiodododia}", Periodododia()).Replace("{vdiadasemana}", TratarDiaDaSemanaPersonalizado()).Replace("{variavel1}", variavel1)
                                       .Replace("{variavel2}", variavel2).Replace("{variavel3}", variavel3).Replace("{variavel4}", variavel4).Replace("{variavel5}", variavel5).Replace("{variavel6}", variavel6).Replace("{variavel7}", variavel7)
                                       .Replace("{variavel8}", variavel8).Replace("{variavel9}", variavel9).Replace("{variavel10}", variavel10).Replace("{vdata}", DateTime.Now.ToString("dd/MM/yyyy")).Replace("{vhora}", DateTime.Now.ToString("HH:mm"))
                                       .Replace("{vDataDeAgendamento}", dataDeAgendamento.ToString("dd/MM/yyyy")).Replace("{vDataHoraDeAgendamento}", dataDeAgendamento.ToString("dd/MM/yyyy HH:mm"))
                                       ;


            // início

            for (int i = 0; i < mensagemCollection.Length; i++)
            {
                // The first word is handled on its own only so that no space precedes it; every
                // later word is appended with a leading space.
                if (i == 0)
                {
                    // ignorarTratamento records that the word held a token, so the plain-word
                    // branch at the end does not append it a second time. A word holding two
                    // tokens, such as "{vpnome},{vcognome}", is appended once per token, each copy
                    // with only that token expanded.
                    bool ignorarTratamento = false;

                    if (mensagemCollection[i].Contains("{vncompleto}"))
                    {
                        // Both arguments are the same expanded word, so the capitalisation helper
                        // tests that word itself for a full stop or exclamation mark. At index 0
                        // it always upper-cases the first character.
                        mensagemFinal = mensagemFinal + ConverterPalavraIniciarComLetraMaiusculaSeNecessario(mensagemCollection[i].Replace("{vncompleto}", NomeCompleto), mensagemCollection[i].Replace("{vncompleto}", NomeCompleto), i);
                        ignorarTratamento = true;
                    }
                    if (mensagemCollection[i].Contains("{vtratamento}"))
                    {
                        mensagemFinal = mensagemFinal + ConverterPalavraIniciarComLetraMaiusculaSeNecessario(mensagemCollection[i].Replace("{vtratamento}", tratamento), mensagemCollection[i].Replace("{vtratamento}", tratamento), i);
                        ignorarTratamento = true;
                    }
                    if (mensagemCollection[i].Contains("{vpnome}"))
                    {
                        mensagemFinal = mensagemFinal + ConverterPalavraIniciarComLetraMaiusculaSeNecessario(mensagemCollection[i].Replace("{vpnome}", primeironome), mensagemCollection[i].Replace("{vpnome}", primeironome), i);
                        ignorarTratamento = true;
                    }
                    if (mensagemCollection[i].Contains("{vcognome}"))
                    {
                        mensagemFinal = mensagemFinal + ConverterPalavraIniciarComLetraMaiusculaSeNecessario(mensagemCollection[i].Replace("{vcognome}", cognome), mensagemCollection[i].Replace("{vcognome}", cognome), i);
                        ignorarTratamento = true;
                    }
                    if (mensagemCollection[i].Contains("{vncompletoconjuge}"))
                    {
                        mensagemFinal = mensagemFinal + ConverterPalavraIniciarComLetraMaiusculaSeNecessario(mensagemCollection[i].Replace("{vncompletoconjuge}", nomeConjuge), mensagemCollection[i].Replace("{vncompletoconjuge}", nomeConjuge), i);
                        ignorarTratamento = true;
                    }
                    if (mensagemCollection[i].Contains("{vpnomeconjuge}"))
                    {
                        mensagemFinal = mensagemFinal + ConverterPalavraIniciarComLetraMaiusculaSeNecessario(mensagemCollection[i].Replace("{vpnomeconjuge}", nomeConjugePrimeiroNome), mensagemCollection[i].Replace("{vpnomeconjuge}", nomeConjugePrimeiroNome), i);
                        ignorarTratamento = true;
                    }
                    if (mensagemCollection[i].Contains("{vcperiodododia}"))
                    {
                        mensagemFinal = mensagemFinal + ConverterPalavraIniciarComLetraMaiusculaSeNecessario(mensagemCollection[i].Replace("{vcperiodododia}", CumprimentoPeriodododia()), mensagemCollection[i].Replace("{vcperiodododia}", CumprimentoPeriodododia()), i);
                        ignorarTratamento = true;
                    }
                    if (mensagemCollection[i].Contains("{vperiodododia}"))
                    {
                        mensagemFinal = mensagemFinal + ConverterPalavraIniciarComLetraMaiusculaSeNecessario(mensagemCollection[i].Replace("{vperiodododia}", Periodododia()), mensagemCollection[i].Replace("{vperiodododia}", Periodododia()), i);
                        ignorarTratamento = true;
                    }
                    if (mensagemCollection[i].Contains("{vdiadasemana}"))
                    {
                        // In this loop the weekday is the plain pt-BR day name from diadasemana,
                        // not the blessing phrase used by the Replace chain.
                        mensagemFinal = mensagemFinal + ConverterPalavraIniciarComLetraMaiusculaSeNecessario(mensagemCollection[i].Replace("{vdiadasemana}", diadasemana), mensagemCollection[i].Replace("{vdiadasemana}", diadasemana), i);
                        ignorarTratamento = true;
                    }
                    if (mensagemCollection[i].Contains("{variavel1}"))
                    {
                        mensagemFinal = mensagemFinal + ConverterPalavraIniciarComLetraMaiusculaSeNecessario(mensagemCollection[i].Replace("{variavel1}", variavel1), mensagemCollection[i].Replace("{variavel1}", variavel1), i);
                        ignorarTratamento = true;
                    }
                    if (mensagemCollection[i].Contains("{variavel2}"))
                    {
                        mensagemFinal = mensagemFinal + ConverterPalavraIniciarComLetraMaiusculaSeNecessario(mensagemCollection[i].Replace("{variavel2}", variavel2), mensagemCollection[i].Replace("{variavel2}", variavel2), i);
                        ignorarTratamento = true;
                    }
                    if (mensagemCollection[i].Contains("{variavel3}"))
                    {
                        mensagemFinal = mensagemFinal + ConverterPalavraIniciarComLetraMaiusculaSeNecessario(mensagemCollection[i].Replace("{variavel3}", variavel3), mensagemCollection[i].Replace("{variavel3}", variavel3), i);
                        ignorarTratamento = true;
                    }
                    if (mensagemCollection[i].Contains("{variavel4}"))
                    {
                        mensagemFinal = mensagemFinal + ConverterPalavraIniciarComLetraMaiusculaSeNecessario(mensagemCollection[i].Replace("{variavel4}", variavel4), mensagemCollection[i].Replace("{variavel4}", variavel4), i);
                        ignorarTratamento = true;
                    }
                    if (mensagemCollection[i].Contains("{variavel5}"))
                    {
                        mensagemFinal = mensagemFinal + ConverterPalavraIniciarComLetraMaiusculaSeNecessario(mensagemCollection[i].Replace("{variavel5}", variavel5), mensagemCollection[i].Replace("{variavel5}", variavel5), i);
                        ignorarTratamento = true;
                    }
                    if (mensagemCollection[i].Contains("{variavel6}"))
                    {
                        mensagemFinal = mensagemFinal + ConverterPalavraIniciarComLetraMaiusculaSeNecessario(mensagemCollection[i].Replace("{variavel6}", variavel6), mensagemCollection[i].Replace("{variavel6}", variavel6), i);
                        ignorarTratamento = true;
                    }
                    if (mensagemCollection[i].Contains("{variavel7}"))
                    {
                        mensagemFinal = mensagemFinal + ConverterPalavraIniciarComLetraMaiusculaSeNecessario(mensagemCollection[i].Replace("{variavel7}", variavel7), mensagemCollection[i].Replace("{variavel7}", variavel7), i);
                        ignorarTratamento = true;
                    }
                    if (mensagemCollection[i].Contains("{variavel8}"))
                    {
                        mensagemFinal = mensagemFinal + ConverterPalavraIniciarComLetraMaiusculaSeNecessario(mensagemCollection[i].Replace("{variavel8}", variavel8), mensagemCollection[i].Replace("{variavel8}", variavel8), i);
                        ignorarTratamento = true;
                    }
                    if (mensagemCollection[i].Contains("{variavel9}"))
                    {
                        mensagemFinal = mensagemFinal + ConverterPalavraIniciarComLetraMaiusculaSeNecessario(mensagemCollection[i].Replace("{variavel9}", variavel9), mensagemCollection[i].Replace("{variavel9}", variavel9), i);
                        ignorarTratamento = true;
                    }
                    if (mensagemCollection[i].Contains("{variavel10}"))
                    {
                        mensagemFinal = mensagemFinal + ConverterPalavraIniciarComLetraMaiusculaSeNecessario(mensagemCollection[i].Replace("{variavel10}", variavel10), mensagemCollection[i].Replace("{variavel10}", variavel10), i);
                        ignorarTratamento = true;
                    }
                    if (mensagemCollection[i].Contains("{vdata}"))
                    {
                        // Date and time words skip the capitalisation helper and are copied with
                        // only the substitution applied.
                        mensagemFinal = mensagemFinal + mensagemCollection[i].Replace("{vdata}", DateTime.Now.ToString("dd/MM/yyyy"));
                        ignorarTratamento = true;
                    }
                    if (mensagemCollection[i].Contains("{vhora}"))
                    {
                        mensagemFinal = mensagemFinal + mensagemCollection[i].Replace("{vhora}", DateTime.Now.ToString("HH:mm"));
                        ignorarTratamento = true;
                    }
                    // Words without any token still go through the helper, which upper-cases the
                    // first word and any word containing '.' or '!'.
                    if (!ignorarTratamento)
                    {
                        mensagemFinal = mensagemFinal + ConverterPalavraIniciarComLetraMaiusculaSeNecessario(mensagemCollection[i], mensagemCollection[i], i);
                    }

                }
                else
                {
                    bool ignorarTratamento = false;

                    if (mensagemCollection[i].Contains("{vncompleto}"))
                    {
                        mensagemFinal = mensagemFinal + " " + ConverterPalavraIniciarComLetraMaiusculaSeNecessario(mensagemCollection[i].Replace("{vncompleto}", NomeCompleto), mensagemCollection[i].Replace("{vncompleto}", NomeCompleto), i);
                        ignorarTratamento = true;
                    }
                    if (mensagemCollection[i].Contains("{vtratamento}"))
                    {
                        mensagemFinal = mensagemFinal + " " + ConverterPalavraIniciarComLetraMaiusculaSeNecessario(mensagemCollection[i].Replace("{vtratamento}", tratamento), mensagemCollection[i].Replace("{vtratamento}", tratamento), i);
                        ignorarTratamento = true;
                    }
                    if (mensagemCollection[i].Contains("{vpnome}"))
                    {
                        mensagemFinal = mensagemFinal + " " + ConverterPalavraIniciarComLetraMaiusculaSeNecessario(mensagemCollection[i].Replace("{vpnome}", primeironome), mensagemCollection[i].Replace("{vpnome}", primeironome), i);
                        ignorarTratamento = true;
                    }
                    if (mensagemCollection[i].Contains("{vcognome}"))
                    {
                        mensagemFinal = mensagemFinal + " " + ConverterPalavraIniciarComLetraMaiusculaSeNecessario(mensagemCollection[i].Replace("{vcognome}", cognome), mensagemCollection[i].Replace("{vcognome}", cognome), i);
                        ignorarTratamento = true;
                    }
                    if (mensagemCollection[i].Contains("{vncompletoconjuge}"))
                    {
                        mensagemFinal = mensagemFinal + " " + ConverterPalavraIniciarComLetraMaiusculaSeNecessario(mensagemCollection[i].Replace("{vncompletoconjuge}", nomeConjuge), mensagemCollection[i].Replace("{vncompletoconjuge}", nomeConjuge), i);
                        ignorarTratamento = true;
                    }
                    if (mensagemCollection[i].Contains("{vpnomeconjuge}"))
                    {
                        mensagemFinal = mensagemFinal + " " + ConverterPalavraIniciarComLetraMaiusculaSeNecessario(mensagemCollection[i].Replace("{vpnomeconjuge}", nomeConjugePrimeiroNome), mensagemCollection[i].Replace("{vpnomeconjuge}", nomeConjugePrimeiroNome), i);
                        ignorarTratamento = true;
                    }
                    if (mensagemCollection[i].Contains("{vcperiodododia}"))
                    {
                        mensagemFinal = mensagemFinal + " " + ConverterPalavraIniciarComLetraMaiusculaSeNecessario(mensagemCollection[i].Replace("{vcperiodododia}", CumprimentoPeriodododia()), mensagemCollection[i].Replace("{vcperiodododia}", CumprimentoPeriodododia()), i);
                        ignorarTratamento = true;
                    }
                    if (mensagemCollection[i].Contains("{vperiodododia}"))
                    {
                        mensagemFinal = mensagemFinal + " " + ConverterPalavraIniciarComLetraMaiusculaSeNecessario(mensagemCollection[i].Replace("{vperiodododia}", Periodododia()), mensagemCollection[i].Replace("{vperiodododia}", Periodododia()), i);
                        ignorarTratamento = true;
                    }
                    if (mensagemCollection[i].Contains("{vdiadasemana}"))
                    {
                        mensagemFinal = mensagemFinal + " " + ConverterPalavraIniciarComLetraMaiusculaSeNecessario(mensagemCollection[i].Replace("{vdiadasemana}", diadasemana), mensagemCollection[i].Replace("{vdiadasemana}", diadasemana), i);
                        ignorarTratamento = true;
                    }
                    if (mensagemCollection[i].Contains("{variavel1}"))
                    {
                        mensagemFinal = mensagemFinal + " " + ConverterPalavraIniciarComLetraMaiusculaSeNecessario(mensagemCollection[i].Replace("{variavel1}", variavel1), mensagemCollection[i].Replace("{variavel1}", variavel1), i);
                        ignorarTratamento = true;
                    }
                    if (mensagemCollection[i].Contains("{variavel2}"))
                    {
                        mensagemFinal = mensagemFinal + " " + ConverterPalavraIniciarComLetraMaiusculaSeNecessario(mensagemCollection[i].Replace("{variavel2}", variavel2), mensagemCollection[i].Replace("{variavel2}", variavel2), i);
                        ignorarTratamento = true;
                    }
                    if (mensagemCollection[i].Contains("{variavel3}"))
                    {
                        mensagemFinal = mensagemFinal + " " + ConverterPalavraIniciarComLetraMaiusculaSeNecessario(mensagemCollection[i].Replace("{variavel3}", variavel3), mensagemCollection[i].Replace("{variavel3}", variavel3), i);
                        ignorarTratamento = true;
                    }
                    if (mensagemCollection[i].Contains("{variavel4}"))
                    {
                        mensagemFinal = mensagemFinal + " " + ConverterPalavraIniciarComLetraMaiusculaSeNecessario(mensagemCollection[i].Replace("{variavel4}", variavel4), mensagemCollection[i].Replace("{variavel4}", variavel4), i);
                        ignorarTratamento = true;
                    }
                    if (mensagemCollection[i].Contains("{variavel5}"))
                    {
                        mensagemFinal = mensagemFinal + " " + ConverterPalavraIniciarComLetraMaiusculaSeNecessario(mensagemCollection[i].Replace("{variavel5}", variavel5), mensagemCollection[i].Replace("{variavel5}", variavel5), i);
                        ignorarTratamento = true;
                    }
                    if (mensagemCollection[i].Contains("{vdata}"))
                    {
                        mensagemFinal = mensagemFinal + " " + mensagemCollection[i].Replace("{vdata}", DateTime.Now.ToString("dd/MM/yyyy"));
                        ignorarTratamento = true;
                    }
                    if (mensagemCollection[i].Contains("{vhora}"))
                    {
                        mensagemFinal = mensagemFinal + " " + mensagemCollection[i].Replace("{vhora}", DateTime.Now.ToString("HH:mm"));
                        ignorarTratamento = true;
                    }

                    if (!ignorarTratamento)
                    {
                        // A word that the helper returns as empty still gets its leading space, so
                        // an empty token left by repeated spaces keeps the spacing in
                        // mensagemFinal.
                        mensagemFinal = mensagemFinal + " " + ConverterPalavraIniciarComLetraMaiusculaSeNecessario(mensagemCollection[i], mensagemCollection[i], i);
                    }
                }
            }


            // The returned value is mensagem as rewritten by the Replace chain above.
            msg = mensagem;
            // fim

            return msg;
        }

        /// <summary>
        /// Upper-cases the first character of palavraAtual when it is the message's first word or
        /// when palavraAnterior contains '.' or '!', and otherwise returns it unchanged. Example:
        /// ("olá.", "olá.", 3) gives "Olá.", while ("olá", "olá", 3) gives "olá". If either string
        /// is empty the result is "", which also keeps palavraAtual[0] from throwing.
        /// </summary>
        private static string ConverterPalavraIniciarComLetraMaiusculaSeNecessario(string palavraAtual, string palavraAnterior, int index)
        {
            string resultado = "";
            if (palavraAtual != "" && palavraAnterior != "")
            {
                if (index == 0) //Somente para a primeira palavra
                {
                    // ToUpper without a culture argument uses the current culture.
                    palavraAtual = palavraAtual[0].ToString().ToUpper() + palavraAtual.Substring(1);
                }
                // Contains makes a dot anywhere in the word count, so "v.exa" is capitalised as
                // well as a word ending in a full stop.
                if (palavraAnterior.Contains(".") || palavraAnterior.Contains("!"))
                {
                    palavraAtual = palavraAtual[0].ToString().ToUpper() + palavraAtual.Substring(1);
                }

                resultado = palavraAtual;
            }
            return resultado;
        }

        /// <summary>
        /// Returns the lower-case greeting for the local hour: 5 to 11 gives "bom dia", 12 to 17
        /// gives "boa tarde", and 18 through 4 gives "boa noite". Example: at 04:59 Hour is 4, both
        /// ranges fail, and the result is "boa noite".
        /// </summary>
        public static string CumprimentoPeriodododia()
        {
            string periodododia = "";
            DateTime ora_atual = DateTime.Now;
            if (ora_atual.Hour >= 5 && ora_atual.Hour < 12)
            {
                periodododia = "bom dia";
            }
            else if (ora_atual.Hour >= 12 && ora_atual.Hour < 18)
            {
                periodododia = "boa tarde";
            }
            else
            {
                periodododia = "boa noite";
            }

            return periodododia;
        }

        /// <summary>
        /// Uses the same hour ranges as CumprimentoPeriodododia, returning the greeting with its
        /// first letter in upper case.
        /// </summary>
        public static string CumprimentoPeriodododiaUp()
        {
            string periodododia = "";
            DateTime ora_atual = DateTime.Now;
            if (ora_atual.Hour >= 5 && ora_atual.Hour < 12)
            {
                periodododia = "Bom dia";
            }
            else if (ora_atual.Hour >= 12 && ora_atual.Hour < 18)
            {
                periodododia = "Boa tarde"; //12 - 18
            }
            else
            {
                periodododia = "Boa noite";
            }

            return periodododia;
        }

        /// <summary>
        /// Reduces a phone number to digits and rebuilds it as an area code plus eight digits,
        /// optionally masked as "(DD) NNNN-NNNN", inserting a 9 when the eight-digit part starts
        /// with 5 to 9. Eleven-digit input is returned as bare digits, six digits or fewer give "",
        /// and seven digits come back unchanged. Example: "(11) 3456-7890" with masking gives the
        /// digits "1134567890", the local part "34567890", the area code "11" and the result "(11)
        /// 3456-7890".
        /// </summary>
        public static string Tratartelefone(string telefone, string dddPadrao, bool mascararNumero)
        {
            #region tratamento do telefone celular

            // Inicio

            //Validação principal
            if (telefone == null) telefone = "";




            string NumeroFinalDaConversão = "";
            // SomenteNumero removes letters, spaces, symbols and punctuation, so "+55 (11)
            // 9.8765-4321" becomes "5511987654321".
            string Nm = SomenteNumero(telefone); //Mantém apenas os números

            // Eleven digits are returned as they are, with no area-code handling and no mask even
            // when mascararNumero is true.
            if (Nm.Length == 11)
            {

                if (Nm.Substring(0) != "0")
                {
                    return Nm;
                }
                else
                    return Nm;
            }


            else
            {
                // Fewer than seven digits are rejected with ""; exactly seven are returned as they
                // came, without masking.
                if (Nm.Length < 7) //se o número for menor que 7 na checagem anterior, mas NULL também, então o número não existe
                {
                    return ""; //Número não é válido 
                }

                //Padrão é 8, pois número com 8 é aceito pq pode usar 9º dígitos
                //alterei porque podia causar falha na verificação de números por cidade
                if (Nm.Length < 8)
                {
                    return Nm;
                }

                if (Nm.Length < 10 && !(Nm.Length < 7))
                {
                    NumeroFinalDaConversão = dddPadrao + Nm;
                } //seta direção de telefone

                // This pass also drops any non-digit that SomenteNumero leaves behind, such as a
                // tab between digits, so the Substring arithmetic below counts digits only.
                try  //remove todos os caracteres não númericos
                {
                    Regex rgx = new Regex(@"[^\d]");  //remove todos caracteres não númericos,[^\d] aceita apenas números
                    Nm = rgx.Replace(Nm, ""); //substitui caracteres e números com vazio
                }
                catch (ArgumentException)
                {
                }
                string NumeroTratadoSemFormatacao, TratarTelefone;
                string TratarNm;
                string SeraNonoDigito = "";
                NumeroTratadoSemFormatacao = "";
                TratarTelefone = "";

                //Número informado será analisado abaixo e codinuar o tratamento
                TratarNm = Nm;

                // início Trantamento do telefone!

                try
                {
                    //Limpa o número sem DDD
                    TratarNm = TratarNm.Replace("+", "");
                    // Nm has at least eight digits here, so PosiçãoCopiar is never negative and
                    // the eight-character slice always fits. Example: the 12 digits "551134567890"
                    // give PosiçãoCopiar 4, TratarTelefone "34567890" and the prefix "5511".
                    int PosiçãoNmTotal = TratarNm.Length;
                    int PosiçãoCopiar = PosiçãoNmTotal - 8; // Exemplo: 12 - 8 = 4 //Exemplo: 9 - 8 = 1
                    TratarTelefone = TratarNm.Substring(PosiçãoCopiar, 8); //Faz uma cópia do número sem DDD
                    string TratarNumeroDdd2 = TratarNm.Substring(0, PosiçãoCopiar); //Pega número informado, com DDD Mais o resto que ficou sobrando

                    string CodigoDdd = "";
                    // The prefix is whatever precedes the last eight digits. A three-character
                    // prefix is read as a 0 plus the area code, or as the area code plus one more
                    // digit, so "011" and "119" both give "11".
                    if (TratarNumeroDdd2.Length > 2)  //se o número for maior que 2 é porque o usúario informoou o DDD começando com DDI
                    {
                        if (TratarNumeroDdd2.Length == 3) //DDD começa com 0
                        {
                            if (TratarNumeroDdd2.Substring(0, 1) == "0")  //Adequa-se ao criar o link
                            {
                                CodigoDdd = TratarNumeroDdd2.Substring(1, 2);
                            }
                            else
                            {
                                CodigoDdd = TratarNumeroDdd2.Substring(0, 2);
                            }
                        }
                        // Prefixes of four or more digits take the two digits after a leading 55
                        // or after a leading 0, so "5511" gives "11"; a prefix starting with
                        // neither leaves the area code empty.
                        if (TratarNumeroDdd2.Length > 3)
                        {
                            if (TratarNumeroDdd2.Substring(0, 2) == "55")
                            {
                                CodigoDdd = TratarNumeroDdd2.Substring(2, 2);
                            }
                            if (TratarNumeroDdd2.Substring(0, 1) == "0") //Adequa-se ao criar o link
                            {
                                CodigoDdd = TratarNumeroDdd2.Substring(1, 2);
                            }
                        }
                    }
                    if (TratarNumeroDdd2.Length == 2)
                    {
                        CodigoDdd = TratarNumeroDdd2;
                    }

                    // A one-digit prefix, such as the 9 in a nine-digit number, or any prefix the
                    // rules above do not recognise leaves CodigoDdd empty, so dddPadrao is used.
                    if (CodigoDdd == "")
                    {
                        CodigoDdd = dddPadrao;
                    }


                    // TratarTelefone was cut to exactly eight characters, so tamanho is 8 and the
                    // eight-digit rule below sets the area code from CodigoDdd.
                    int tamanho = TratarTelefone.Length;
                    // A local part starting with 5 to 9 is treated as a mobile number that gets a
                    // 9 in front. Example: "987654321" with dddPadrao "11" gives the local part
                    // "87654321", the prefix "9" and the area code "11", so the unmasked output is
                    // "11987654321".
                    if ((TratarTelefone.Substring(0, 1) == "5")
                        || (TratarTelefone.Substring(0, 1) == "6")
                        || (TratarTelefone.Substring(0, 1) == "7")
                        || (TratarTelefone.Substring(0, 1) == "8")
                        || (TratarTelefone.Substring(0, 1) == "9"))
                    {
                        SeraNonoDigito = "X";
                    }

                    if (tamanho == 8) NumeroTratadoSemFormatacao = CodigoDdd; //número sem DDD, deve usar o ddd padrão
                    if (tamanho == 9) NumeroTratadoSemFormatacao = CodigoDdd;

                    if (tamanho == 10) NumeroTratadoSemFormatacao = TratarTelefone.Substring(0, 2);
                    if (tamanho == 11 && TratarTelefone.Substring(0, 1) != "0") NumeroTratadoSemFormatacao = TratarTelefone.Substring(0, 2);

                    if (tamanho == 12 && TratarTelefone.Substring(0, 2) == "55") NumeroTratadoSemFormatacao = TratarTelefone.Substring(2, 2);
                    if (tamanho == 13 && TratarTelefone.Substring(0, 2) == "55") NumeroTratadoSemFormatacao = TratarTelefone.Substring(2, 2);

                    if (tamanho == 11 && TratarTelefone.Substring(0, 1) == "0") NumeroTratadoSemFormatacao = TratarTelefone.Substring(1, 2);
                    if (tamanho == 12 && TratarTelefone.Substring(0, 1) == "0") NumeroTratadoSemFormatacao = TratarTelefone.Substring(1, 2);
                    if (tamanho == 13 && TratarTelefone.Substring(0, 2) == "55") NumeroTratadoSemFormatacao = TratarTelefone.Substring(3, 2);
                    if (tamanho == 14) NumeroTratadoSemFormatacao = TratarTelefone.Substring(3, 2); // Acredito que nunca venha 14 pois o númeraço teria entre 11 - 21 possibilidades

                }
                catch (Exception)
                {
                }
                // fim Trantamento do telefone!

                //Validando se for um celular antigo ter o 9º dígitos e formatar de acordo a informação do usuário
                if (SeraNonoDigito == "X" && mascararNumero == true)
                {
                    // Masking puts a hyphen after the fourth digit, so "87654321" with a 9 added
                    // under area code "11" becomes "(11) 9 8765-4321".
                    TratarTelefone = TratarTelefone.Substring(0, 4) + "-" + TratarTelefone.Substring(4, 4);
                    NumeroFinalDaConversão = "(" + NumeroTratadoSemFormatacao + ") 9 " + TratarTelefone;
                }
                if (SeraNonoDigito == "X" && mascararNumero == false)
                {
                    NumeroFinalDaConversão = NumeroTratadoSemFormatacao + "9" + TratarTelefone;
                }
                if (SeraNonoDigito != "X" && mascararNumero == true)
                {
                    TratarTelefone = TratarTelefone.Substring(0, 4) + "-" + TratarTelefone.Substring(4, 4);
                    NumeroFinalDaConversão = "(" + NumeroTratadoSemFormatacao + ") " + TratarTelefone;
                }
                if (SeraNonoDigito != "X" && mascararNumero == false)
                {
                    // Unmasked output runs the area code and local part together, for example
                    // "1134567890".
                    NumeroFinalDaConversão = NumeroTratadoSemFormatacao + TratarTelefone;
                }
                if ((NumeroFinalDaConversão.Length) < 8)  //O número final não pode ser inferior a 8 pois pode vier DDD com 2 e algum número com 6 
                {
                    return ""; //número final inválido  
                }
                else
                    return NumeroFinalDaConversão; //destino da saída física do resultado final
            ////Fim
            }



            #endregion
        }


        /// <summary>
        /// Formats a phone number for display as "DD NNNN-NNNN", with " 9 " between the area code
        /// and the number when the local part starts with 5 to 9, and returns "Inválido" for fewer
        /// than eight digits. Unlike Tratartelefone it takes no default area code. Example: "(11)
        /// 3456-7890" gives "11 3456-7890", and "11 8765-4321" gives "11 9 8765-4321".
        /// </summary>
        public string TratarEMascarartelefone(string telefone)
        {
            ////Inicio

            ////Validação principal
            if (telefone == null) telefone = "";

            // The length check uses the SomenteNumero result, but Nm is then rebuilt from the raw
            // telefone by the regex below, which keeps digits only.
            string Nm = SomenteNumero(telefone);
            if ((Nm.Length) < 8) //se o número for menor que 8 na checagem anterior, mas NULL também, então o número não existe
            {
                return "Inválido";
            }
            ////fim

            string NumeroFinalDaConversão = "";

            //início



            #region tratamento do telefone celular

            try  //remove todos os caracteres não númericos
            {
                Regex rgx = new Regex(@"[^\d]");  //remove todos caracteres não númericos,[^\d] aceita apenas números
                Nm = rgx.Replace(telefone, ""); //substitui caracteres e números com vazio
            }
            catch (ArgumentException)
            {
            }

            string TratarNumeroDdd, TratarTelefone;


            TratarNumeroDdd = "";
            TratarTelefone = "";


            //Número informado será analisado abaixo e codinuar o tratamento
            string TratarNm = Nm;

            // início Trantamento do telefone!

            try
            {

                // The last eight digits become the local part; every rule that follows reads the
                // area code from the full digit string.
                int PosiçãoNmTotal = TratarNm.Length;
                int PosiçãoCopiar = PosiçãoNmTotal - 8; // Exemplo: 12 - 8 = 4
                TratarTelefone = TratarNm.Substring(PosiçãoCopiar, 8); //Faz uma cópia do número sem DDD

                // The area code is chosen by total length: 10 digits take the first two, 11 digits
                // take the first two unless the number starts with 0, and 12 or 13 digits starting
                // with 55 take the two after it; a leading 0 (and a 13-digit 0 plus carrier code)
                // skips those digits. The rules run in order, and a later match overwrites an
                // earlier one. Any other length, such as nine digits, leaves
                // TratarNumeroDdd empty.
                if (TratarNm.Length == 10) TratarNumeroDdd = TratarNm.Substring(0, 2);
                if (TratarNm.Length == 11 && TratarNm.Substring(0, 1) != "0") TratarNumeroDdd = TratarNm.Substring(0, 2);
                if (TratarNm.Length == 12 && TratarNm.Substring(0, 2) == "55") TratarNumeroDdd = TratarNm.Substring(2, 2);
                if (TratarNm.Length == 13 && TratarNm.Substring(0, 2) == "55") TratarNumeroDdd = TratarNm.Substring(2, 2);

                if (TratarNm.Length == 11 && TratarNm.Substring(0, 1) == "0") TratarNumeroDdd = TratarNm.Substring(1, 2);
                if (TratarNm.Length == 12 && TratarNm.Substring(0, 1) == "0") TratarNumeroDdd = TratarNm.Substring(1, 2);
                if (TratarNm.Length == 13 && TratarNm.Substring(0, 1) == "0") TratarNumeroDdd = TratarNm.Substring(3, 2);
                if (TratarNm.Length == 14) TratarNumeroDdd = TratarNm.Substring(3, 2); // Acredito que nunca venha 14 pois o númeraço teria entre 11 - 21 possibilidades




            }
            catch (Exception)
            {
            }


            // fim Trantamento do telefone!



            //Checar se o número é válido, checagem anterior já faz esse trabalho
            if (TratarTelefone != "")
            {

                //Começa a checar se o número é celular de acordo com os padrões
                if ((TratarTelefone.Substring(0, 1) == "5") || (TratarTelefone.Substring(0, 1) == "6") || (TratarTelefone.Substring(0, 1) == "7") || (TratarTelefone.Substring(0, 1) == "8") || (TratarTelefone.Substring(0, 1) == "9"))
                {
                    TratarTelefone = TratarTelefone.Substring(0, 4) + "-" + TratarTelefone.Substring(4, 4);
                    // With no area code found the result starts with a space, so "987654321" gives
                    // " 9 8765-4321".
                    NumeroFinalDaConversão = TratarNumeroDdd + " 9 " + TratarTelefone;
                }
                else
                {
                    if (!((TratarTelefone.Length) < 8)) //aceita número com 8 porque pode ter 9º dígitos
                    {
                        NumeroFinalDaConversão = TratarNumeroDdd + " " + TratarTelefone;
                    }
                    else
                    {
                        NumeroFinalDaConversão = telefone;
                    }
                }

            }
            else
            {
                // If fewer than eight digits remain after the regex, for example because
                // SomenteNumero had counted a tab inside the number, the slice throws and the
                // catch leaves TratarTelefone empty, so the original text is returned.
                NumeroFinalDaConversão = telefone;
            }



            return NumeroFinalDaConversão;

            // fim

            ////Fim
            #endregion


        }











        /// <summary>
        /// Deletes every character that is not a word character, digit or plain space; \w already
        /// covers accented letters, digits and the underscore. Example: "D'Ávila, Ana" becomes
        /// "DÁvila Ana". Tabs and other whitespace are removed too, and a null argument throws
        /// ArgumentNullException from Regex.Replace.
        /// </summary>
        public static string SomenteLetras(string texto)
        {
            string somenteLestras = System.Text.RegularExpressions.Regex.Replace(texto, "[^\\w\\d ]", "");
            return somenteLestras;
        }


        #region removendo Letras e Números


        /*********************************************************************************************
            REMOVENDO LETRAS E NÚMEROS
            **********************************************************************************************/
        public static string SomenteNumero(string numero)
        {
            // Runs four filters in turn, none using regular expressions, and keeps whatever none
            // of them removes. Example: "+55 (11) 9.8765-4321" loses its spaces, then '+' as a
            // symbol, then the brackets, dot and hyphen as punctuation, giving "5511987654321".
            // Characters outside these groups, such as a tab between digits, survive, so the
            // result can still hold non-digits. A null argument throws in RemoveLetras.
            string novonumero = RemoveLetras(numero); //Limpa letras
            novonumero = RemoverEspaco(novonumero); ////Limpa y espaço em branco 
            novonumero = RemoveSimbolos(novonumero);  //Limpa símbolos
            novonumero = RemovePontuacao(novonumero); //Limpa pontuação 'ponto virgula'
            return novonumero;
        }


        #region Removendo sem regex.  Removendo Letras

        /*********************************************************************************************
         REMOVENDO LETRAS SEM O USO DE REGEX
         **********************************************************************************************/
        private static string RemoveLetras(string Texto)
        {
            // Keeps every character for which char.IsLetter is false, so accented letters are
            // removed along with plain ones.
            string Valor = string.Empty;
            foreach (char c in Texto)
            {
                if (char.IsLetter(c) == false) Valor += c.ToString();
            }
            return Valor;
        }



        /*********************************************************************************************
         REMOVENDO PONTUAÇÃO SEM O USO DE REGEX
         **********************************************************************************************/
        private static string RemovePontuacao(string Texto)
        {
            // Drops every character in a Unicode punctuation category: brackets, hyphens, dots,
            // commas and the like.
            string Valor = string.Empty;
            foreach (char c in Texto)
            {
                if (char.IsPunctuation(c) == false) Valor += c.ToString();
            }
            return Valor;
        }


        /*********************************************************************************************
         REMOVENDO ESPAÇO SEM O USO DE REGEX
         **********************************************************************************************/
        private static string RemoverEspaco(string Texto)
        {
            // Trim strips any whitespace at the ends, but the loop removes only the plain space
            // character from the middle, one occurrence per pass, so tabs or non-breaking spaces
            // inside the text remain.
            Texto = Texto.Trim();
            while (Texto.Contains(" "))
            {
                Texto = Texto.Remove(Texto.IndexOf(' '), 1);
            }
            return Texto;
        }

        /*********************************************************************************************
         REMOVENDO SIMBOLOS SEM O USO DE REGEX
         **********************************************************************************************/
        private static string RemoveSimbolos(string Texto)
        {
            string Valor = string.Empty;
            foreach (char c in Texto)
            {
                // char.IsSymbol covers math and currency signs such as '+' and '$'; 'º' is also
                // removed by the explicit comparison.
                if (char.IsSymbol(c) == false && !char.Equals('º', c)) Valor += c.ToString();
            }
            return Valor;
        }

        #endregion
        #endregion


        /// <summary>
        /// Upper-cases the first character of each space-separated word and leaves the rest of each
        /// word as it was, unlike ConverterPrimeiraLetraDoNomeParaMaiuscula, which lowers
        /// everything and skips connectors. Empty words from repeated spaces are kept, so spacing
        /// survives: "ana  de souza" becomes "Ana  De Souza". Null or empty input is returned as
        /// given.
        /// </summary>
        public static string PrimeiraLetradasPalavrasMaicuscula(string str)
        {
            string resposta = str;
            if (!string.IsNullOrEmpty(str))
            {
                string[] words = str.Split(' ');
                for (int i = 0; i < words.Length; i++)
                {
                    var word = words[i];
                    if (word.Length > 0)
                    {
                        words[i] = word[0].ToString().ToUpper() + word.Substring(1);
                    }
                }
                resposta = string.Join(" ", words);
            }

            return resposta;
        }
        /// <summary>
        /// Expects a number in the form country-area-first-second, separated by hyphens, and hides
        /// all but the first two digits of the third part. Example: "55-11-98765-4321" gives "55
        /// 11-98** 4321". Parts past the fourth are ignored and missing ones stay empty, so "5511"
        /// gives "5511 - " with a trailing space.
        /// </summary>
        public static string MascararNumeroCelularParaRecuperacaoSenha(string str)
        {
            string resposta = str;
            if (!string.IsNullOrEmpty(str))
            {
                string[] words = str.Split('-');
                string pais = "";
                string estado = "";
                string primeiraparte = "";
                string segundaparte = "";
                for (int i = 0; i < words.Length; i++)
                {
                    var texto = words[i];

                    if (i == 0)
                        pais = texto;

                    if (i == 1)
                        estado = texto;

                    if (i == 2)
                        primeiraparte = TratarPrimeiraParteDoNumero(texto);

                    if (i == 3)
                        segundaparte = texto;
                }

                resposta = pais + " " + estado + "-" + primeiraparte + " " + segundaparte;
            }

            return resposta;
        }
        /// <summary>
        /// Keeps the first two characters and appends two asterisks, so "98765" becomes "98**" and
        /// the masked part no longer has the original length. A part shorter than two characters
        /// makes Substring throw ArgumentOutOfRangeException.
        /// </summary>
        private static string TratarPrimeiraParteDoNumero(string str)
        {
            string resposta = "";

            resposta = str.Substring(0, 2);//pegando primeiros dois simbolo
            resposta += "**";

            return resposta;
        }
        /// <summary>
        /// Treats any text containing @ as an e-mail and returns it unchanged. Other logins lose
        /// their spaces, hyphens, dots and slashes, so "123.456.789-00" becomes "12345678900". A
        /// null argument throws at Contains.
        /// </summary>
        public static string Login(string str)
        {
            if (!str.Contains("@"))
            {
                string resposta = "";
                resposta = str.Replace(" ", "").Replace("-", "").Replace(".", "").Replace("/", ""); //removendo espaços em branco

                return resposta;
            }
            else
            {
                return str;
            }
        }



        // converter numero em palavra
        private static Dictionary<String, long> numberTable = new Dictionary<string, long> {
            { "Zero",         0 },
            { "Um",         1 },
            { "Dois",         2 },
            { "Três",       3 },
            { "Quatro",          4 },
            { "Cinco",         5 },
            { "Seis",           6 },
            { "Sete",          7 },
            { "Oito",          8 },
            { "Nove",          9 },
            { "Dez",         10 },
            { "Onze",       11 },
            { "Doze",          12 },
            { "Treze",       13 },
            { "Quatorze",    14 },
            { "Quinze",          15 },
            { "Dezesseis",  16 },
            { "Dezessete",        17 },
            { "Dezoito" ,     18 },
            { "Dezenove" ,  19 },
            { "Vinte" ,      20 },
            { "Trinta" ,      30 },
            { "Quarenta" ,        40 },
            { "Cinquenta" ,      50 },
            { "Sessenta" ,      60 },
            { "Setenta" ,    70 },
            { "Oitenta" ,     80 },
            { "Noventa" ,    90 },
            { "Cem" ,       100 },
            { "thousand" , 1000 },
            { "million" ,  1000000 },
            { "billion" ,  1000000000 },
            { "trillion" , 1000000000000 },
            { "quadrillion" , 1000000000000000},
            { "quintillion" , 1000000000000000000} };

        /// <summary>
        /// Spells out an int by peeling off millions and thousands with integer division, spelling
        /// each count through a recursive call, then the hundreds by their own word ("Cem" alone,
        /// "Cento" before more words), then writing the remainder below 100 from two arrays.
        /// Example: 25 is under 100, so tensMap[2] "Vinte" is written, then 25 % 10 = 5 adds
        /// " e Cinco", giving "Vinte e Cinco"; 15 takes unitsMap[15], "Quinze", directly.
        /// </summary>
        public static string NumeroParaPalavra(int number)
        {
            // Zero is answered here because the remainder steps below write nothing for 0; it
            // comes back lower case, unlike the capitalised words from the arrays.
            if (number == 0)
                return "zero";
            // Negative input is spelled as its absolute value after "menos ". int.MinValue has no
            // positive counterpart, so Math.Abs throws OverflowException for it.
            if (number < 0)
                return "menos " + NumeroParaPalavra(Math.Abs(number));
            string numberString = "";

            // Each block divides out its scale, appends the spelled count followed by the scale
            // word shown (the hundreds block appends the hundreds word itself), and keeps only the
            // remainder, so every later block sees a smaller number.
            if ((number / 1000000) > 0)
            {
                numberString += NumeroParaPalavra(number / 1000000) + " milhão ";
                number %= 1000000;
            }
            if ((number / 1000) > 0)
            {
                numberString += NumeroParaPalavra(number / 1000) + " Mil ";
                number %= 1000;
            }
            if ((number / 100) > 0)
            {
                numberString += (number == 100 ? "Cem" : new[] { "", "Cento", "Duzentos", "Trezentos", "Quatrocentos", "Quinhentos", "Seiscentos", "Setecentos", "Oitocentos", "Novecentos" }[number / 100]) + " ";
                number %= 100;
            }
            if (number > 0)
            {
                // "e " joins the remainder below 100 to any words already written, which always
                // end in a space.
                if (numberString != "")
                    numberString += "e ";
                var unitsMap = new[] { "Zero", "Um", "Dois", "Três", "Quatro", "Cinco", "Seis", "Sete", "Oito", "Nove", "Dez", "Onze", "Doze", "Treze", "Quatorze", "Quinze", "Dezesseis", "Dezessete", "Dezoito", "Dezenove" };
                var tensMap = new[] { "Zero", "Dez", "Vinte", "Trinta", "Quarenta", "Cinquenta", "Sessenta", "Setenta", "Oitenta", "Noventa" };

                // Below 20 each number has its own word. From 20 up, the tens word is followed by
                // " e " and the units word unless the units digit is 0, so 40 is just "Quarenta".
                if (number < 20)
                    numberString += unitsMap[number];
                else
                {
                    numberString += tensMap[number / 10];
                    if ((number % 10) > 0)
                        numberString += " e " + unitsMap[number % 10];
                }
            }
            return numberString;
        }

        /// <summary>
        /// Reads a number written in words back into a long. Each \w+ token is looked up in
        /// numberTable with an exact, case-sensitive key, and unknown tokens such as "e" or "de"
        /// are skipped. Values under 100 are added, 100 multiplies the running value, and 1000 or
        /// more moves the running value into finalValue at that scale. Example: "Vinte e Cinco"
        /// yields 20 and 5, giving 25; "Nove de Julho" gives 9; digits such as "25" give 0, which
        /// the address checks read as not a number word.
        /// </summary>
        private static long PalavraParaNumero(string numberString)
        {
            var numbers = Regex.Matches(numberString, @"\w+")
                               .Cast<Match>()
                               .Select(m => m.Value)
                               .Where(v => numberTable.ContainsKey(v))
                               .Select(v => numberTable[v]);

            long value = 0;
            long finalValue = 0;

            // The LINQ query is lazy and is evaluated once, by this loop.
            foreach (long number in numbers)
            {
                if (number >= 1000)
                {
                    finalValue += value * number;
                    value = 0;
                }
                else if (number >= 100)
                    value *= number;
                else
                    value += number;
            }

            // Text starting with "minus", in any letter case, negates the total.
            long result = (finalValue + value) * (numberString.StartsWith("minus", System.StringComparison.InvariantCultureIgnoreCase) ? -1 : 1);
            return result;
        }

        /// <summary>
        /// Controle o formato de escrita do logradouro, caso o número seja informado por expenso nunca será tratado, pois o usuario informou e já deveria saber o seu logradouro
        /// Número com número escreve também o número expenso para controle
        /// Número com números é tratado para expenso - anulando a necessidade de informar com expenso
        /// </summary>
        public static string LogradouroNumeroParaExtenso(string nomeLogradouro)
        {
            // ü is folded to u before either check. Example: "25 de Março" starts with an integer,
            // so it becomes "25 (Vinte e Cinco) de Março ", with a trailing space left by the
            // join.
            nomeLogradouro = nomeLogradouro.Replace("ü", "u");

            string novoNomeLogradouro = nomeLogradouro;

            // The two tests cannot both pass: a first word that parses as an integer is not a key
            // of the word table, so PalavraParaNumero gives 0 for it. When neither passes, the
            // name is returned with only the ü change.
            if (SeEnderecoIniciaComNuemrico(nomeLogradouro))
                novoNomeLogradouro = LogradouroIniciandoComNumero(nomeLogradouro);

            if (SeEnderecoIniciaComExtenso(nomeLogradouro))
                novoNomeLogradouro = LogradouroIniciandoComExtenso(nomeLogradouro);

            return novoNomeLogradouro;
        }

        /// <summary>
        /// True when the text before the first space parses as an int, so "25 de Março" qualifies
        /// while "25-A de Março" and a name with a leading space do not. A null name throws at
        /// Split.
        /// </summary>
        private static bool SeEnderecoIniciaComNuemrico(string nomeLogradouro)
        {
            bool resultado = false;
            string[] nomelogradouroCollection = nomeLogradouro.Split(' ');
            if (int.TryParse(nomelogradouroCollection[0], out _))
                resultado = true;


            return resultado;
        }

        /// <summary>
        /// Needs at least three words and a first word that PalavraParaNumero reads as non-zero.
        /// Then either the second word is "e", as in "Vinte e Cinco de Março", or it is not a
        /// number word, as in "Nove de Julho".
        /// </summary>
        private static bool SeEnderecoIniciaComExtenso(string nomeLogradouro)
        {
            bool resultado = false;
            string[] nomelogradouroCollection = nomeLogradouro.Split(' ');

            if (nomelogradouroCollection.Count() > 2 && PalavraParaNumero(nomelogradouroCollection[0]) != 0 && nomelogradouroCollection[1] == "e")
                resultado = true;

            if (nomelogradouroCollection.Count() > 2 && PalavraParaNumero(nomelogradouroCollection[0]) != 0 && PalavraParaNumero(nomelogradouroCollection[1]) == 0)
                resultado = true;

            return resultado;
        }

        /// <summary>
        /// Transformação caso a string comece com numero 
        /// </summary>
        /// <param name="nomeLogradouro"></param>
        /// <returns></returns>
        private static string LogradouroIniciandoComNumero(string nomeLogradouro)
        {
            // The first word is kept as digits and followed by its spelling in brackets, then
            // every remaining word is appended with a trailing space. Convert.ToInt32 gets the
            // same word that int.TryParse already accepted. Example: "9 de Julho" gives "9 (Nove)
            // de Julho ".
            string novoNomeLogradouro = "";
            string[] nomelogradouroCollection = nomeLogradouro.Split(' ');
            novoNomeLogradouro = nomelogradouroCollection[0];
            novoNomeLogradouro = novoNomeLogradouro + " (" + NumeroParaPalavra(Convert.ToInt32(nomelogradouroCollection[0])) + ") ";

            //Processo de junção do que restou do endereço
            int contadorLogrado = 0;
            foreach (string item in nomelogradouroCollection)
            {
                // Index 0 is skipped because it is already written before the brackets.
                if (contadorLogrado > 0)
                    novoNomeLogradouro = novoNomeLogradouro + item + " ";

                contadorLogrado++;
            }
            //Fim 
            return novoNomeLogradouro;
        }
        /// <summary>
        /// Transformação caso a string comece com extenso
        /// </summary>
        /// <param name="nomeLogradouro"></param>
        /// <returns></returns>
        private static string LogradouroIniciandoComExtenso(string nomeLogradouro)
        {
            // Rewrites a name starting with a number word as digits followed by the original words
            // in brackets; if neither block matches, the name comes back unchanged.
            string novoNomeLogradouro = nomeLogradouro;
            string[] nomelogradouroCollection = nomeLogradouro.Split(' ');

            //Transformar apenas números expensos
            #region números apenas expensos - sem e 
            //Exemplo: Nove de Julho
            if (nomelogradouroCollection.Count() > 2 && PalavraParaNumero(nomelogradouroCollection[0]) != 0 && nomelogradouroCollection[1] == "e")
            {
                // For the pattern "word e word" the three words are read together. Example: "Vinte
                // e Cinco de Março" gives 25, then "25 (Vinte e Cinco) ", followed by the words
                // from index 3 on, ending in "de Março ".
                novoNomeLogradouro = PalavraParaNumero(nomelogradouroCollection[0] + " e " + nomelogradouroCollection[2]) + "";
                novoNomeLogradouro = novoNomeLogradouro + " (" + nomelogradouroCollection[0] + " e " + nomelogradouroCollection[2] + ") ";

                //Processo de junção do que restou do endereço
                int contadorLogrado = 0;
                foreach (string item in nomelogradouroCollection)
                {
                    // Indexes 0 to 2 are already inside the brackets, so only later words are
                    // appended.
                    if (contadorLogrado > 2)
                        novoNomeLogradouro = novoNomeLogradouro + item + " ";

                    contadorLogrado++;
                }
                //Fim 
            }
            #endregion

            #region números apenas expensos - peagando o primeiro slot da string 
            //Exemplo: Nove de Julho
            if (nomelogradouroCollection.Count() > 2 && PalavraParaNumero(nomelogradouroCollection[0]) != 0 && PalavraParaNumero(nomelogradouroCollection[1]) == 0 && PalavraParaNumero(nomelogradouroCollection[2]) == 0)
            {
                // This block needs the second and third words both to read as 0, so it stays out
                // of the way of the block above: in "Vinte e Cinco" the third word is a number
                // word. Example: "Nove de Julho" gives "9 (Nove) de Julho ".
                novoNomeLogradouro = PalavraParaNumero(nomelogradouroCollection[0]) + "";
                novoNomeLogradouro = novoNomeLogradouro + " (" + nomelogradouroCollection[0] + ") ";

                //Processo de junção do que restou do endereço
                int contadorLogrado = 0;
                foreach (string item in nomelogradouroCollection)
                {
                    if (contadorLogrado > 0)
                        novoNomeLogradouro = novoNomeLogradouro + item + " ";

                    contadorLogrado++;
                }
                //Fim 
            }
            #endregion

            return novoNomeLogradouro;

        }

        /// <summary>
        /// Returns a lower-case blessing phrase for today's local weekday; Monday's phrase speaks
        /// of the week and Saturday's of the weekend. SubstituirVariaveisDaMensagem puts it in
        /// place of {vdiadasemana}.
        /// </summary>
        public static string TratarDiaDaSemanaPersonalizado()
        {
            string diadasemanapersonalizado = "";
            DayOfWeek diasemana = DateTime.Today.DayOfWeek;

            switch (diasemana)
            {
                case DayOfWeek.Sunday:
                    diadasemanapersonalizado = "um domingo abençoado";
                    break;
                case DayOfWeek.Monday:
                    diadasemanapersonalizado = "uma semana abençoada";
                    break;
                case DayOfWeek.Tuesday:
                    diadasemanapersonalizado = "uma terça abençoada";
                    break;
                case DayOfWeek.Wednesday:
                    diadasemanapersonalizado = "uma quarta abençoada";
                    break;
                case DayOfWeek.Thursday:
                    diadasemanapersonalizado = "uma quinta abençoada";
                    break;
                case DayOfWeek.Friday:
                    diadasemanapersonalizado = "uma sexta abençoada";
                    break;
                case DayOfWeek.Saturday:
                    diadasemanapersonalizado = "um fim de semana abençoado";
                    break;
                // DayOfWeek has only the seven values handled above, so for DateTime.Today the
                // default is never reached and the empty initial value is never returned.
                default:
                    break;
            }

            return diadasemanapersonalizado;
        }
    }
}
