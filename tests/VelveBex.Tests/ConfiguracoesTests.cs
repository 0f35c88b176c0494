/*
 * Tests the settings menu against a simulated PRISATRO: loading fills the screens, and edits that
 * are sent survive into a new window. A factory reset clears them, the status screen shows the
 * version, and a transfer with no answer ends in "Falha de comunicação.". Carregar runs the load,
 * then waits for its success dialog and for the open form count to fall back to 1.
 */
using System.Windows.Forms;
using VelveBex.Forms;
using VelveBex.Forms.TempMessage;
using Xunit;

namespace VelveBex.Tests
{
    /// <summary>
    /// Menu e telas de configuração: ler, editar, enviar, reset de fábrica, status.
    /// </summary>
    public class ConfiguracoesTests
    {
        /// <summary>"Carregar configurações" até "Dados lidos com sucesso!".</summary>
        private static void Carregar(Janela j)
        {
            j.Menu("carregarConfiguraçõesToolStripMenuItem");
            j.Confirmar();
            j.Dialogo<MsgInfo>("Dados lidos com sucesso!");
            // Waiting for one open form makes the next step start after the success dialog is
            // gone.
            Janela.Esperar(() => j.Na(() => Application.OpenForms.Count) == 1, "fim da leitura");
        }

        private static T Tela<T>(Janela j, string nome) where T : UserControl
        {
            return Janela.Campo<T>(j.Form, nome);
        }

        /// <summary>Abre a tela pelo seu botão da coluna "Configurações da PRISATRO".</summary>
        private static void Abrir(Janela j, string botao)
        {
            j.Menu("configuracoesPRISATROToolStripMenuItem");
            j.Clicar(botao);
        }

        [Fact]
        public void CarregarMostraNasTelasOQueAPrisatroGuarda()
        {
            using (new PrisatroSimulada())
            using (Janela j = new Janela())
            {
                j.EsperarConectada();
                Carregar(j);
                Assert.True(j.Na(() => j.Controle<Control>(j.Form, "panelMenuConfiguracoes").Visible));
                Abrir(j, "buttonAjustesAudio");
                ConfigAjusteAudio audio = Tela<ConfigAjusteAudio>(j, "configAjusteAudio");
                Janela.Esperar(() => j.Na(() => audio.Visible), "tela de áudio");
                // The values 5, 3 and 600 are what the simulated device, started with no options,
                // reports.
                Assert.Equal("5", j.Texto(j.Controle<TextBox>(audio, "textBoxTx")));
                // The callback and impedance screens are read without being opened, so loading
                // must fill every screen and not just the visible one.
                Assert.Equal("3", j.Texto(j.Controle<TextBox>(Tela<ConfigCallBack>(j, "configCallBack"), "textBoxTentativas")));
                Assert.Equal("600", j.Texto(j.Controle<TextBox>(Tela<ConfigImpedanciaLinha>(j, "configImpedanciaLinha"), "textBoxImpedanciaLinha")));
            }
        }

        [Fact]
        public void EnviarGuardaNaPrisatroEResetDeFabricaDesfaz()
        {
            // One simulated device outlives both windows, so the second window reads back what the
            // first one sent.
            using (new PrisatroSimulada())
            {
                using (Janela j = new Janela())
                {
                    j.EsperarConectada();
                    Carregar(j);
                    j.Na(() =>
                    {
                        j.Controle<CheckBox>(Tela<ConfigBloqueioChamadas>(j, "configBloqueioChamadas"), "checkBoxOriginadasDDI").Checked = true;
                        ConfigHotline hotline = Tela<ConfigHotline>(j, "configHotline");
                        j.Controle<CheckBox>(hotline, "checkBoxHotline").Checked = true;
                        j.Controle<TextBox>(hotline, "textBoxNumero").Text = "1133334444";
                        // Row 99 is the last of the 100 callback slots and row 0 the first
                        // blacklist slot, which covers both ends of the lists.
                        j.Controle<DataGridView>(Tela<ConfigCallBack>(j, "configCallBack"), "dataGridViewCallBack").Rows[99].Cells[1].Value = "11999990000";
                        j.Controle<DataGridView>(Tela<ConfigWhiteBlacklist>(j, "configWhiteBlacklist"), "dataGridViewBlacklistRec").Rows[0].Cells[1].Value = "1144445555";
                    });
                    j.Menu("enviarConfiguraçõesToolStripMenuItem");
                    j.Confirmar();
                    j.Dialogo<MsgInfo>("Dados enviados com sucesso!");
                }
                using (Janela j = new Janela())
                {
                    j.EsperarConectada();
                    Carregar(j);
                    // These are checked through baseDadosPrincipal after a fresh load, so the
                    // values must have come from the device.
                    Assert.True(j.Form.baseDadosPrincipal.bloqueioChamadas_OriginadasDDI_estado);
                    Assert.True(j.Form.baseDadosPrincipal.hotline_estado);
                    Assert.Equal("1133334444", j.Texto(j.Controle<TextBox>(Tela<ConfigHotline>(j, "configHotline"), "textBoxNumero")));
                    Assert.Equal("11999990000", j.Form.baseDadosPrincipal.callBack_listaNumeros[99]);
                    Assert.Equal("1144445555", j.Form.baseDadosPrincipal.blacklistRec_listaNumeros[0]);

                    // After the reset, a new load must show empty strings in the same slots and
                    // the hotline off.
                    j.Menu("resetDeFabricaToolStripMenuItem");
                    j.Confirmar();
                    Carregar(j);
                    Assert.False(j.Form.baseDadosPrincipal.hotline_estado);
                    Assert.Equal("", j.Form.baseDadosPrincipal.callBack_listaNumeros[99]);
                    Assert.Equal("", j.Form.baseDadosPrincipal.blacklistRec_listaNumeros[0]);
                }
            }
        }

        [Fact]
        public void StatusMostraAVersaoDoProduto()
        {
            // The version passed to the simulated device must appear unchanged in textBoxVersao,
            // without loading settings first.
            using (new PrisatroSimulada("--version", "3.1.4"))
            using (Janela j = new Janela())
            {
                j.EsperarConectada();
                Abrir(j, "buttonStatusSistema");
                ConfigStatus status = Tela<ConfigStatus>(j, "configStatus");
                Janela.Esperar(() => j.Na(() => status.Visible), "tela de status");
                Assert.Equal("3.1.4", j.Texto(j.Controle<TextBox>(status, "textBoxVersao")));
            }
        }

        [Theory]
        [InlineData("carregarConfiguraçõesToolStripMenuItem", "Lendo configurações", false)]
        [InlineData("enviarConfiguraçõesToolStripMenuItem", "Enviando configurações", false)]
        [InlineData("carregarConfiguraçõesToolStripMenuItem", "Lendo configurações", true)]
        public void TransferenciaSemRespostaTerminaEmFalha(string item, string titulo, bool erroFatalIO)
        {
            using (PrisatroSimulada prisatro = new PrisatroSimulada())
            using (Janela j = new Janela())
            {
                j.EsperarConectada();
                // The device is told to STOP before the transfer, so the program gets no reply.
                prisatro.Sinal("STOP");
                j.Menu(item);
                j.Confirmar();
                // The third case calls erroFatalIOException directly once "Aguarde" shows, and it
                // must reach the same failure dialog as the cases that only wait.
                if (erroFatalIO)
                {
                    j.Dialogo<MsgInfo>("Aguarde");
                    Janela.Campo<Conexao>(j.Form, "conexao").erroFatalIOException();
                }
                MsgInfo falha = j.Dialogo<MsgInfo>("Falha de comunicação.");
                // The failure text must name the operation, either "Lendo configurações" or
                // "Enviando configurações".
                Assert.Contains(titulo, Janela.TextoDe(falha));
            }
        }
    }
}
