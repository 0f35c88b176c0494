/*
 * Tests the band analyzer's "Ler dados" button, each time against a simulated PRISATRO started
 * with the given options. LerDados clicks the button and waits until the description text has
 * moved past its "Clique" and "Lendo" states and the button is enabled again. It then returns that
 * text, which the test checks along with the result labels.
 */
using System.Windows.Forms;
using Xunit;

namespace VelveBex.Tests
{
    /// <summary>
    /// Analisador de bandas, botão "Ler dados".
    /// </summary>
    public class AnalisadorTests
    {
        private static string LerDados(Janela j)
        {
            Button botao = j.Controle<Button>(j.Form.configAnalisadorBanda, "buttonLerDados");
            j.Clicar(botao);
            // Waiting on the text first and then on Enabled makes the returned description, and
            // the labels read afterwards, follow the re-enabled button.
            Janela.Esperar(() => !j.Descricao().StartsWith("Clique") && !j.Descricao().StartsWith("Lendo"), "resultado da leitura");
            Janela.Esperar(() => j.Na(() => botao.Enabled), "botão habilitado");
            return j.Descricao();
        }

        private static string Rotulo(Janela j, string nome)
        {
            return j.Texto(j.Controle<Label>(j.Form.configAnalisadorBanda, nome));
        }

        [Fact]
        public void LerDadosMostraOperadoraPotenciaEFrequencia()
        {
            using (new PrisatroSimulada("--operator", "CLARO", "--band", "3", "--csq", "25"))
            using (Janela j = new Janela())
            {
                j.EsperarConectada();
                // With band 3 and csq 25, the test expects "1800 Mhz" and "-63" in the labels.
                Assert.Equal("Dados lidos com sucesso!\nModelo do Repetidor Callazo: RC 1810", LerDados(j));
                Assert.Equal("CLARO", Rotulo(j, "labelOperadora"));
                Assert.Equal("1800 Mhz", Rotulo(j, "labelBandaFreq"));
                Assert.Equal("-63", Rotulo(j, "labelPotencia"));
            }
        }

        [Theory]
        [InlineData("--module 10.00.146", "Versão de módulo GSM incompatível")]
        [InlineData("--creg 2", "PRISATRO 4100 não registrada na rede GSM.")]
        public void LerDadosRecusaModuloAntigoERedeNaoRegistrada(string opcoes, string mensagem)
        {
            using (new PrisatroSimulada(opcoes))
            using (Janela j = new Janela())
            {
                j.EsperarConectada();
                Assert.StartsWith(mensagem, LerDados(j));
                // A refused read must leave the operator label empty.
                Assert.Equal("", Rotulo(j, "labelOperadora"));
            }
        }

        [Fact]
        public void LerDadosSemPrisatroPedeConexao()
        {
            using (new PrisatroSimulada(null))
            using (Janela j = new Janela())
            {
                // No simulated device is running, so the click must yield the "Conecte a PRISATRO
                // 4100" dialog and no data.
                j.Clicar(j.Controle<Button>(j.Form.configAnalisadorBanda, "buttonLerDados"));
                j.Dialogo<VelveBex.Forms.TempMessage.MsgInfo>("Conecte a PRISATRO 4100");
                Assert.Equal("", Rotulo(j, "labelOperadora"));
            }
        }
    }
}
