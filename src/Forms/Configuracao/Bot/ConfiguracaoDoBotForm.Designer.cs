namespace BootWhats.Forms.Configuracao.Bot
{
    partial class ConfiguracaoDoBotForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelMensagemDeBoasVindas = new System.Windows.Forms.Label();
            this.richTextBoxMensagemDeBoasVindas = new System.Windows.Forms.RichTextBox();
            this.labelMensagemDeForaDeHorario = new System.Windows.Forms.Label();
            this.richTextBoxMensagemDeForaDeHorario = new System.Windows.Forms.RichTextBox();
            this.groupBoxHorario = new System.Windows.Forms.GroupBox();
            this.labelInicio = new System.Windows.Forms.Label();
            this.labelFim = new System.Windows.Forms.Label();
            this.labelIntervaloInicio = new System.Windows.Forms.Label();
            this.labelIntervaloFim = new System.Windows.Forms.Label();
            this.checkBoxSegSex = new System.Windows.Forms.CheckBox();
            this.dateTimePickerSegSexInicio = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerSegSexFim = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerSegSexIntervaloInicio = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerSegSexIntervaloFim = new System.Windows.Forms.DateTimePicker();
            this.checkBoxSabado = new System.Windows.Forms.CheckBox();
            this.dateTimePickerSabadoInicio = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerSabadoFim = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerSabadoIntervaloInicio = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerSabadoIntervaloFim = new System.Windows.Forms.DateTimePicker();
            this.checkBoxDomingo = new System.Windows.Forms.CheckBox();
            this.dateTimePickerDomingoInicio = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerDomingoFim = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerDomingoIntervaloInicio = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerDomingoIntervaloFim = new System.Windows.Forms.DateTimePicker();
            this.buttonOpcoes = new System.Windows.Forms.Button();
            this.buttonSalvar = new System.Windows.Forms.Button();
            this.groupBoxHorario.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelMensagemDeBoasVindas
            // 
            this.labelMensagemDeBoasVindas.AutoSize = true;
            this.labelMensagemDeBoasVindas.Location = new System.Drawing.Point(12, 9);
            this.labelMensagemDeBoasVindas.Name = "labelMensagemDeBoasVindas";
            this.labelMensagemDeBoasVindas.Size = new System.Drawing.Size(410, 13);
            this.labelMensagemDeBoasVindas.TabIndex = 0;
            this.labelMensagemDeBoasVindas.Text = "Mensagem de boas-vindas ({vcperiodododia}, {vdiadasemana}, {vopcoes}, {vexpopcoes})";
            // 
            // richTextBoxMensagemDeBoasVindas
            // 
            this.richTextBoxMensagemDeBoasVindas.Location = new System.Drawing.Point(12, 25);
            this.richTextBoxMensagemDeBoasVindas.Name = "richTextBoxMensagemDeBoasVindas";
            this.richTextBoxMensagemDeBoasVindas.Size = new System.Drawing.Size(530, 80);
            this.richTextBoxMensagemDeBoasVindas.TabIndex = 1;
            this.richTextBoxMensagemDeBoasVindas.Text = "";
            // 
            // labelMensagemDeForaDeHorario
            // 
            this.labelMensagemDeForaDeHorario.AutoSize = true;
            this.labelMensagemDeForaDeHorario.Location = new System.Drawing.Point(12, 113);
            this.labelMensagemDeForaDeHorario.Name = "labelMensagemDeForaDeHorario";
            this.labelMensagemDeForaDeHorario.Size = new System.Drawing.Size(200, 13);
            this.labelMensagemDeForaDeHorario.TabIndex = 2;
            this.labelMensagemDeForaDeHorario.Text = "Mensagem de fora do horário";
            // 
            // richTextBoxMensagemDeForaDeHorario
            // 
            this.richTextBoxMensagemDeForaDeHorario.Location = new System.Drawing.Point(12, 129);
            this.richTextBoxMensagemDeForaDeHorario.Name = "richTextBoxMensagemDeForaDeHorario";
            this.richTextBoxMensagemDeForaDeHorario.Size = new System.Drawing.Size(530, 60);
            this.richTextBoxMensagemDeForaDeHorario.TabIndex = 3;
            this.richTextBoxMensagemDeForaDeHorario.Text = "";
            // 
            // groupBoxHorario
            // 
            this.groupBoxHorario.Controls.Add(this.labelInicio);
            this.groupBoxHorario.Controls.Add(this.labelFim);
            this.groupBoxHorario.Controls.Add(this.labelIntervaloInicio);
            this.groupBoxHorario.Controls.Add(this.labelIntervaloFim);
            this.groupBoxHorario.Controls.Add(this.checkBoxSegSex);
            this.groupBoxHorario.Controls.Add(this.dateTimePickerSegSexInicio);
            this.groupBoxHorario.Controls.Add(this.dateTimePickerSegSexFim);
            this.groupBoxHorario.Controls.Add(this.dateTimePickerSegSexIntervaloInicio);
            this.groupBoxHorario.Controls.Add(this.dateTimePickerSegSexIntervaloFim);
            this.groupBoxHorario.Controls.Add(this.checkBoxSabado);
            this.groupBoxHorario.Controls.Add(this.dateTimePickerSabadoInicio);
            this.groupBoxHorario.Controls.Add(this.dateTimePickerSabadoFim);
            this.groupBoxHorario.Controls.Add(this.dateTimePickerSabadoIntervaloInicio);
            this.groupBoxHorario.Controls.Add(this.dateTimePickerSabadoIntervaloFim);
            this.groupBoxHorario.Controls.Add(this.checkBoxDomingo);
            this.groupBoxHorario.Controls.Add(this.dateTimePickerDomingoInicio);
            this.groupBoxHorario.Controls.Add(this.dateTimePickerDomingoFim);
            this.groupBoxHorario.Controls.Add(this.dateTimePickerDomingoIntervaloInicio);
            this.groupBoxHorario.Controls.Add(this.dateTimePickerDomingoIntervaloFim);
            this.groupBoxHorario.Location = new System.Drawing.Point(12, 197);
            this.groupBoxHorario.Name = "groupBoxHorario";
            this.groupBoxHorario.Size = new System.Drawing.Size(530, 132);
            this.groupBoxHorario.TabIndex = 4;
            this.groupBoxHorario.TabStop = false;
            this.groupBoxHorario.Text = "Horário de atendimento";
            // 
            // labelInicio
            // 
            this.labelInicio.AutoSize = true;
            this.labelInicio.Location = new System.Drawing.Point(130, 20);
            this.labelInicio.Name = "labelInicio";
            this.labelInicio.Size = new System.Drawing.Size(90, 13);
            this.labelInicio.TabIndex = 5;
            this.labelInicio.Text = "Início";
            // 
            // labelFim
            // 
            this.labelFim.AutoSize = true;
            this.labelFim.Location = new System.Drawing.Point(230, 20);
            this.labelFim.Name = "labelFim";
            this.labelFim.Size = new System.Drawing.Size(90, 13);
            this.labelFim.TabIndex = 6;
            this.labelFim.Text = "Fim";
            // 
            // labelIntervaloInicio
            // 
            this.labelIntervaloInicio.AutoSize = true;
            this.labelIntervaloInicio.Location = new System.Drawing.Point(330, 20);
            this.labelIntervaloInicio.Name = "labelIntervaloInicio";
            this.labelIntervaloInicio.Size = new System.Drawing.Size(90, 13);
            this.labelIntervaloInicio.TabIndex = 7;
            this.labelIntervaloInicio.Text = "Início intervalo";
            // 
            // labelIntervaloFim
            // 
            this.labelIntervaloFim.AutoSize = true;
            this.labelIntervaloFim.Location = new System.Drawing.Point(430, 20);
            this.labelIntervaloFim.Name = "labelIntervaloFim";
            this.labelIntervaloFim.Size = new System.Drawing.Size(90, 13);
            this.labelIntervaloFim.TabIndex = 8;
            this.labelIntervaloFim.Text = "Fim intervalo";
            // 
            // checkBoxSegSex
            // 
            this.checkBoxSegSex.AutoSize = true;
            this.checkBoxSegSex.Location = new System.Drawing.Point(10, 42);
            this.checkBoxSegSex.Name = "checkBoxSegSex";
            this.checkBoxSegSex.Size = new System.Drawing.Size(110, 17);
            this.checkBoxSegSex.TabIndex = 9;
            this.checkBoxSegSex.Text = "Segunda a Sexta";
            this.checkBoxSegSex.UseVisualStyleBackColor = true;
            // 
            // dateTimePickerSegSexInicio
            // 
            this.dateTimePickerSegSexInicio.CustomFormat = "HH:mm";
            this.dateTimePickerSegSexInicio.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerSegSexInicio.Location = new System.Drawing.Point(130, 40);
            this.dateTimePickerSegSexInicio.Name = "dateTimePickerSegSexInicio";
            this.dateTimePickerSegSexInicio.Size = new System.Drawing.Size(80, 20);
            this.dateTimePickerSegSexInicio.TabIndex = 10;
            this.dateTimePickerSegSexInicio.ShowUpDown = true;
            // 
            // dateTimePickerSegSexFim
            // 
            this.dateTimePickerSegSexFim.CustomFormat = "HH:mm";
            this.dateTimePickerSegSexFim.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerSegSexFim.Location = new System.Drawing.Point(230, 40);
            this.dateTimePickerSegSexFim.Name = "dateTimePickerSegSexFim";
            this.dateTimePickerSegSexFim.Size = new System.Drawing.Size(80, 20);
            this.dateTimePickerSegSexFim.TabIndex = 11;
            this.dateTimePickerSegSexFim.ShowUpDown = true;
            // 
            // dateTimePickerSegSexIntervaloInicio
            // 
            this.dateTimePickerSegSexIntervaloInicio.CustomFormat = "HH:mm";
            this.dateTimePickerSegSexIntervaloInicio.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerSegSexIntervaloInicio.Location = new System.Drawing.Point(330, 40);
            this.dateTimePickerSegSexIntervaloInicio.Name = "dateTimePickerSegSexIntervaloInicio";
            this.dateTimePickerSegSexIntervaloInicio.Size = new System.Drawing.Size(80, 20);
            this.dateTimePickerSegSexIntervaloInicio.TabIndex = 12;
            this.dateTimePickerSegSexIntervaloInicio.ShowUpDown = true;
            // 
            // dateTimePickerSegSexIntervaloFim
            // 
            this.dateTimePickerSegSexIntervaloFim.CustomFormat = "HH:mm";
            this.dateTimePickerSegSexIntervaloFim.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerSegSexIntervaloFim.Location = new System.Drawing.Point(430, 40);
            this.dateTimePickerSegSexIntervaloFim.Name = "dateTimePickerSegSexIntervaloFim";
            this.dateTimePickerSegSexIntervaloFim.Size = new System.Drawing.Size(80, 20);
            this.dateTimePickerSegSexIntervaloFim.TabIndex = 13;
            this.dateTimePickerSegSexIntervaloFim.ShowUpDown = true;
            // 
            // checkBoxSabado
            // 
            this.checkBoxSabado.AutoSize = true;
            this.checkBoxSabado.Location = new System.Drawing.Point(10, 72);
            this.checkBoxSabado.Name = "checkBoxSabado";
            this.checkBoxSabado.Size = new System.Drawing.Size(110, 17);
            this.checkBoxSabado.TabIndex = 14;
            this.checkBoxSabado.Text = "Sábado";
            this.checkBoxSabado.UseVisualStyleBackColor = true;
            // 
            // dateTimePickerSabadoInicio
            // 
            this.dateTimePickerSabadoInicio.CustomFormat = "HH:mm";
            this.dateTimePickerSabadoInicio.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerSabadoInicio.Location = new System.Drawing.Point(130, 70);
            this.dateTimePickerSabadoInicio.Name = "dateTimePickerSabadoInicio";
            this.dateTimePickerSabadoInicio.Size = new System.Drawing.Size(80, 20);
            this.dateTimePickerSabadoInicio.TabIndex = 15;
            this.dateTimePickerSabadoInicio.ShowUpDown = true;
            // 
            // dateTimePickerSabadoFim
            // 
            this.dateTimePickerSabadoFim.CustomFormat = "HH:mm";
            this.dateTimePickerSabadoFim.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerSabadoFim.Location = new System.Drawing.Point(230, 70);
            this.dateTimePickerSabadoFim.Name = "dateTimePickerSabadoFim";
            this.dateTimePickerSabadoFim.Size = new System.Drawing.Size(80, 20);
            this.dateTimePickerSabadoFim.TabIndex = 16;
            this.dateTimePickerSabadoFim.ShowUpDown = true;
            // 
            // dateTimePickerSabadoIntervaloInicio
            // 
            this.dateTimePickerSabadoIntervaloInicio.CustomFormat = "HH:mm";
            this.dateTimePickerSabadoIntervaloInicio.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerSabadoIntervaloInicio.Location = new System.Drawing.Point(330, 70);
            this.dateTimePickerSabadoIntervaloInicio.Name = "dateTimePickerSabadoIntervaloInicio";
            this.dateTimePickerSabadoIntervaloInicio.Size = new System.Drawing.Size(80, 20);
            this.dateTimePickerSabadoIntervaloInicio.TabIndex = 17;
            this.dateTimePickerSabadoIntervaloInicio.ShowUpDown = true;
            // 
            // dateTimePickerSabadoIntervaloFim
            // 
            this.dateTimePickerSabadoIntervaloFim.CustomFormat = "HH:mm";
            this.dateTimePickerSabadoIntervaloFim.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerSabadoIntervaloFim.Location = new System.Drawing.Point(430, 70);
            this.dateTimePickerSabadoIntervaloFim.Name = "dateTimePickerSabadoIntervaloFim";
            this.dateTimePickerSabadoIntervaloFim.Size = new System.Drawing.Size(80, 20);
            this.dateTimePickerSabadoIntervaloFim.TabIndex = 18;
            this.dateTimePickerSabadoIntervaloFim.ShowUpDown = true;
            // 
            // checkBoxDomingo
            // 
            this.checkBoxDomingo.AutoSize = true;
            this.checkBoxDomingo.Location = new System.Drawing.Point(10, 102);
            this.checkBoxDomingo.Name = "checkBoxDomingo";
            this.checkBoxDomingo.Size = new System.Drawing.Size(110, 17);
            this.checkBoxDomingo.TabIndex = 19;
            this.checkBoxDomingo.Text = "Domingo";
            this.checkBoxDomingo.UseVisualStyleBackColor = true;
            // 
            // dateTimePickerDomingoInicio
            // 
            this.dateTimePickerDomingoInicio.CustomFormat = "HH:mm";
            this.dateTimePickerDomingoInicio.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerDomingoInicio.Location = new System.Drawing.Point(130, 100);
            this.dateTimePickerDomingoInicio.Name = "dateTimePickerDomingoInicio";
            this.dateTimePickerDomingoInicio.Size = new System.Drawing.Size(80, 20);
            this.dateTimePickerDomingoInicio.TabIndex = 20;
            this.dateTimePickerDomingoInicio.ShowUpDown = true;
            // 
            // dateTimePickerDomingoFim
            // 
            this.dateTimePickerDomingoFim.CustomFormat = "HH:mm";
            this.dateTimePickerDomingoFim.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerDomingoFim.Location = new System.Drawing.Point(230, 100);
            this.dateTimePickerDomingoFim.Name = "dateTimePickerDomingoFim";
            this.dateTimePickerDomingoFim.Size = new System.Drawing.Size(80, 20);
            this.dateTimePickerDomingoFim.TabIndex = 21;
            this.dateTimePickerDomingoFim.ShowUpDown = true;
            // 
            // dateTimePickerDomingoIntervaloInicio
            // 
            this.dateTimePickerDomingoIntervaloInicio.CustomFormat = "HH:mm";
            this.dateTimePickerDomingoIntervaloInicio.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerDomingoIntervaloInicio.Location = new System.Drawing.Point(330, 100);
            this.dateTimePickerDomingoIntervaloInicio.Name = "dateTimePickerDomingoIntervaloInicio";
            this.dateTimePickerDomingoIntervaloInicio.Size = new System.Drawing.Size(80, 20);
            this.dateTimePickerDomingoIntervaloInicio.TabIndex = 22;
            this.dateTimePickerDomingoIntervaloInicio.ShowUpDown = true;
            // 
            // dateTimePickerDomingoIntervaloFim
            // 
            this.dateTimePickerDomingoIntervaloFim.CustomFormat = "HH:mm";
            this.dateTimePickerDomingoIntervaloFim.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerDomingoIntervaloFim.Location = new System.Drawing.Point(430, 100);
            this.dateTimePickerDomingoIntervaloFim.Name = "dateTimePickerDomingoIntervaloFim";
            this.dateTimePickerDomingoIntervaloFim.Size = new System.Drawing.Size(80, 20);
            this.dateTimePickerDomingoIntervaloFim.TabIndex = 23;
            this.dateTimePickerDomingoIntervaloFim.ShowUpDown = true;
            // 
            // buttonOpcoes
            // 
            this.buttonOpcoes.Location = new System.Drawing.Point(12, 337);
            this.buttonOpcoes.Name = "buttonOpcoes";
            this.buttonOpcoes.Size = new System.Drawing.Size(120, 23);
            this.buttonOpcoes.TabIndex = 24;
            this.buttonOpcoes.Text = "Opções do Bot";
            this.buttonOpcoes.UseVisualStyleBackColor = true;
            this.buttonOpcoes.Click += new System.EventHandler(this.buttonOpcoes_Click);
            // 
            // buttonSalvar
            // 
            this.buttonSalvar.Location = new System.Drawing.Point(430, 337);
            this.buttonSalvar.Name = "buttonSalvar";
            this.buttonSalvar.Size = new System.Drawing.Size(112, 23);
            this.buttonSalvar.TabIndex = 25;
            this.buttonSalvar.Text = "Salvar";
            this.buttonSalvar.UseVisualStyleBackColor = true;
            this.buttonSalvar.Click += new System.EventHandler(this.buttonSalvar_Click);
            // 
            // ConfiguracaoDoBotForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(554, 372);
            this.Controls.Add(this.labelMensagemDeBoasVindas);
            this.Controls.Add(this.richTextBoxMensagemDeBoasVindas);
            this.Controls.Add(this.labelMensagemDeForaDeHorario);
            this.Controls.Add(this.richTextBoxMensagemDeForaDeHorario);
            this.Controls.Add(this.groupBoxHorario);
            this.Controls.Add(this.buttonOpcoes);
            this.Controls.Add(this.buttonSalvar);
            this.Name = "ConfiguracaoDoBotForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Configuração do Bot";
            this.groupBoxHorario.ResumeLayout(false);
            this.groupBoxHorario.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelMensagemDeBoasVindas;
        private System.Windows.Forms.RichTextBox richTextBoxMensagemDeBoasVindas;
        private System.Windows.Forms.Label labelMensagemDeForaDeHorario;
        private System.Windows.Forms.RichTextBox richTextBoxMensagemDeForaDeHorario;
        private System.Windows.Forms.GroupBox groupBoxHorario;
        private System.Windows.Forms.Label labelInicio;
        private System.Windows.Forms.Label labelFim;
        private System.Windows.Forms.Label labelIntervaloInicio;
        private System.Windows.Forms.Label labelIntervaloFim;
        private System.Windows.Forms.CheckBox checkBoxSegSex;
        private System.Windows.Forms.DateTimePicker dateTimePickerSegSexInicio;
        private System.Windows.Forms.DateTimePicker dateTimePickerSegSexFim;
        private System.Windows.Forms.DateTimePicker dateTimePickerSegSexIntervaloInicio;
        private System.Windows.Forms.DateTimePicker dateTimePickerSegSexIntervaloFim;
        private System.Windows.Forms.CheckBox checkBoxSabado;
        private System.Windows.Forms.DateTimePicker dateTimePickerSabadoInicio;
        private System.Windows.Forms.DateTimePicker dateTimePickerSabadoFim;
        private System.Windows.Forms.DateTimePicker dateTimePickerSabadoIntervaloInicio;
        private System.Windows.Forms.DateTimePicker dateTimePickerSabadoIntervaloFim;
        private System.Windows.Forms.CheckBox checkBoxDomingo;
        private System.Windows.Forms.DateTimePicker dateTimePickerDomingoInicio;
        private System.Windows.Forms.DateTimePicker dateTimePickerDomingoFim;
        private System.Windows.Forms.DateTimePicker dateTimePickerDomingoIntervaloInicio;
        private System.Windows.Forms.DateTimePicker dateTimePickerDomingoIntervaloFim;
        private System.Windows.Forms.Button buttonOpcoes;
        private System.Windows.Forms.Button buttonSalvar;
    }
}
