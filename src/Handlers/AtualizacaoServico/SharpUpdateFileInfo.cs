/*
 * Holds one file entry of an update: the address to download it from, its file name and the MD5
 * expected for it, all fixed at construction. Only TempFile can be changed afterwards.
 */
namespace BootWhats.Handlers.AtualizacaoServico
{
    class SharpUpdateFileInfo
    {
        #region Private Fields

        private string url;
        private string fileName;
        private string md5;
        private string tempFile;

        #endregion

        #region Constructors
        internal SharpUpdateFileInfo(string url, string fileName, string md5)
        {
            this.url = url;
            this.fileName = fileName;
            this.md5 = md5;
        }
        #endregion

        #region Internal Properties
        internal string Url
        {
            get { return url; }
        }

        internal string FileName
        {
            get { return fileName; }
        }

        internal string Md5
        {
            get { return md5; }
        }

        /// <summary>
        /// Starts null, because the constructor never sets it; it has a value only after a caller
        /// assigns one.
        /// </summary>
        internal string TempFile
        {
            get { return tempFile; }
            set { tempFile = value; }
        }
        #endregion
    }
}
