/*
 * Keeps a single current mode for serial handling, chosen from a fixed list of named modes,
 * through a plain setter and getter with no checks or side effects.
 */
namespace VelveBex
{
    /// <summary>
    /// Modo de operação atual da comunicação serial (define o tratamento da resposta da PRISATRO).
    /// </summary>
    public class ModoOperacaoSerial
    {
        public enum EnumModoOperacao
        {
            inativo,
            debug,
            VerificarSenha,
            SubstituirSenha,
            VersaoProduto,
            VerificarVersaoModuloGSM,
            EstadoConexaoGSM,
            AnalizadorBanda,
            Potencia,
            AtualizarFirmware,
            visulizarLog,
            WhitelistBlacklist,
            Blacklist,
            ImpedanciaLinha,
            TempoDeDiscagem,
            DiscagemRapida
        }

        /// <summary>
        /// Until setModoOperacao is first called, this holds inativo, the enum's first and default
        /// value.
        /// </summary>
        private EnumModoOperacao modoOperacao;

        public void setModoOperacao(EnumModoOperacao modo)
        {
            modoOperacao = modo;
        }

        public EnumModoOperacao getModoOperacao()
        {
            return modoOperacao;
        }
    }
}
