/*
 * Janela de espera. Show roda o trabalho em outra thread enquanto uma janela pequena e modal
 * mostra a mensagem que o trabalho atualiza por e.Window.Message; volta quando o trabalho termina,
 * devolvendo e.Result, e uma exceção do trabalho sobe para quem chamou Show. ShowV2 e Close mostram
 * e fecham a mesma janela sem modal, para quem faz o serviço na própria thread.
 */
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

namespace BootWhats.Forms.WaitWindowLoading
{
    public class WaitWindow
    {
        private static JanelaDeEsperaForm _janelaSemModal;

        public static object Show(EventHandler<WaitWindowEventArgs> trabalho, string mensagem, params object[] argumentos)
        {
            using (var janela = new JanelaDeEsperaForm(mensagem))
            {
                var e = new WaitWindowEventArgs(janela, new List<object>(argumentos));
                Exception erro = null;

                var thread = new Thread(() =>
                {
                    try
                    {
                        trabalho(janela, e);
                    }
                    catch (Exception ex)
                    {
                        erro = ex;
                    }
                    finally
                    {
                        janela.Terminar();
                    }
                });
                thread.IsBackground = true;
                thread.SetApartmentState(ApartmentState.STA);

                // O trabalho só começa com a janela criada, para que Terminar a encontre.
                janela.Load += (s, a) => thread.Start();
                janela.ShowDialog();

                // A janela só fecha antes do fim do trabalho se outra parte fechar as janelas da
                // thread (por exemplo ao fechar a janela principal); as mensagens seguem sendo
                // tratadas até o trabalho acabar.
                while (!thread.Join(50))
                    Application.DoEvents();

                if (erro != null)
                    ExceptionDispatchInfo.Capture(erro).Throw();

                return e.Result;
            }
        }

        public static void ShowV2(string mensagem)
        {
            if (_janelaSemModal == null || _janelaSemModal.IsDisposed)
            {
                _janelaSemModal = new JanelaDeEsperaForm(mensagem);
                _janelaSemModal.Show();
            }
            _janelaSemModal.Message = mensagem;
            // Quem chamou segue trabalhando nesta thread: a janela se desenha agora.
            Application.DoEvents();
        }

        public static void Close()
        {
            if (_janelaSemModal == null)
                return;

            _janelaSemModal.Close();
            _janelaSemModal = null;
        }
    }

    public class WaitWindowEventArgs : EventArgs
    {
        public WaitWindowEventArgs(JanelaDeEsperaForm window, List<object> arguments)
        {
            Window = window;
            Arguments = arguments;
        }

        public JanelaDeEsperaForm Window { get; }

        public List<object> Arguments { get; }

        public object Result { get; set; }
    }
}
