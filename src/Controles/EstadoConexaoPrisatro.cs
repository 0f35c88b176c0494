/*
 * Holds two independent state values for the device: its connection state, which starts as
 * Desconectada, and the serial communication state, which starts as Inativa. Each connection-state
 * setter stores the new value and then calls the form's updateLabelState with a code specific to
 * that state, so the form hears about every connection change. The communication-state setters
 * only change the field and notify no one. The getters just read the fields. The form passed to
 * the constructor is required by every connection-state setter.
 */
namespace VelveBex.Controles
{
    /// <summary>
    /// Estado atual da conexão com a PRISATRO (produto) e da comunicação serial (software).
    /// </summary>
    public class EstadoConexaoPrisatro
    {
        public enum EnumEstadoPrisatro
        {
            Desconectada,
            AguardandoSenha,
            ConectadaModoSerial,
            ConectadaModoDrive
        }

        public enum EnumEstadoComunicao
        {
            Inativa,
            Ativa,
            Download,
            Upload
        }

        /// <summary>
        /// This is the form that each connection-state setter notifies. It is assigned once in the
        /// constructor and never replaced.
        /// </summary>
        private ITCform iTCform;
        private EnumEstadoPrisatro estadoPrisatro = EnumEstadoPrisatro.Desconectada;
        /// <summary>
        /// This field is changed only through setEstadoComunicacao or setComunicacaoInativa, and
        /// unlike the connection state, its changes never reach the form.
        /// </summary>
        private EnumEstadoComunicao estadoComunicacao = EnumEstadoComunicao.Inativa;

        public EstadoConexaoPrisatro(ITCform _iTCform)
        {
            iTCform = _iTCform;
        }

        #region Estado da PRISATRO

        public EnumEstadoPrisatro getEstadoPrisatro()
        {
            return estadoPrisatro;
        }

        /// <summary>
        /// Each of these checks compares against a single enum value, so at any time exactly one of
        /// the four returns true.
        /// </summary>
        public bool getDesconectada()
        {
            return estadoPrisatro == EnumEstadoPrisatro.Desconectada;
        }

        public bool getAguardandoSenha()
        {
            return estadoPrisatro == EnumEstadoPrisatro.AguardandoSenha;
        }

        public bool getConectadaModoSerial()
        {
            return estadoPrisatro == EnumEstadoPrisatro.ConectadaModoSerial;
        }

        public bool getConectadaModoDrive()
        {
            return estadoPrisatro == EnumEstadoPrisatro.ConectadaModoDrive;
        }

        /// <summary>
        /// The field is assigned before the form is notified, so if the form reads
        /// getEstadoPrisatro during updateLabelState, it sees the new state.
        /// </summary>
        public void setPrisatroDesconectada()
        {
            estadoPrisatro = EnumEstadoPrisatro.Desconectada;
            iTCform.updateLabelState(3);
        }

        public void setAplicacaoAguardandoSenha()
        {
            estadoPrisatro = EnumEstadoPrisatro.AguardandoSenha;
            iTCform.updateLabelState(2);
        }

        public void setPrisatroModoSerial()
        {
            estadoPrisatro = EnumEstadoPrisatro.ConectadaModoSerial;
            iTCform.updateLabelState(1);
        }

        public void setPrisatroModoDrive()
        {
            estadoPrisatro = EnumEstadoPrisatro.ConectadaModoDrive;
            iTCform.updateLabelState(4);
        }

        #endregion

        #region Estado da comunicação

        public EnumEstadoComunicao getEstadoComunicacao()
        {
            return estadoComunicacao;
        }

        /// <summary>
        /// Any value is accepted, Download and Upload included, and no transition rule is checked.
        /// </summary>
        public void setEstadoComunicacao(EnumEstadoComunicao estado)
        {
            estadoComunicacao = estado;
        }

        public void setComunicacaoInativa()
        {
            estadoComunicacao = EnumEstadoComunicao.Inativa;
        }

        #endregion
    }
}
