/*
 * Prepares the program's fixed folder tree on drive C and runs a one-time key step.
 * SeDiretorioExiste creates any missing working folder: the database folder, five cookie profiles,
 * documents, images and video output. When keys.xml is present, SeKeyExiste runs regkey.bat from
 * the same folder, waits for it to end and deletes both files. The step therefore repeats only if
 * keys.xml appears again.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace BootWhats.Handlers.ArquivosServicos
{
    public static class ArquivosServicos 
    {
        public static void SeDiretorioExiste()
        {
            // Parents are listed before children, though Directory.CreateDirectory also builds any
            // missing parent folders itself, and existing folders are left as they are.
            _SeDiretorioExiste($@"C:\EvnoVex\BooTWhats");
            _SeDiretorioExiste($@"C:\EvnoVex\BooTWhats\DB");

            _SeDiretorioExiste($@"C:\EvnoVex\BooTWhats\Cookies\01");
            _SeDiretorioExiste($@"C:\EvnoVex\BooTWhats\Cookies\02");
            _SeDiretorioExiste($@"C:\EvnoVex\BooTWhats\Cookies\03");
            _SeDiretorioExiste($@"C:\EvnoVex\BooTWhats\Cookies\04");
            _SeDiretorioExiste($@"C:\EvnoVex\BooTWhats\Cookies\05");

            _SeDiretorioExiste($@"C:\EvnoVex\BooTWhats\documentos");

            _SeDiretorioExiste($@"C:\EvnoVex\BooTWhats\imagens");            
            _SeDiretorioExiste($@"C:\EvnoVex\BooTWhats\imagens\campanhas");
            _SeDiretorioExiste($@"C:\EvnoVex\BooTWhats\imagens\localizacao");

            _SeDiretorioExiste($@"C:\EvnoVex\Anexos");
            _SeDiretorioExiste($@"C:\EvnoVex\video\saida");
            _SeDiretorioExiste($@"C:\EvnoVex\BooTWhats\video\saida");
        }

        public static void SeKeyExiste()
        {
            if (File.Exists(Uteis.CaminhoLocal.Mapear(@"C:\EvnoVex\BooTWhats\keys.xml")))
            {
                Process process = null;
                try
                {
                    process = new Process();
                    process.StartInfo.WorkingDirectory = Uteis.CaminhoLocal.Mapear(@"C:\EvnoVex\BooTWhats\");

                    process.StartInfo.FileName = "regkey.bat";
                    process.StartInfo.CreateNoWindow = false;
                    process.Start();
                    // Waiting first keeps both files in place while the batch runs; any failure,
                    // including a missing regkey.bat, is only written to the console, and the
                    // files then stay.
                    process.WaitForExit();
                    File.Delete(Uteis.CaminhoLocal.Mapear(@"C:\EvnoVex\BooTWhats\keys.xml"));
                    File.Delete(Uteis.CaminhoLocal.Mapear(@"C:\EvnoVex\BooTWhats\regkey.bat"));
                }
                catch (Exception err)
                {
                    Console.WriteLine(err.Message);
                }
            }
        }

        private static void _SeDiretorioExiste(string path)
        {
            path = Uteis.CaminhoLocal.Mapear(path);
            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);
        }
    }
}
