/*
 * Holds one full set of device settings as public fields that callers read and write directly: int
 * audio adjustments, bool on/off states, string values and fixed-size number lists. Every string
 * field and every list slot starts as "", so a fresh instance holds no null strings. Other code in
 * the document reaches it as baseDadosPrincipal and checks entries such as hotline_NumeroHotline
 * and callBack_listaNumeros[99].
 */
using System;

namespace VelveBex
{
    /// <summary>
    /// Banco de dados cache interno: configurações lidas da PRISATRO ou a serem enviadas (salvo em XML).
    /// </summary>
    public class BaseDados
    {
        /// <summary>
        /// Ints with no initializer start at 0, unlike the string fields below, which start as "".
        /// </summary>
        public int ajusteAudio_tx;
        public int ajusteAudio_rx;

        public bool bloqueioChamadas_OriginadasLocais_estado;
        public bool bloqueioChamadas_OriginadasDDD_estado;
        public bool bloqueioChamadas_OriginadasDDI_estado;
        public bool bloqueioChamadas_Recebidas_estado;
        public bool bloqueioChamadas_OriginadasEmRoaming_estado;
        public bool bloqueioChamadas_RecebidasEmRoaming_estado;

        public bool callBack_estado;
        public String callBack_numeroTentativas = "";
        public String callBack_tempoExecucao = "";
        public String callBack_tempoAtendimento = "";
        public String callBack_tempoDesligamento = "";
        /// <summary>
        /// There are 100 slots, indices 0 to 99, fixed at construction, so index 99 is the last
        /// valid entry.
        /// </summary>
        public String[] callBack_listaNumeros = listaVazia(100);

        public String tempoDiscagem_tempo = "";

        public bool fidOperadora_estado;
        public String fidOperadora_Prestadora_numero = "";

        public bool desvioChamadas_SeOcupado_estado;
        public String desvioChamadas_SeOcupado_numero = "";
        public bool desvioChamadas_Sempre_estado;
        public String desvioChamadas_Sempre_numero = "";
        public bool desvioChamadas_SeNaoAtende_estado;
        public String desvioChamadas_SeNaoAtende_numero = "";
        public String desvioChamadas_SeNaoAtende_tempo = "";
        public bool desvioChamadas_SeDesligado_estado;
        public String desvioChamadas_SeDesligado_numero = "";

        public bool chamadaEspera_estado;
        public bool callerID_tipo;
        public bool catAssinante_estado;

        public bool duracaoChamadas_Originadas_estado;
        public String duracaoChamadas_Originadas_tempo = "";
        public bool duracaoChamadas_Recebidas_estado;
        public String duracaoChamadas_Recebidas_tempo = "";

        public bool hotline_estado;
        public String hotline_NumeroHotline = "";
        public String hotline_TempoRetardo = "";
        public String hotline_NumeroTentativas = "";

        public bool discagemRapida_estado;
        public String impedanciaLinha_valor = "";
        public bool inversaoPolaridade_estado;
        public bool ocultarID_estado;

        public bool whitelistOrig_estado;
        public bool whitelistRec_estado;
        /// <summary>
        /// Each white and black list has 25 slots, indices 0 to 24.
        /// </summary>
        public String[] whitelistOrig_listaNumeros = listaVazia(25);
        public String[] whitelistRec_listaNumeros = listaVazia(25);

        public bool blacklistOrig_estado;
        public bool blacklistRec_estado;
        public String[] blacklistOrig_listaNumeros = listaVazia(25);
        public String[] blacklistRec_listaNumeros = listaVazia(25);

        /// <summary>
        /// Lista de números com todas as posições vazias ("").
        /// </summary>
        private static String[] listaVazia(int tamanho)
        {
            // A new String array holds null in every slot, so the loop below is what turns each
            // entry into ""; a tamanho of 0 yields an empty array.
            String[] lista = new String[tamanho];
            for (int i = 0; i < tamanho; i++)
            {
                lista[i] = "";
            }
            return lista;
        }
    }
}
