/*
 * The update check run at start. The caller shows and at once closes this form, so the whole check
 * runs in Load, inside Show(). It reads the update XML at the application's UpdateXmlLocation
 * (through CaminhoLocal.Endereco) and compares its version with the running assembly's. When the
 * XML's is newer, AtualizacaoNessaria is set, each listed file is downloaded to a temporary file
 * and checked by MD5, and only when all match are they copied into the program's folder; the flag
 * is cleared in every case. An unreachable address or an equal or older version ends the check
 * with no message; a failed download or check shows one and replaces nothing.
 */
using BootWhats.Handlers.AtualizacaoServico;
using BootWhats.Handlers.Uteis;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.Xml;

namespace BootWhats.Forms.Atualizacao
{
    public partial class VerificandoAtualizacoesForm : Form
    {
        private ISharpUpdatable applicationInfo;

        public VerificandoAtualizacoesForm(ISharpUpdatable applicationInfo)
        {
            InitializeComponent();
            this.applicationInfo = applicationInfo;
            this.Text = applicationInfo.ApplicationName + " - Atualização";
        }

        private void VerificandoAtualizacoesForm_Load(object sender, EventArgs e)
        {
            XmlDocument xml = new XmlDocument();
            try
            {
                using (WebClient webClient = new WebClient())
                    xml.LoadXml(webClient.DownloadString(CaminhoLocal.Endereco(applicationInfo.UpdateXmlLocation.AbsoluteUri)));
            }
            catch (Exception)
            {
                return;
            }

            // <update appId="..."><version/><file><url/><fileName/><md5/></file>...</update>
            XmlNode update = xml.SelectSingleNode("//update[@appId='" + applicationInfo.ApplicationID + "']");
            if (update == null)
                return;
            Version versao = new Version(update["version"].InnerText);
            if (versao <= applicationInfo.ApplicationAssembly.GetName().Version)
                return;

            MasterForm.InformacaoDoSistema.AtualizacaoNessaria = true;
            List<SharpUpdateFileInfo> arquivos = new List<SharpUpdateFileInfo>();
            foreach (XmlNode file in update.SelectNodes("file"))
                arquivos.Add(new SharpUpdateFileInfo(file["url"].InnerText, file["fileName"].InnerText, file["md5"].InnerText));

            try
            {
                foreach (var arquivo in arquivos)
                {
                    arquivo.TempFile = Path.GetTempFileName();
                    using (WebClient webClient = new WebClient())
                        webClient.DownloadFile(CaminhoLocal.Endereco(arquivo.Url), arquivo.TempFile);

                    if (Hasher.HashFile(arquivo.TempFile, HashType.MD5) != arquivo.Md5.ToLower())
                    {
                        MessageBox.Show(string.Format("A atualização {0} não foi instalada: o arquivo {1} chegou diferente do esperado (MD5).", versao, arquivo.FileName));
                        return;
                    }
                }

                string pasta = Path.GetDirectoryName(applicationInfo.ApplicationAssembly.Location);
                foreach (var arquivo in arquivos)
                    File.Copy(arquivo.TempFile, Path.Combine(pasta, arquivo.FileName), true);
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("A atualização {0} não foi instalada: {1}", versao, ex.Message));
            }
            finally
            {
                foreach (var arquivo in arquivos)
                    if (arquivo.TempFile != null)
                        File.Delete(arquivo.TempFile);
                MasterForm.InformacaoDoSistema.AtualizacaoNessaria = false;
            }
        }
    }
}
