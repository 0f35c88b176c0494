/*
 * Tests firmware updates and the rules a firmware file must pass. Binario builds a test image with
 * eight 32-bit words at the start, whose wrapped sum is 0 (or 1 when somaNula is false), and an
 * ASCII version tag at byte 1024. Arquivo writes that image to a unique temp file. The tests open
 * it through the firmware screen, then check the status label, the update button and the version
 * the form reads afterwards.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using VelveBex.Forms.TempMessage;
using Xunit;

namespace VelveBex.Tests
{
    /// <summary>
    /// Atualização de firmware pelo modo drive da PRISATRO e as regras do arquivo de firmware.
    /// </summary>
    public class FirmwareTests
    {
        /// <summary>Um firmware de 2048 bytes com a versão indicada e a soma do vetor nula (ou não).</summary>
        private static byte[] Binario(string versao, bool somaNula = true, int tamanho = 2048)
        {
            // A new array is all zeros, so only the vector and the tag below are set.
            byte[] dados = new byte[tamanho];
            uint[] vetor = { 0x10008000, 0x000000C1, 0x11, 0x13, 0x15, 0x17, 0x19, 0 };
            uint soma = 0;
            for (int i = 0; i < 7; i++) { soma += vetor[i]; }
            // uint arithmetic wraps, so this last word cancels the first seven: they add to
            // 0x1000812A, this word becomes 0xEFFF7ED6, and all eight sum to 0; adding 1 leaves a
            // sum of 1.
            vetor[7] = 0 - soma + (somaNula ? 0u : 1u);
            // Word i goes to bytes 4i to 4i+3, in BitConverter's machine byte order.
            for (int i = 0; i < 8; i++) { BitConverter.GetBytes(vetor[i]).CopyTo(dados, i * 4); }
            // The tag sits at offset 1024, inside the default 2048 bytes.
            Encoding.ASCII.GetBytes("SW_PRISATRO_LITE<" + versao + ">").CopyTo(dados, 1024);
            return dados;
        }

        private static string Arquivo(string versao, bool somaNula = true)
        {
            string arquivo = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".bin");
            File.WriteAllBytes(arquivo, Binario(versao, somaNula));
            return arquivo;
        }

        private static ConfigAtualizacaoFirmware Tela(Janela j)
        {
            return Janela.Campo<ConfigAtualizacaoFirmware>(j.Form, "configAtualizacaoFirmware");
        }

        private static string Status(Janela j)
        {
            return j.Texto(j.Controle<Label>(Tela(j), "labelStatusAtaulizacao"));
        }

        /// <summary>"Atualizar firmware" no menu e "Abrir arquivo" com o arquivo dado.</summary>
        private static void AbrirArquivo(Janela j, string arquivo)
        {
            j.Menu("atualizarFirmwareToolStripMenuItem");
            j.Clicar(j.Controle<Button>(Tela(j), "buttonAbrirArquivo"));
            j.DialogoArquivo(arquivo, "Open");
        }

        [Fact]
        public void AtualizacaoGravaOFirmwareEAPrisatroVoltaComANovaVersao()
        {
            using (PrisatroSimulada prisatro = new PrisatroSimulada("--version", "1.0.0"))
            using (Janela j = new Janela())
            {
                j.EsperarConectada();
                AbrirArquivo(j, Arquivo("1.2.0"));
                Janela.Esperar(() => Status(j) == "Firmware ok, aguardando atualização.", "firmware aceito");
                Assert.Equal("1.2.0", j.Texto(j.Controle<TextBox>(Tela(j), "textBoxVersaoArquivo")));

                j.Clicar(j.Controle<Button>(Tela(j), "buttonFirmwareUpdate"));
                j.Responder(j.Dialogo<MsgInfo>("Firmware gravado com sucesso!"), "buttonOk");
                Assert.Equal("Firmware gravado com sucesso!", Status(j));
                // Waits for Prontos to reach 2, then for the form to hold version 1.2.0 as read
                // back from the device.
                Janela.Esperar(() => prisatro.Prontos == 2, "PRISATRO de volta na serial");
                Janela.Esperar(() => j.Form.versaoProduto == "1.2.0", "nova versão lida");
                Assert.Equal("Conectado", j.Estado());
            }
        }

        [Fact]
        public void GravacaoQueFalhaNaUnidadeCancelaEPermiteTentarDeNovo()
        {
            // A unidade da simulada fica noutra pasta; a que o programa vê tem uma pasta onde iria o firmware.bin.
            using (PrisatroSimulada prisatro = new PrisatroSimulada("--media-dir", Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))))
            using (Janela j = new Janela())
            {
                j.EsperarConectada();
                AbrirArquivo(j, Arquivo("1.2.0"));
                Janela.Esperar(() => Status(j) == "Firmware ok, aguardando atualização.", "firmware aceito");

                Button atualizar = j.Controle<Button>(Tela(j), "buttonFirmwareUpdate");
                j.Clicar(atualizar);
                // The drive is put in place only after the update has started, so the program
                // finds it mid-operation.
                Janela.Esperar(() => Status(j).StartsWith("Atualização iniciada."), "atualização iniciada");
                string unidade = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(Path.Combine(unidade, "\\firmware.bin"));
                // Moving the prepared folder in one step makes the entry appear whole in
                // prisatro.PastaMidias.
                Directory.Move(unidade, Path.Combine(prisatro.PastaMidias, "NXP LPC1768"));
                j.Responder(j.Dialogo<MsgInfo>("Foi identificado um problema"), "buttonOk");
                Assert.Equal("Problema na atualização. Tente novamente...", Status(j));
                // After the failure, the update button is enabled again, so the user can retry.
                Assert.True(j.Na(() => atualizar.Enabled));
            }
        }

        [Fact]
        public void AbrirArquivoRecusaSomaInvalidaAvisaVersaoInferiorESemPrisatroNaoAtualiza()
        {
            using (PrisatroSimulada prisatro = new PrisatroSimulada("--version", "2.0.0"))
            using (Janela j = new Janela())
            {
                j.EsperarConectada();
                Button atualizar = j.Controle<Button>(Tela(j), "buttonFirmwareUpdate");
                // With somaNula false the sum is 1, so the file is refused and the update button
                // stays disabled.
                AbrirArquivo(j, Arquivo("2.1.0", somaNula: false));
                Janela.Esperar(() => Status(j) == "Firmware inválido.", "firmware recusado");
                Assert.False(j.Na(() => atualizar.Enabled));

                // Version 1.9.9 is below the device's 2.0.0: a warning appears, yet the file is
                // still accepted.
                AbrirArquivo(j, Arquivo("1.9.9"));
                j.Responder(j.Dialogo<MsgInfo>("A versão deste arquivo é inferior à presente no produto."), "buttonOk");
                Janela.Esperar(() => j.Na(() => atualizar.Enabled), "firmware aceito");

                // Once the device stops and the state reads Desconectado, clicking update is
                // refused with a status message instead.
                prisatro.Parar();
                j.EsperarEstado("Desconectado");
                j.Clicar(atualizar);
                Janela.Esperar(() => Status(j) == "Prisatro não conectada. Não é possível iniciar a operação.", "atualização recusada");
            }
        }

        [Fact]
        public void RegrasDoFirmwareSomaDoVetorETamanho()
        {
            Firmware firmware = new Firmware();
            // 2048 bytes is two times 1024 and the sum is 0, so both checks pass.
            firmware.SetFirmware(Binario("1.0.0"));
            Assert.True(firmware.IsFirmwareVectorSumGood());
            Assert.True(firmware.IsFirmwareMod1024());
            // 2000 bytes is 1024 plus 976, not a multiple of 1024, and the sum is 1, so both
            // checks fail.
            firmware.SetFirmware(Binario("1.0.0", somaNula: false, tamanho: 2000));
            Assert.False(firmware.IsFirmwareVectorSumGood());
            Assert.False(firmware.IsFirmwareMod1024());
        }
    }
}
