namespace BootWhats.Forms.Configuracao
{
    partial class ConfiguracaobasicaEditarForm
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
            this.groupBoxEnvio = new System.Windows.Forms.GroupBox();
            this.labelDddPadrao = new System.Windows.Forms.Label();
            this.numericUpDownDddPadrao = new System.Windows.Forms.NumericUpDown();
            this.labelPausaEntreEnvio = new System.Windows.Forms.Label();
            this.numericUpDownPausaEntreEnvio = new System.Windows.Forms.NumericUpDown();
            this.labelCiclosEntrePausaLonga = new System.Windows.Forms.Label();
            this.numericUpDownCiclosEntrePausaLonga = new System.Windows.Forms.NumericUpDown();
            this.labelPausaLonga = new System.Windows.Forms.Label();
            this.numericUpDownPausaLonga = new System.Windows.Forms.NumericUpDown();
            this.labelHoraDeInicio = new System.Windows.Forms.Label();
            this.numericUpDownHoraDeInicio = new System.Windows.Forms.NumericUpDown();
            this.labelHoraMaxima = new System.Windows.Forms.Label();
            this.numericUpDownHoraMaxima = new System.Windows.Forms.NumericUpDown();
            this.checkBoxBkLocal = new System.Windows.Forms.CheckBox();
            this.labelCaminhoBkLocal = new System.Windows.Forms.Label();
            this.textBoxCaminhoBkLocal = new System.Windows.Forms.TextBox();
            this.checkBoxBkOnline = new System.Windows.Forms.CheckBox();
            this.groupBoxOpcoes = new System.Windows.Forms.GroupBox();
            this.checkBoxCadastroAutomatico = new System.Windows.Forms.CheckBox();
            this.checkBoxContatoDuplicado = new System.Windows.Forms.CheckBox();
            this.checkBoxConsultarOnline = new System.Windows.Forms.CheckBox();
            this.checkBoxPrimeiraLetraMaiuscula = new System.Windows.Forms.CheckBox();
            this.checkBoxBotAtivado = new System.Windows.Forms.CheckBox();
            this.buttonSalvar = new System.Windows.Forms.Button();
            this.groupBoxEnvio.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDddPadrao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPausaEntreEnvio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCiclosEntrePausaLonga)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPausaLonga)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHoraDeInicio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHoraMaxima)).BeginInit();
            this.groupBoxOpcoes.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxEnvio
            // 
            this.groupBoxEnvio.Controls.Add(this.labelDddPadrao);
            this.groupBoxEnvio.Controls.Add(this.numericUpDownDddPadrao);
            this.groupBoxEnvio.Controls.Add(this.labelPausaEntreEnvio);
            this.groupBoxEnvio.Controls.Add(this.numericUpDownPausaEntreEnvio);
            this.groupBoxEnvio.Controls.Add(this.labelCiclosEntrePausaLonga);
            this.groupBoxEnvio.Controls.Add(this.numericUpDownCiclosEntrePausaLonga);
            this.groupBoxEnvio.Controls.Add(this.labelPausaLonga);
            this.groupBoxEnvio.Controls.Add(this.numericUpDownPausaLonga);
            this.groupBoxEnvio.Controls.Add(this.labelHoraDeInicio);
            this.groupBoxEnvio.Controls.Add(this.numericUpDownHoraDeInicio);
            this.groupBoxEnvio.Controls.Add(this.labelHoraMaxima);
            this.groupBoxEnvio.Controls.Add(this.numericUpDownHoraMaxima);
            this.groupBoxEnvio.Controls.Add(this.checkBoxBkLocal);
            this.groupBoxEnvio.Controls.Add(this.labelCaminhoBkLocal);
            this.groupBoxEnvio.Controls.Add(this.textBoxCaminhoBkLocal);
            this.groupBoxEnvio.Controls.Add(this.checkBoxBkOnline);
            this.groupBoxEnvio.Location = new System.Drawing.Point(12, 12);
            this.groupBoxEnvio.Name = "groupBoxEnvio";
            this.groupBoxEnvio.Size = new System.Drawing.Size(420, 280);
            this.groupBoxEnvio.TabIndex = 0;
            this.groupBoxEnvio.TabStop = false;
            this.groupBoxEnvio.Text = "Envio";
            // 
            // labelDddPadrao
            // 
            this.labelDddPadrao.AutoSize = true;
            this.labelDddPadrao.Location = new System.Drawing.Point(10, 26);
            this.labelDddPadrao.Name = "labelDddPadrao";
            this.labelDddPadrao.TabIndex = 0;
            this.labelDddPadrao.Text = "DDD padrão";
            // 
            // numericUpDownDddPadrao
            // 
            this.numericUpDownDddPadrao.Location = new System.Drawing.Point(250, 24);
            this.numericUpDownDddPadrao.Maximum = new decimal(new int[] { 32767, 0, 0, 0 });
            this.numericUpDownDddPadrao.Name = "numericUpDownDddPadrao";
            this.numericUpDownDddPadrao.Size = new System.Drawing.Size(150, 20);
            this.numericUpDownDddPadrao.TabIndex = 1;
            // 
            // labelPausaEntreEnvio
            // 
            this.labelPausaEntreEnvio.AutoSize = true;
            this.labelPausaEntreEnvio.Location = new System.Drawing.Point(10, 54);
            this.labelPausaEntreEnvio.Name = "labelPausaEntreEnvio";
            this.labelPausaEntreEnvio.TabIndex = 2;
            this.labelPausaEntreEnvio.Text = "Pausa entre envios (segundos)";
            // 
            // numericUpDownPausaEntreEnvio
            // 
            this.numericUpDownPausaEntreEnvio.Location = new System.Drawing.Point(250, 52);
            this.numericUpDownPausaEntreEnvio.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.numericUpDownPausaEntreEnvio.Name = "numericUpDownPausaEntreEnvio";
            this.numericUpDownPausaEntreEnvio.Size = new System.Drawing.Size(150, 20);
            this.numericUpDownPausaEntreEnvio.TabIndex = 3;
            // 
            // labelCiclosEntrePausaLonga
            // 
            this.labelCiclosEntrePausaLonga.AutoSize = true;
            this.labelCiclosEntrePausaLonga.Location = new System.Drawing.Point(10, 82);
            this.labelCiclosEntrePausaLonga.Name = "labelCiclosEntrePausaLonga";
            this.labelCiclosEntrePausaLonga.TabIndex = 4;
            this.labelCiclosEntrePausaLonga.Text = "Envios entre pausas longas";
            // 
            // numericUpDownCiclosEntrePausaLonga
            // 
            this.numericUpDownCiclosEntrePausaLonga.Location = new System.Drawing.Point(250, 80);
            this.numericUpDownCiclosEntrePausaLonga.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.numericUpDownCiclosEntrePausaLonga.Name = "numericUpDownCiclosEntrePausaLonga";
            this.numericUpDownCiclosEntrePausaLonga.Size = new System.Drawing.Size(150, 20);
            this.numericUpDownCiclosEntrePausaLonga.TabIndex = 5;
            // 
            // labelPausaLonga
            // 
            this.labelPausaLonga.AutoSize = true;
            this.labelPausaLonga.Location = new System.Drawing.Point(10, 110);
            this.labelPausaLonga.Name = "labelPausaLonga";
            this.labelPausaLonga.TabIndex = 6;
            this.labelPausaLonga.Text = "Pausa longa (segundos)";
            // 
            // numericUpDownPausaLonga
            // 
            this.numericUpDownPausaLonga.Location = new System.Drawing.Point(250, 108);
            this.numericUpDownPausaLonga.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.numericUpDownPausaLonga.Name = "numericUpDownPausaLonga";
            this.numericUpDownPausaLonga.Size = new System.Drawing.Size(150, 20);
            this.numericUpDownPausaLonga.TabIndex = 7;
            // 
            // labelHoraDeInicio
            // 
            this.labelHoraDeInicio.AutoSize = true;
            this.labelHoraDeInicio.Location = new System.Drawing.Point(10, 138);
            this.labelHoraDeInicio.Name = "labelHoraDeInicio";
            this.labelHoraDeInicio.TabIndex = 8;
            this.labelHoraDeInicio.Text = "Hora de início dos envios";
            // 
            // numericUpDownHoraDeInicio
            // 
            this.numericUpDownHoraDeInicio.Location = new System.Drawing.Point(250, 136);
            this.numericUpDownHoraDeInicio.Maximum = new decimal(new int[] { 24, 0, 0, 0 });
            this.numericUpDownHoraDeInicio.Name = "numericUpDownHoraDeInicio";
            this.numericUpDownHoraDeInicio.Size = new System.Drawing.Size(150, 20);
            this.numericUpDownHoraDeInicio.TabIndex = 9;
            // 
            // labelHoraMaxima
            // 
            this.labelHoraMaxima.AutoSize = true;
            this.labelHoraMaxima.Location = new System.Drawing.Point(10, 166);
            this.labelHoraMaxima.Name = "labelHoraMaxima";
            this.labelHoraMaxima.TabIndex = 10;
            this.labelHoraMaxima.Text = "Hora final dos envios";
            // 
            // numericUpDownHoraMaxima
            // 
            this.numericUpDownHoraMaxima.Location = new System.Drawing.Point(250, 164);
            this.numericUpDownHoraMaxima.Maximum = new decimal(new int[] { 24, 0, 0, 0 });
            this.numericUpDownHoraMaxima.Name = "numericUpDownHoraMaxima";
            this.numericUpDownHoraMaxima.Size = new System.Drawing.Size(150, 20);
            this.numericUpDownHoraMaxima.TabIndex = 11;
            // 
            // checkBoxBkLocal
            // 
            this.checkBoxBkLocal.AutoSize = true;
            this.checkBoxBkLocal.Location = new System.Drawing.Point(10, 192);
            this.checkBoxBkLocal.Name = "checkBoxBkLocal";
            this.checkBoxBkLocal.TabIndex = 12;
            this.checkBoxBkLocal.Text = "Efetuar backup local ao fechar o sistema";
            this.checkBoxBkLocal.UseVisualStyleBackColor = true;
            // 
            // labelCaminhoBkLocal
            // 
            this.labelCaminhoBkLocal.AutoSize = true;
            this.labelCaminhoBkLocal.Location = new System.Drawing.Point(10, 221);
            this.labelCaminhoBkLocal.Name = "labelCaminhoBkLocal";
            this.labelCaminhoBkLocal.TabIndex = 13;
            this.labelCaminhoBkLocal.Text = "Pasta do backup local";
            // 
            // textBoxCaminhoBkLocal
            // 
            this.textBoxCaminhoBkLocal.Location = new System.Drawing.Point(150, 218);
            this.textBoxCaminhoBkLocal.Name = "textBoxCaminhoBkLocal";
            this.textBoxCaminhoBkLocal.Size = new System.Drawing.Size(250, 20);
            this.textBoxCaminhoBkLocal.TabIndex = 14;
            // 
            // checkBoxBkOnline
            // 
            this.checkBoxBkOnline.AutoSize = true;
            this.checkBoxBkOnline.Location = new System.Drawing.Point(10, 244);
            this.checkBoxBkOnline.Name = "checkBoxBkOnline";
            this.checkBoxBkOnline.TabIndex = 15;
            this.checkBoxBkOnline.Text = "Oferecer backup online ao fechar o sistema";
            this.checkBoxBkOnline.UseVisualStyleBackColor = true;
            // 
            // groupBoxOpcoes
            // 
            this.groupBoxOpcoes.Controls.Add(this.checkBoxCadastroAutomatico);
            this.groupBoxOpcoes.Controls.Add(this.checkBoxContatoDuplicado);
            this.groupBoxOpcoes.Controls.Add(this.checkBoxConsultarOnline);
            this.groupBoxOpcoes.Controls.Add(this.checkBoxPrimeiraLetraMaiuscula);
            this.groupBoxOpcoes.Controls.Add(this.checkBoxBotAtivado);
            this.groupBoxOpcoes.Location = new System.Drawing.Point(12, 298);
            this.groupBoxOpcoes.Name = "groupBoxOpcoes";
            this.groupBoxOpcoes.Size = new System.Drawing.Size(420, 160);
            this.groupBoxOpcoes.TabIndex = 1;
            this.groupBoxOpcoes.TabStop = false;
            this.groupBoxOpcoes.Text = "Opções";
            // 
            // checkBoxCadastroAutomatico
            // 
            this.checkBoxCadastroAutomatico.AutoSize = true;
            this.checkBoxCadastroAutomatico.Location = new System.Drawing.Point(10, 24);
            this.checkBoxCadastroAutomatico.Name = "checkBoxCadastroAutomatico";
            this.checkBoxCadastroAutomatico.TabIndex = 0;
            this.checkBoxCadastroAutomatico.Text = "Cadastrar automaticamente os contatos no Google";
            this.checkBoxCadastroAutomatico.UseVisualStyleBackColor = true;
            // 
            // checkBoxContatoDuplicado
            // 
            this.checkBoxContatoDuplicado.AutoSize = true;
            this.checkBoxContatoDuplicado.Location = new System.Drawing.Point(10, 50);
            this.checkBoxContatoDuplicado.Name = "checkBoxContatoDuplicado";
            this.checkBoxContatoDuplicado.TabIndex = 1;
            this.checkBoxContatoDuplicado.Text = "Permitir enviar mensagem para contato duplicado";
            this.checkBoxContatoDuplicado.UseVisualStyleBackColor = true;
            // 
            // checkBoxConsultarOnline
            // 
            this.checkBoxConsultarOnline.AutoSize = true;
            this.checkBoxConsultarOnline.Location = new System.Drawing.Point(10, 76);
            this.checkBoxConsultarOnline.Name = "checkBoxConsultarOnline";
            this.checkBoxConsultarOnline.TabIndex = 2;
            this.checkBoxConsultarOnline.Text = "Consultar mensagens solicitadas online";
            this.checkBoxConsultarOnline.UseVisualStyleBackColor = true;
            // 
            // checkBoxPrimeiraLetraMaiuscula
            // 
            this.checkBoxPrimeiraLetraMaiuscula.AutoSize = true;
            this.checkBoxPrimeiraLetraMaiuscula.Location = new System.Drawing.Point(10, 102);
            this.checkBoxPrimeiraLetraMaiuscula.Name = "checkBoxPrimeiraLetraMaiuscula";
            this.checkBoxPrimeiraLetraMaiuscula.TabIndex = 3;
            this.checkBoxPrimeiraLetraMaiuscula.Text = "Converter a primeira letra do nome para maiúscula";
            this.checkBoxPrimeiraLetraMaiuscula.UseVisualStyleBackColor = true;
            // 
            // checkBoxBotAtivado
            // 
            this.checkBoxBotAtivado.AutoSize = true;
            this.checkBoxBotAtivado.Location = new System.Drawing.Point(10, 128);
            this.checkBoxBotAtivado.Name = "checkBoxBotAtivado";
            this.checkBoxBotAtivado.TabIndex = 4;
            this.checkBoxBotAtivado.Text = "Bot ativado";
            this.checkBoxBotAtivado.UseVisualStyleBackColor = true;
            // 
            // buttonSalvar
            // 
            this.buttonSalvar.Location = new System.Drawing.Point(332, 466);
            this.buttonSalvar.Name = "buttonSalvar";
            this.buttonSalvar.Size = new System.Drawing.Size(100, 25);
            this.buttonSalvar.TabIndex = 2;
            this.buttonSalvar.Text = "Salvar";
            this.buttonSalvar.UseVisualStyleBackColor = true;
            this.buttonSalvar.Click += new System.EventHandler(this.buttonSalvar_Click);
            // 
            // ConfiguracaobasicaEditarForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(444, 503);
            this.Controls.Add(this.buttonSalvar);
            this.Controls.Add(this.groupBoxOpcoes);
            this.Controls.Add(this.groupBoxEnvio);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "ConfiguracaobasicaEditarForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Configuração Geral";
            this.groupBoxEnvio.ResumeLayout(false);
            this.groupBoxEnvio.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDddPadrao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPausaEntreEnvio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCiclosEntrePausaLonga)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPausaLonga)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHoraDeInicio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHoraMaxima)).EndInit();
            this.groupBoxOpcoes.ResumeLayout(false);
            this.groupBoxOpcoes.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxEnvio;
        private System.Windows.Forms.Label labelDddPadrao;
        private System.Windows.Forms.NumericUpDown numericUpDownDddPadrao;
        private System.Windows.Forms.Label labelPausaEntreEnvio;
        private System.Windows.Forms.NumericUpDown numericUpDownPausaEntreEnvio;
        private System.Windows.Forms.Label labelCiclosEntrePausaLonga;
        private System.Windows.Forms.NumericUpDown numericUpDownCiclosEntrePausaLonga;
        private System.Windows.Forms.Label labelPausaLonga;
        private System.Windows.Forms.NumericUpDown numericUpDownPausaLonga;
        private System.Windows.Forms.Label labelHoraDeInicio;
        private System.Windows.Forms.NumericUpDown numericUpDownHoraDeInicio;
        private System.Windows.Forms.Label labelHoraMaxima;
        private System.Windows.Forms.NumericUpDown numericUpDownHoraMaxima;
        private System.Windows.Forms.CheckBox checkBoxBkLocal;
        private System.Windows.Forms.Label labelCaminhoBkLocal;
        private System.Windows.Forms.TextBox textBoxCaminhoBkLocal;
        private System.Windows.Forms.CheckBox checkBoxBkOnline;
        private System.Windows.Forms.GroupBox groupBoxOpcoes;
        private System.Windows.Forms.CheckBox checkBoxCadastroAutomatico;
        private System.Windows.Forms.CheckBox checkBoxContatoDuplicado;
        private System.Windows.Forms.CheckBox checkBoxConsultarOnline;
        private System.Windows.Forms.CheckBox checkBoxPrimeiraLetraMaiuscula;
        private System.Windows.Forms.CheckBox checkBoxBotAtivado;
        private System.Windows.Forms.Button buttonSalvar;
    }
}
