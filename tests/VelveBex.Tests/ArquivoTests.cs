/*
 * Tests that saving settings writes a signed ".prisatro" file and that opening it restores the
 * screens. Salvar and Abrir drive the menu and the file dialog, and Abrir also answers a
 * confirmation before the dialog. The second test checks that a file with one altered digit, a
 * non-XML file and a cancelled dialog each leave the loaded values unchanged.
 */
using System.IO;
using System.Windows.Forms;
using VelveBex.Forms;
using VelveBex.Forms.TempMessage;
using Xunit;

namespace VelveBex.Tests
{
    /// <summary>
    /// Arquivos de configuração ".prisatro": salvar assinado, abrir, recusar arquivo modificado.
    /// </summary>
    public class ArquivoTests
    {
        private static TextBox NumeroHotline(Janela j)
        {
            return j.Controle<TextBox>(Janela.Campo<ConfigHotline>(j.Form, "configHotline"), "textBoxNumero");
        }

        private static CheckBox BloqueioDDD(Janela j)
        {
            return j.Controle<CheckBox>(Janela.Campo<ConfigBloqueioChamadas>(j.Form, "configBloqueioChamadas"), "checkBoxOriginadasDDD");
        }

        private static void Salvar(Janela j, string arquivo)
        {
            j.Menu("salvarConfiguracoesToolStripMenuItem");
            j.DialogoArquivo(arquivo, "Save");
            Janela.Esperar(() => File.Exists(arquivo), "arquivo salvo");
        }

        private static void Abrir(Janela j, string arquivo, string botao = "Open")
        {
            j.Menu("abrirConfiguracoesToolStripMenuItem");
            j.Confirmar();
            j.DialogoArquivo(arquivo, botao);
        }

        [Fact]
        public void SalvarEAbrirTrazDeVoltaOsValores()
        {
            // A GUID-based name gives each run its own temp file.
            string arquivo = Path.Combine(Path.GetTempPath(), System.Guid.NewGuid().ToString("N") + ".prisatro");
            using (new PrisatroSimulada(null))
            using (Janela j = new Janela())
            {
                j.Na(() => { NumeroHotline(j).Text = "1133334444"; BloqueioDDD(j).Checked = true; });
                Salvar(j, arquivo);
                Assert.Contains("<Signature", File.ReadAllText(arquivo));
                // The screens are changed after saving, so only a successful open can bring back
                // 1133334444 and the checked box.
                j.Na(() => { NumeroHotline(j).Text = "1199998888"; BloqueioDDD(j).Checked = false; });

                Abrir(j, arquivo);
                Janela.Esperar(() => j.Texto(NumeroHotline(j)) == "1133334444", "valores do arquivo");
                Assert.True(j.Na(() => BloqueioDDD(j).Checked));
            }
        }

        [Fact]
        public void ArquivoModificadoOuNaoXmlERecusadoECancelarMantemOsValores()
        {
            string pasta = Path.Combine(Path.GetTempPath(), System.Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(pasta);
            string original = Path.Combine(pasta, "original.prisatro"), modificado = Path.Combine(pasta, "modificado.prisatro");
            string estranho = Path.Combine(pasta, "estranho.prisatro"), depois = Path.Combine(pasta, "depois.prisatro");
            using (new PrisatroSimulada(null))
            using (Janela j = new Janela())
            {
                j.Na(() => NumeroHotline(j).Text = "1133334444");
                Salvar(j, original);
                // Only one digit changes, so the file stays well-formed but must fail the
                // signature check.
                File.WriteAllText(modificado, File.ReadAllText(original).Replace("1133334444", "1133334445"));
                File.WriteAllText(estranho, "isto não é uma configuração");

                Abrir(j, modificado);
                j.Responder(j.Dialogo<MsgInfo>("Este arquivo foi modificado inapropriadamente"), "buttonOk");
                Abrir(j, estranho);
                j.Responder(j.Dialogo<MsgInfo>("Arquivo não reconhecido."), "buttonOk");
                // Cancelling the dialog with an empty name must load nothing.
                Abrir(j, "", "Cancel");
                // Reads baseDadosPrincipal directly, so the check covers the stored setting and
                // not only the text box.
                Assert.Equal("1133334444", j.Form.baseDadosPrincipal.hotline_NumeroHotline);

                // Saving again shows that the rejected opens did not alter what gets written.
                Salvar(j, depois);
                Assert.Contains("1133334444", File.ReadAllText(depois));
            }
        }
    }
}
