/*
 * Edits the licence's ConfiguracaoDoBot row: the welcome and out-of-hours texts and the three day
 * groups (Monday to Friday, Saturday, Sunday), each with its active flag, start, end and break.
 * Line breaks are kept in the texts as the two characters \n, as the bot sends them. Saving writes
 * the row and applies it at once, the way the start loads it: InformacoeDoChatBot gets the texts
 * and the options, InformacaoDoSistema.Atendimento* the hours. "Opções do Bot" opens the options.
 */
using BootWhats.DB.Repository;
using BootWhats.Model;
using System;
using System.Linq;
using System.Windows.Forms;

namespace BootWhats.Forms.Configuracao.Bot
{
    public partial class ConfiguracaoDoBotForm : Form
    {
        /// <summary>
        /// The row being edited. Carregar sets it and buttonSalvar_Click changes it in place before
        /// writing it back, so a second save from the same open form works on the same object.
        /// </summary>
        private ConfiguracaoDoBot _configuracao;

        /// <summary>
        /// Carregar runs in the constructor, so each new instance reads the current row once.
        /// Reopening the form is what shows changes made elsewhere.
        /// </summary>
        public ConfiguracaoDoBotForm()
        {
            InitializeComponent();
            // This must come after InitializeComponent, because Carregar writes into the controls
            // that it creates.
            Carregar();
        }

        /// <summary>
        /// A licence without a row yet (the start creates it) gets a new one on save.
        /// </summary>
        private void Carregar()
        {
            // All rows are read and then filtered in memory by the licence in use. If several rows
            // match, only the first is edited and saved. The new object left for a missing row has
            // a default Id, which buttonSalvar_Click later uses to choose Add.
            _configuracao = ConfiguracaoDoBotRepository.GetListAll().FirstOrDefault(x => x.LicencaId == MasterForm.InformacaoDoSistema.LicencaEmUsoId)
                ?? new ConfiguracaoDoBot { LicencaId = MasterForm.InformacaoDoSistema.LicencaEmUsoId };

            // A null text shows as empty. Each stored two-character \n becomes a real line break,
            // so "Olá\nMenu" loads as two lines in the box.
            richTextBoxMensagemDeBoasVindas.Text = (_configuracao.MensagemDeBoaVindas ?? "").Replace(@"\n", "\n");
            richTextBoxMensagemDeForaDeHorario.Text = (_configuracao.MensagemDeForaDe ?? "").Replace(@"\n", "\n");

            // The flag and the times are loaded separately. A day group that is switched off still
            // shows its stored hours and keeps them when saved.
            checkBoxSegSex.Checked = _configuracao.AtendiementoSegSex;
            dateTimePickerSegSexInicio.Value = Horario(_configuracao.SegSexInicioHora, _configuracao.SegSexInicioMinuto);
            dateTimePickerSegSexFim.Value = Horario(_configuracao.SegSexFimHora, _configuracao.SegSexFimMinuto);
            dateTimePickerSegSexIntervaloInicio.Value = Horario(_configuracao.SegSexInicioIntervaloHora, _configuracao.SegSexInicioIntervaloMinuto);
            dateTimePickerSegSexIntervaloFim.Value = Horario(_configuracao.SegSexFimIntervaloHora, _configuracao.SegSexFimIntervaloMinuto);

            checkBoxSabado.Checked = _configuracao.AtendiementoSabado;
            dateTimePickerSabadoInicio.Value = Horario(_configuracao.SabadoInicioHora, _configuracao.SabadoInicioMinuto);
            dateTimePickerSabadoFim.Value = Horario(_configuracao.SabadoFimHora, _configuracao.SabadoFimMinuto);
            dateTimePickerSabadoIntervaloInicio.Value = Horario(_configuracao.SabadoInicioIntervaloHora, _configuracao.SabadoInicioIntervaloMinuto);
            dateTimePickerSabadoIntervaloFim.Value = Horario(_configuracao.SabadoFimIntervaloHora, _configuracao.SabadoFimIntervaloMinuto);

            checkBoxDomingo.Checked = _configuracao.AtendiementoDomingo;
            dateTimePickerDomingoInicio.Value = Horario(_configuracao.DomingoInicioHora, _configuracao.DomingoInicioMinuto);
            dateTimePickerDomingoFim.Value = Horario(_configuracao.DomingoFimHora, _configuracao.DomingoFimMinuto);
            dateTimePickerDomingoIntervaloInicio.Value = Horario(_configuracao.DomingoInicioIntervaloHora, _configuracao.DomingoInicioIntervaloMinuto);
            dateTimePickerDomingoIntervaloFim.Value = Horario(_configuracao.DomingoFimIntervaloHora, _configuracao.DomingoFimIntervaloMinuto);
        }

        /// <summary>
        /// Builds today's date at the given hour and minute, e.g. (8, 30) gives today at 08:30.
        /// Values past 23:59 roll forward through AddHours and AddMinutes, so (24, 0) lands on
        /// tomorrow's midnight.
        /// </summary>
        private static DateTime Horario(int hora, int minuto)
        {
            return DateTime.Today.AddHours(hora).AddMinutes(minuto);
        }

        private void buttonSalvar_Click(object sender, EventArgs e)
        {
            // This undoes the conversion in Carregar. Each line break typed in the box is stored
            // as the two characters \n, so the round trip keeps multi-line messages intact.
            _configuracao.MensagemDeBoaVindas = richTextBoxMensagemDeBoasVindas.Text.Replace("\n", @"\n");
            _configuracao.MensagemDeForaDe = richTextBoxMensagemDeForaDeHorario.Text.Replace("\n", @"\n");

            _configuracao.AtendiementoSegSex = checkBoxSegSex.Checked;
            // Only Hour and Minute are taken from each picker. The date part of the picker value
            // is dropped, and so are its seconds.
            _configuracao.SegSexInicioHora = dateTimePickerSegSexInicio.Value.Hour;
            _configuracao.SegSexInicioMinuto = dateTimePickerSegSexInicio.Value.Minute;
            _configuracao.SegSexFimHora = dateTimePickerSegSexFim.Value.Hour;
            _configuracao.SegSexFimMinuto = dateTimePickerSegSexFim.Value.Minute;
            _configuracao.SegSexInicioIntervaloHora = dateTimePickerSegSexIntervaloInicio.Value.Hour;
            _configuracao.SegSexInicioIntervaloMinuto = dateTimePickerSegSexIntervaloInicio.Value.Minute;
            _configuracao.SegSexFimIntervaloHora = dateTimePickerSegSexIntervaloFim.Value.Hour;
            _configuracao.SegSexFimIntervaloMinuto = dateTimePickerSegSexIntervaloFim.Value.Minute;

            _configuracao.AtendiementoSabado = checkBoxSabado.Checked;
            _configuracao.SabadoInicioHora = dateTimePickerSabadoInicio.Value.Hour;
            _configuracao.SabadoInicioMinuto = dateTimePickerSabadoInicio.Value.Minute;
            _configuracao.SabadoFimHora = dateTimePickerSabadoFim.Value.Hour;
            _configuracao.SabadoFimMinuto = dateTimePickerSabadoFim.Value.Minute;
            _configuracao.SabadoInicioIntervaloHora = dateTimePickerSabadoIntervaloInicio.Value.Hour;
            _configuracao.SabadoInicioIntervaloMinuto = dateTimePickerSabadoIntervaloInicio.Value.Minute;
            _configuracao.SabadoFimIntervaloHora = dateTimePickerSabadoIntervaloFim.Value.Hour;
            _configuracao.SabadoFimIntervaloMinuto = dateTimePickerSabadoIntervaloFim.Value.Minute;

            _configuracao.AtendiementoDomingo = checkBoxDomingo.Checked;
            _configuracao.DomingoInicioHora = dateTimePickerDomingoInicio.Value.Hour;
            _configuracao.DomingoInicioMinuto = dateTimePickerDomingoInicio.Value.Minute;
            _configuracao.DomingoFimHora = dateTimePickerDomingoFim.Value.Hour;
            _configuracao.DomingoFimMinuto = dateTimePickerDomingoFim.Value.Minute;
            _configuracao.DomingoInicioIntervaloHora = dateTimePickerDomingoIntervaloInicio.Value.Hour;
            _configuracao.DomingoInicioIntervaloMinuto = dateTimePickerDomingoIntervaloInicio.Value.Minute;
            _configuracao.DomingoFimIntervaloHora = dateTimePickerDomingoIntervaloFim.Value.Hour;
            _configuracao.DomingoFimIntervaloMinuto = dateTimePickerDomingoIntervaloFim.Value.Minute;

            // A row created in Carregar still has an empty Id, so it gets a fresh one and is
            // added. Since the Id now stays on _configuracao, a later click in the same form goes
            // to Update and does not add a second row.
            if (_configuracao.Id == Guid.Empty)
            {
                _configuracao.Id = Guid.NewGuid();
                ConfiguracaoDoBotRepository.Add(_configuracao);
            }
            else
            {
                ConfiguracaoDoBotRepository.Update(_configuracao);
            }

            // The saved, already-escaped texts are copied into the running bot state, which
            // matches the format the start loads from the database.
            MasterForm.InformacoeDoChatBot.MensagemDeBoasVindas = _configuracao.MensagemDeBoaVindas;
            MasterForm.InformacoeDoChatBot.MensagemDeForaDeHorario = _configuracao.MensagemDeForaDe;
            // The options are reloaded from the repository for this licence and ordered by
            // Escolha. Any changes saved through the options form therefore reach the running bot
            // when this form saves too.
            MasterForm.InformacoeDoChatBot.OpcaoDeEscolhaDoChat = OpcaoDeEscolhaDoChatRepository.GetListAll().Where(x => x.LicencaId == MasterForm.InformacaoDoSistema.LicencaEmUsoId).OrderBy(x => x.Escolha).ToList();

            // Every time value is rebuilt through Horario, so the live schedule is anchored to the
            // day of the save rather than to the dates inside the pickers.
            MasterForm.InformacaoDoSistema.AtendimentoSegSexAtivo = _configuracao.AtendiementoSegSex;
            MasterForm.InformacaoDoSistema.AtendimentoSegSexHorarioInicio = Horario(_configuracao.SegSexInicioHora, _configuracao.SegSexInicioMinuto);
            MasterForm.InformacaoDoSistema.AtendimentoSegSexHorarioFim = Horario(_configuracao.SegSexFimHora, _configuracao.SegSexFimMinuto);
            MasterForm.InformacaoDoSistema.AtendimentoSegSexIntervaInicio = Horario(_configuracao.SegSexInicioIntervaloHora, _configuracao.SegSexInicioIntervaloMinuto);
            MasterForm.InformacaoDoSistema.AtendimentoSegSexIntervaFim = Horario(_configuracao.SegSexFimIntervaloHora, _configuracao.SegSexFimIntervaloMinuto);

            MasterForm.InformacaoDoSistema.AtendimentoSabAtivo = _configuracao.AtendiementoSabado;
            MasterForm.InformacaoDoSistema.AtendimentoSabHorarioInicio = Horario(_configuracao.SabadoInicioHora, _configuracao.SabadoInicioMinuto);
            MasterForm.InformacaoDoSistema.AtendimentoSabHorarioFim = Horario(_configuracao.SabadoFimHora, _configuracao.SabadoFimMinuto);
            MasterForm.InformacaoDoSistema.AtendimentoSabIntervaInicio = Horario(_configuracao.SabadoInicioIntervaloHora, _configuracao.SabadoInicioIntervaloMinuto);
            MasterForm.InformacaoDoSistema.AtendimentoSabIntervaFim = Horario(_configuracao.SabadoFimIntervaloHora, _configuracao.SabadoFimIntervaloMinuto);

            MasterForm.InformacaoDoSistema.AtendimentoDomAtivo = _configuracao.AtendiementoDomingo;
            MasterForm.InformacaoDoSistema.AtendimentoDomHorarioInicio = Horario(_configuracao.DomingoInicioHora, _configuracao.DomingoInicioMinuto);
            MasterForm.InformacaoDoSistema.AtendimentoDomHorarioFim = Horario(_configuracao.DomingoFimHora, _configuracao.DomingoFimMinuto);
            MasterForm.InformacaoDoSistema.AtendimentoDomIntervaInicio = Horario(_configuracao.DomingoInicioIntervaloHora, _configuracao.DomingoInicioIntervaloMinuto);
            MasterForm.InformacaoDoSistema.AtendimentoDomIntervaFim = Horario(_configuracao.DomingoFimIntervaloHora, _configuracao.DomingoFimIntervaloMinuto);

            // This message is shown only after the repository write and the in-memory update have
            // both run without throwing.
            MessageBox.Show("Configuração do bot salva com sucesso");
        }

        private void buttonOpcoes_Click(object sender, EventArgs e)
        {
            // The options form opens non-modally with Show, so both forms stay usable at once.
            // This form does not wait for it or read anything back from it.
            var opcaoDeEscolhaDoBotForm = new OpcaoDeEscolhaDoBotForm();
            opcaoDeEscolhaDoBotForm.Show();
        }
    }
}
