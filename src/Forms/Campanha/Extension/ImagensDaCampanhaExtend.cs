/*
 * Manages up to eight campaign images, stored as files 0.jpg to 7.jpg in a folder named after the
 * campaign id. Slot N maps to pictureBox0N and, for slots 1 to 7, to buttonRemoverImagem0N; slot 0
 * uses pictureBox00 with buttonCarregarImagem and buttonRemoverImagem. Previewing shows each slot
 * whose file exists. Each remove method deletes its file and puts its slot back to the
 * placeholder. Every path ends in ContabilizarImagens, which recounts the folder and sets the
 * attachment label, ImagemEmAnexo and SomenteTexto.
 */
using BootWhats.Handlers.Uteis;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace BootWhats.Forms.Campanha.Extension
{
    public static class ImagensDaCampanhaExtend
    {
        /// <summary>
        /// Only shows slots whose files exist and never hides any, so a slot with no file keeps its
        /// earlier state, which is hidden after SetarValoresIniciais. Slot 0's box is loaded
        /// without changing its visibility.
        /// </summary>
        public static void PopularImagnesParaPrevisualizar(this CriarCampanhaForm criarCampanhaForm, string campanhaId)
        {
            if (File.Exists(CaminhoLocal.Mapear(@"C:\EvnoVex\BooTWhats\imagens\campanhas\" + campanhaId + "\\0.jpg")))
            {
                // Zoom scales each image to fit the box while keeping its aspect ratio.
                criarCampanhaForm.pictureBox00.SizeMode = PictureBoxSizeMode.Zoom;
                criarCampanhaForm.pictureBox00.ImageLocation = CaminhoLocal.Mapear(@"C:\\EvnoVex\\BooTWhats\\imagens\\campanhas\\" + campanhaId + "\\\\0.jpg");
            }
            if (File.Exists(CaminhoLocal.Mapear(@"C:\EvnoVex\BooTWhats\imagens\campanhas\" + campanhaId + "\\1.jpg")))
            {
                criarCampanhaForm.pictureBox01.SizeMode = PictureBoxSizeMode.Zoom;
                criarCampanhaForm.pictureBox01.ImageLocation = CaminhoLocal.Mapear(@"C:\\EvnoVex\\BooTWhats\\imagens\\campanhas\\" + campanhaId + "\\\\1.jpg");
                // Slots 1 to 7 need both the box and its remove button made visible, since
                // SetarValoresIniciais hides them.
                criarCampanhaForm.pictureBox01.Visible = true;
                criarCampanhaForm.buttonRemoverImagem01.Visible = true;
            }
            if (File.Exists(CaminhoLocal.Mapear(@"C:\EvnoVex\BooTWhats\imagens\campanhas\" + campanhaId + "\\2.jpg")))
            {
                criarCampanhaForm.pictureBox02.SizeMode = PictureBoxSizeMode.Zoom;
                criarCampanhaForm.pictureBox02.ImageLocation = CaminhoLocal.Mapear(@"C:\\EvnoVex\\BooTWhats\\imagens\\campanhas\\" + campanhaId + "\\\\2.jpg");
                criarCampanhaForm.pictureBox02.Visible = true;
                criarCampanhaForm.buttonRemoverImagem02.Visible = true;
            }
            if (File.Exists(CaminhoLocal.Mapear(@"C:\EvnoVex\BooTWhats\imagens\campanhas\" + campanhaId + "\\3.jpg")))
            {
                criarCampanhaForm.pictureBox03.SizeMode = PictureBoxSizeMode.Zoom;
                criarCampanhaForm.pictureBox03.ImageLocation = CaminhoLocal.Mapear(@"C:\\EvnoVex\\BooTWhats\\imagens\\campanhas\\" + campanhaId + "\\\\3.jpg");
                criarCampanhaForm.pictureBox03.Visible = true;
                criarCampanhaForm.buttonRemoverImagem03.Visible = true;
            }
            if (File.Exists(CaminhoLocal.Mapear(@"C:\EvnoVex\BooTWhats\imagens\campanhas\" + campanhaId + "\\4.jpg")))
            {
                criarCampanhaForm.pictureBox04.SizeMode = PictureBoxSizeMode.Zoom;
                criarCampanhaForm.pictureBox04.ImageLocation = CaminhoLocal.Mapear(@"C:\\EvnoVex\\BooTWhats\\imagens\\campanhas\\" + campanhaId + "\\\\4.jpg");
                criarCampanhaForm.pictureBox04.Visible = true;
                criarCampanhaForm.buttonRemoverImagem04.Visible = true;
            }
            if (File.Exists(CaminhoLocal.Mapear(@"C:\EvnoVex\BooTWhats\imagens\campanhas\" + campanhaId + "\\5.jpg")))
            {
                criarCampanhaForm.pictureBox05.SizeMode = PictureBoxSizeMode.Zoom;
                criarCampanhaForm.pictureBox05.ImageLocation = CaminhoLocal.Mapear(@"C:\\EvnoVex\\BooTWhats\\imagens\\campanhas\\" + campanhaId + "\\\\5.jpg");
                criarCampanhaForm.pictureBox05.Visible = true;
                criarCampanhaForm.buttonRemoverImagem05.Visible = true;
            }
            if (File.Exists(CaminhoLocal.Mapear(@"C:\EvnoVex\BooTWhats\imagens\campanhas\" + campanhaId + "\\6.jpg")))
            {
                criarCampanhaForm.pictureBox06.SizeMode = PictureBoxSizeMode.Zoom;
                criarCampanhaForm.pictureBox06.ImageLocation = CaminhoLocal.Mapear(@"C:\\EvnoVex\\BooTWhats\\imagens\\campanhas\\" + campanhaId + "\\\\6.jpg");
                criarCampanhaForm.pictureBox06.Visible = true;
                criarCampanhaForm.buttonRemoverImagem06.Visible = true;
            }
            if (File.Exists(CaminhoLocal.Mapear(@"C:\EvnoVex\BooTWhats\imagens\campanhas\" + campanhaId + "\\7.jpg")))
            {
                criarCampanhaForm.pictureBox07.SizeMode = PictureBoxSizeMode.Zoom;
                criarCampanhaForm.pictureBox07.ImageLocation = CaminhoLocal.Mapear(@"C:\\EvnoVex\\BooTWhats\\imagens\\campanhas\\" + campanhaId + "\\\\7.jpg");
                criarCampanhaForm.pictureBox07.Visible = true;
                criarCampanhaForm.buttonRemoverImagem07.Visible = true;
            }

            ContabilizarImagens(criarCampanhaForm,campanhaId);
        }
        /// <summary>
        /// Deletes 0.jpg only if it exists, so a missing file is not an error. Then it swaps slot 0
        /// back to the load button and the placeholder image.
        /// </summary>
        public static void RemoverImagem00(this CriarCampanhaForm criarCampanhaForm,  string campanhaId)
        {
            if (File.Exists(CaminhoLocal.Mapear(@"C:\EvnoVex\BooTWhats\imagens\campanhas\" + campanhaId + "\\0.jpg")))
            {
                File.Delete(CaminhoLocal.Mapear(@"C:\EvnoVex\BooTWhats\imagens\campanhas\" + campanhaId + "\\0.jpg"));
            }
            criarCampanhaForm.buttonCarregarImagem.Visible = true;
            criarCampanhaForm.buttonRemoverImagem.Visible = false;
            criarCampanhaForm.pictureBox00.SizeMode = PictureBoxSizeMode.Zoom;
            // The placeholder sits outside the campanhas folder, so ContabilizarImagens never
            // counts it.
            criarCampanhaForm.pictureBox00.ImageLocation = CaminhoLocal.Mapear(@"C:\EvnoVex\BooTWhats\imagens\semimagem.jpg");

            ContabilizarImagens(criarCampanhaForm, campanhaId);
        }
        /// <summary>
        /// Slots 1 to 7 follow the same steps: delete the file if present, load the placeholder,
        /// then hide the box and its remove button, so a removed slot disappears instead of showing
        /// an empty frame.
        /// </summary>
        public static void RemoverImagem01(this CriarCampanhaForm criarCampanhaForm, string campanhaId)
        {
            if (File.Exists(CaminhoLocal.Mapear(@"C:\EvnoVex\BooTWhats\imagens\campanhas\" + campanhaId + "\\1.jpg")))
            {
                File.Delete(CaminhoLocal.Mapear(@"C:\EvnoVex\BooTWhats\imagens\campanhas\" + campanhaId + "\\1.jpg"));
            }
            criarCampanhaForm.pictureBox01.SizeMode = PictureBoxSizeMode.Zoom;
            criarCampanhaForm.pictureBox01.ImageLocation = CaminhoLocal.Mapear(@"C:\EvnoVex\BooTWhats\imagens\semimagem.jpg");
            criarCampanhaForm.pictureBox01.Visible = false;
            criarCampanhaForm.buttonRemoverImagem01.Visible = false;

            ContabilizarImagens(criarCampanhaForm,campanhaId);
        }
        public static void RemoverImagem02(this CriarCampanhaForm criarCampanhaForm, string campanhaId)
        {
            if (File.Exists(CaminhoLocal.Mapear(@"C:\EvnoVex\BooTWhats\imagens\campanhas\" + campanhaId + "\\2.jpg")))
            {
                File.Delete(CaminhoLocal.Mapear(@"C:\EvnoVex\BooTWhats\imagens\campanhas\" + campanhaId + "\\2.jpg"));
            }
            criarCampanhaForm.pictureBox02.SizeMode = PictureBoxSizeMode.Zoom;
            criarCampanhaForm.pictureBox02.ImageLocation = CaminhoLocal.Mapear(@"C:\EvnoVex\BooTWhats\imagens\semimagem.jpg");
            criarCampanhaForm.pictureBox02.Visible = false;
            criarCampanhaForm.buttonRemoverImagem02.Visible = false;

            ContabilizarImagens(criarCampanhaForm,campanhaId);
        }
        public static void RemoverImagem03(this CriarCampanhaForm criarCampanhaForm, string campanhaId)
        {
            if (File.Exists(CaminhoLocal.Mapear(@"C:\EvnoVex\BooTWhats\imagens\campanhas\" + campanhaId + "\\3.jpg")))
            {
                File.Delete(CaminhoLocal.Mapear(@"C:\EvnoVex\BooTWhats\imagens\campanhas\" + campanhaId + "\\3.jpg"));
            }
            criarCampanhaForm.pictureBox03.SizeMode = PictureBoxSizeMode.Zoom;
            criarCampanhaForm.pictureBox03.ImageLocation = CaminhoLocal.Mapear(@"C:\EvnoVex\BooTWhats\imagens\semimagem.jpg");
            criarCampanhaForm.pictureBox03.Visible = false;
            criarCampanhaForm.buttonRemoverImagem03.Visible = false;

            ContabilizarImagens(criarCampanhaForm,campanhaId);
        }
        public static void RemoverImagem04(this CriarCampanhaForm criarCampanhaForm, string campanhaId)
        {
            if (File.Exists(CaminhoLocal.Mapear(@"C:\EvnoVex\BooTWhats\imagens\campanhas\" + campanhaId + "\\4.jpg")))
            {
                File.Delete(CaminhoLocal.Mapear(@"C:\EvnoVex\BooTWhats\imagens\campanhas\" + campanhaId + "\\4.jpg"));
            }
            criarCampanhaForm.pictureBox04.SizeMode = PictureBoxSizeMode.Zoom;
            criarCampanhaForm.pictureBox04.ImageLocation = CaminhoLocal.Mapear(@"C:\EvnoVex\BooTWhats\imagens\semimagem.jpg");
            criarCampanhaForm.pictureBox04.Visible = false;
            criarCampanhaForm.buttonRemoverImagem04.Visible = false;

            ContabilizarImagens(criarCampanhaForm, campanhaId);
        }
        public static void RemoverImagem05(this CriarCampanhaForm criarCampanhaForm, string campanhaId)
        {
            if (File.Exists(CaminhoLocal.Mapear(@"C:\EvnoVex\BooTWhats\imagens\campanhas\" + campanhaId + "\\5.jpg")))
            {
                File.Delete(CaminhoLocal.Mapear(@"C:\EvnoVex\BooTWhats\imagens\campanhas\" + campanhaId + "\\5.jpg"));
            }
            criarCampanhaForm.pictureBox05.SizeMode = PictureBoxSizeMode.Zoom;
            criarCampanhaForm.pictureBox05.ImageLocation = CaminhoLocal.Mapear(@"C:\EvnoVex\BooTWhats\imagens\semimagem.jpg");
            criarCampanhaForm.pictureBox05.Visible = false;
            criarCampanhaForm.buttonRemoverImagem05.Visible = false;

            ContabilizarImagens(criarCampanhaForm, campanhaId);
        }
        public static void RemoverImagem06(this CriarCampanhaForm criarCampanhaForm, string campanhaId)
        {
            if (File.Exists(CaminhoLocal.Mapear(@"C:\EvnoVex\BooTWhats\imagens\campanhas\" + campanhaId + "\\6.jpg")))
            {
                File.Delete(CaminhoLocal.Mapear(@"C:\EvnoVex\BooTWhats\imagens\campanhas\" + campanhaId + "\\6.jpg"));
            }
            criarCampanhaForm.pictureBox06.SizeMode = PictureBoxSizeMode.Zoom;
            criarCampanhaForm.pictureBox06.ImageLocation = CaminhoLocal.Mapear(@"C:\EvnoVex\BooTWhats\imagens\semimagem.jpg");
            criarCampanhaForm.pictureBox06.Visible = false;
            criarCampanhaForm.buttonRemoverImagem06.Visible = false;

            ContabilizarImagens(criarCampanhaForm, campanhaId);
        }
        public static void RemoverImagem07(this CriarCampanhaForm criarCampanhaForm, string campanhaId)
        {
            if (File.Exists(CaminhoLocal.Mapear(@"C:\EvnoVex\BooTWhats\imagens\campanhas\" + campanhaId + "\\7.jpg")))
            {
                File.Delete(CaminhoLocal.Mapear(@"C:\EvnoVex\BooTWhats\imagens\campanhas\" + campanhaId + "\\7.jpg"));
            }
            criarCampanhaForm.pictureBox07.SizeMode = PictureBoxSizeMode.Zoom;
            criarCampanhaForm.pictureBox07.ImageLocation = CaminhoLocal.Mapear(@"C:\EvnoVex\BooTWhats\imagens\semimagem.jpg");
            criarCampanhaForm.pictureBox07.Visible = false;
            criarCampanhaForm.buttonRemoverImagem07.Visible = false;

            ContabilizarImagens(criarCampanhaForm, campanhaId);
        }
        /// <summary>
        /// Counts every file in the campaign folder and its subfolders, whatever the extension, so
        /// the total is not limited to the eight slot files. The folder must exist, since
        /// Directory.EnumerateFiles throws DirectoryNotFoundException otherwise. For example, 1
        /// file shows "1 Imagem em anexo", 3 files show "3 Imagens em anexo", and 0 leaves the
        /// label empty.
        /// </summary>
        public static void ContabilizarImagens(this CriarCampanhaForm criarCampanhaForm, string campanhaId)
        {
            // Select(file => file) passes each path through unchanged; Count() walks the whole
            // folder tree on every call.
            var IMAGENSBOOT = Directory.EnumerateFiles(CaminhoLocal.Mapear(@"C:\\EvnoVex\\BooTWhats\\imagens\\campanhas\\" + campanhaId), "*.*", SearchOption.AllDirectories)
                      .Select(file => file);

            var imagensCount = IMAGENSBOOT.Count();

            // ImagemEmAnexo and the label are cleared first and set again only when at least one
            // file is found.
            criarCampanhaForm.ImagemEmAnexo = false;
            criarCampanhaForm.labelQuantidadeDeImagemEmAnexo.Text = "";
            if (imagensCount > 0)
            {
                if (imagensCount == 1)
                {
                    criarCampanhaForm.labelQuantidadeDeImagemEmAnexo.Text = $"{imagensCount} Imagem em anexo";
                    // SomenteTexto is set only to false here, so when the count falls to zero it
                    // keeps its last value; among these helpers only SetarValoresIniciais sets it
                    // to true.
                    criarCampanhaForm.SomenteTexto = false;
                }
                else
                {
                    criarCampanhaForm.labelQuantidadeDeImagemEmAnexo.Text = $"{imagensCount} Imagens em anexo";
                    criarCampanhaForm.SomenteTexto = false;
                }
                criarCampanhaForm.ImagemEmAnexo = true;
            }
        }
    }
}
