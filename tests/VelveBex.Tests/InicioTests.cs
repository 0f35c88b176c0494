/*
 * Exercises the main window's start-up and connection cycle against the simulated PRISATRO. Each
 * test first builds a PrisatroSimulada, so its by-id and media folder variables are set before the
 * window exists. It then builds a Janela, which shows ITCform on the shared interface thread.
 * Waits poll the window until the expected text appears or 60 seconds pass. The nested using
 * blocks close the window before the simulator is stopped.
 */
using VelveBex.Forms.TempMessage;
using Xunit;

namespace VelveBex.Tests
{
    /// <summary>
    /// Início, senha, conexão e desconexão da PRISATRO, fechamento.
    /// </summary>
    public class InicioTests
    {
        [Fact]
        public void SemPrisatroAbreDesconectadaNoAnalisador()
        {
            // A null option list starts no simulator process and leaves the by-id folder empty, so
            // the window has no device to find.
            using (new PrisatroSimulada(null))
            using (Janela j = new Janela())
            {
                Assert.Equal("Desconectado", j.Estado());
                Assert.True(j.Na(() => j.Form.configAnalisadorBanda.Visible));
                Assert.Equal("Analisador de Frequências PRISATRO 4100", j.Texto(j.Form));
            }
        }

        [Fact]
        public void ConectaVerificaSenhaELeVersao()
        {
            // These options go on the stub's command line. EsperarConectada also waits for
            // versaoProduto to leave "0.0.0", so the assert below sees the value read from the
            // device.
            using (new PrisatroSimulada("--version", "2.3.4"))
            using (Janela j = new Janela())
            {
                j.EsperarConectada();
                Assert.Equal("2.3.4", j.Form.versaoProduto);
            }
        }

        [Fact]
        public void SenhaErradaPedeSenhaAteAcertar()
        {
            using (new PrisatroSimulada("--password", "123456"))
            using (Janela j = new Janela())
            {
                j.EsperarEstado("Necessita senha para acesso");
                // Clicar posts the click with BeginInvoke, so the modal password box it opens does
                // not block the test thread.
                j.Clicar(j.Controle<System.Windows.Forms.Button>(j.Form.configAnalisadorBanda, "buttonLerDados"));
                InputBoxSenha pedido = j.Dialogo<InputBoxSenha>("Senha incorreta");
                j.Texto(pedido.Controls["textBoxSenha"], "654321");
                j.Responder(pedido, "buttonOk");
                // Responder has already waited for the first box to hide, so the wrong 654321 must
                // bring the prompt back.
                pedido = j.Dialogo<InputBoxSenha>("Senha incorreta");
                j.Texto(pedido.Controls["textBoxSenha"], "123456");
                j.Responder(pedido, "buttonOk");
                j.EsperarEstado("Conectado");
                Assert.Equal("123456", j.Form.getSenha());
            }
        }

        [Fact]
        public void DesconectarEReconectarAcompanhaOEstado()
        {
            using (PrisatroSimulada prisatro = new PrisatroSimulada())
            using (Janela j = new Janela())
            {
                j.EsperarEstado("Conectado");
                // Parar resumes the process and sends TERM; Iniciar then restarts it with no
                // options in the same folders.
                prisatro.Parar();
                j.EsperarEstado("Desconectado");
                prisatro.Iniciar();
                j.EsperarEstado("Conectado");
            }
        }

        [Fact]
        public void PortaQueNaoAbriuNaoImpedeAConexaoSeguinte()
        {
            using (PrisatroSimulada prisatro = new PrisatroSimulada(null))
            using (Janela j = new Janela())
            {
                // Uma porta da PRISATRO aparece, mas não abre como serial (um arquivo comum), e some.
                string porta = System.IO.Path.Combine(prisatro.PastaById, "usb-NXP_LPC_USB_VCom_Port-if01");
                System.IO.File.WriteAllText(porta, "");
                // The attempt counts once the private porta field of the form's conexao object
                // equals the fake port's path.
                Janela.Esperar(() => j.Na(() => Janela.Campo<string>(j.Form.conexao, "porta")) == porta, "tentativa de abrir a porta");
                System.IO.File.Delete(porta);
                // The real simulator appears only after the file is gone; the test expects the
                // failed open not to block this connection.
                prisatro.Iniciar();
                j.EsperarConectada();
            }
        }

        [Fact]
        public void FecharPedeConfirmacao()
        {
            using (new PrisatroSimulada(null))
            using (Janela j = new Janela())
            {
                // Close is posted so the test thread stays free to answer the confirmation.
                // Cancelar must keep the window open, and Dispose later confirms with OK.
                j.Form.BeginInvoke(new System.Action(j.Form.Close));
                j.Responder(j.Dialogo<MsgQuestion>("Você tem certeza que deseja sair da aplicação?"), "buttonCancelar");
                Assert.True(j.Na(() => j.Form.Visible));
            }
        }
    }
}
