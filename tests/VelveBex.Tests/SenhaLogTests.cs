/*
 * Drives the general-password screen and the system log viewer through their real controls,
 * reaching private fields by reflection. TrocarSenha opens the screen from the PRISATRO settings
 * menu, fills the three boxes on the interface thread, posts the Alterar click and waits for the
 * result label to settle. This lets one test call it several times. The tests expect a freshly
 * started simulator to accept 222222 as the current password.
 */
using System.IO;
using System.Windows.Forms;
using VelveBex.Forms;
using Xunit;

namespace VelveBex.Tests
{
    /// <summary>
    /// Troca da senha geral e log do sistema.
    /// </summary>
    public class SenhaLogTests
    {
        /// <summary>Preenche os três campos da tela "Senha Geral", clica em "Alterar senha" e devolve o resultado.</summary>
        private static string TrocarSenha(Janela j, string atual, string nova, string repetir)
        {
            // Menu and Clicar both post to the interface thread, so the menu click runs before the
            // button click.
            j.Menu("configuracoesPRISATROToolStripMenuItem");
            j.Clicar("buttonSenhaGeral");
            ConfigSenha tela = Janela.Campo<ConfigSenha>(j.Form, "configSenha");
            Label resultado = j.Controle<Label>(tela, "labelResultado");
            j.Na(() =>
            {
                // Clearing the label first keeps the wait below from returning the message of an
                // earlier call.
                resultado.Text = "";
                j.Controle<TextBox>(tela, "textBoxSenhaAtual").Text = atual;
                j.Controle<TextBox>(tela, "textBoxNovaSenha").Text = nova;
                j.Controle<TextBox>(tela, "textBoxRepetirSenha").Text = repetir;
            });
            j.Clicar(j.Controle<Button>(tela, "buttonAlterar"));
            // "Aguarde..." is the interim text while the change is under way, so only some other
            // non-empty text counts as the result.
            Janela.Esperar(() => j.Texto(resultado) != "" && j.Texto(resultado) != "Aguarde...", "resultado da troca de senha");
            return j.Texto(resultado);
        }

        [Fact]
        public void TrocaDeSenhaValeParaAProximaConexao()
        {
            using (new PrisatroSimulada())
            {
                using (Janela j = new Janela())
                {
                    j.EsperarConectada();
                    Assert.Equal("Senha alterada com sucesso!", TrocarSenha(j, "222222", "135790", "135790"));
                    Assert.Equal("135790", j.Form.getSenha());
                }
                // A second window against the same running simulator must now stop at the password
                // prompt, so the test expects the change to outlive the first window.
                using (Janela j = new Janela())
                {
                    j.EsperarEstado("Necessita senha para acesso");
                }
            }
        }

        [Fact]
        public void TrocaDeSenhaRecusadaNaoMudaNada()
        {
            using (new PrisatroSimulada())
            using (Janela j = new Janela())
            {
                j.EsperarConectada();
                // Length is checked before the current password: 1357 gets the six-digit message
                // even though 222222 is correct.
                Assert.Equal("Preencha os campos com seis dígitos.", TrocarSenha(j, "222222", "1357", "1357"));
                Assert.Equal("Senha atual incorreta. A senha não foi alterada.", TrocarSenha(j, "111111", "135790", "135790"));
                // Neither refusal may change the password the window holds.
                Assert.Equal("222222", j.Form.getSenha());
            }
        }

        [Fact]
        public void LogMostraLinhasParaQuandoParadoESalvaOQueMostrou()
        {
            // A GUID in "N" form gives a 32-hex-digit name, so each run saves to its own file.
            string arquivo = Path.Combine(Path.GetTempPath(), System.Guid.NewGuid().ToString("N") + ".txt");
            using (new PrisatroSimulada())
            using (Janela j = new Janela())
            {
                j.EsperarConectada();
                j.Menu("logDoSistemaToolStripMenuItem");
                ConfigViewLog log = Janela.Campo<ConfigViewLog>(j.Form, "configViewLog");
                TextBox linhas = j.Controle<TextBox>(log, "textBoxLog");
                j.Clicar(j.Controle<Button>(log, "buttonIniciar"));
                // More than three lines shows the log is arriving from the device.
                Janela.Esperar(() => j.Na(() => linhas.Lines.Length) > 3, "linhas do log");
                Assert.True(log.running());

                j.Clicar(j.Controle<Button>(log, "buttonParar"));
                Janela.Esperar(() => !log.running(), "log parado");
                // One second lets updates already queued reach the box. Five more seconds with no
                // change show that the reader has stopped.
                System.Threading.Thread.Sleep(1000);
                string mostrado = j.Texto(linhas);
                System.Threading.Thread.Sleep(5000);
                Assert.Equal(mostrado, j.Texto(linhas));

                j.Menu("salvarLogToolStripMenuItem");
                // DialogoArquivo types the path into the Mono dialog's editable combo box and
                // presses Save.
                j.DialogoArquivo(arquivo, "Save");
                Janela.Esperar(() => File.Exists(arquivo), "log salvo");
                // The saved file must hold exactly the text that was on screen after the log
                // stopped.
                Assert.Equal(mostrado, File.ReadAllText(arquivo));
            }
        }
    }
}
