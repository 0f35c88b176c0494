/*
 * Runs a timed, multi-step read of a cellular interface's network operator, frequency band and
 * power, and shows the results in this user control. A click requests the GSM module version.
 * Etapa1_VerificarVersaoModulo accepts versions of 147 or more and then requests the registration
 * state. Etapa2_VerificarEstadoConexaoGSM starts a one-second timer once the module is registered.
 * The timer uses the progress bar value as its step counter: it sends requests at values 2, 4, 6
 * and 8, and processes at 9. Readings go into two three-slot arrays indexed by LeituraAtual, and a
 * result is shown only when all three band readings agree.
 */
using VelveBex.Controles;
using System;
using System.Linq;
using System.Windows.Forms;

namespace VelveBex.Forms
{
    public partial class ConfigAnalizadorBanda : UserControl
    {
        private bool FALHA = false;
        private bool SUCESSO = true;
        private ITCform iTCform;
        /// <summary>
        /// Number of readings to compare. resetDadosIniciarLeitura sizes both arrays with three
        /// literal entries, so a change here must be matched there.
        /// </summary>
        private static int NUMERO_LEITURAS_DADOS = 3;
        /// <summary>
        /// Slot that incoming readings are written to. It is reset to 0 at start and advanced by
        /// the timer at progress values 4, 6 and 8.
        /// </summary>
        private int LeituraAtual;
        private String[] Leituras_BandaFreq;
        private String[] Leituras_Potencia;

        public ConfigAnalizadorBanda(ITCform _iTCform)
        {
            iTCform = _iTCform;
            InitializeComponent();
            setResultInfo("Clique em 'Ler Dados' para obter as informações.", SUCESSO);
            // With one tick per second and processing at progress value 9, a full read takes about
            // ten seconds from timer start.
            timerAnalisador.Interval = 1000;
            progressBar.Maximum = 10;
            progressBar.Step = 1;
        }

        /// <summary>
        /// Resets progress and empties the three value labels; each label setter marshals itself
        /// onto the UI thread.
        /// </summary>
        public void clearResult()
        {
            progressBar.Value = 0;
            setLabelOperadora("");
            setLabelPotencia("");
            setLabelBandaFreq("");
        }

        private void setLabelOperadora(String str)
        {
            // Invoke runs this same method synchronously on the UI thread, and the return stops
            // the calling thread from touching the control itself.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<String>(setLabelOperadora), str);
                return;
            }
            Console.WriteLine("Printing potencia: " + str);
            this.labelOperadora.Text = str;
            // Refresh repaints at once, because the UI thread is often blocked by the Thread.Sleep
            // calls in this control.
            this.labelOperadora.Refresh();
        }

        public void setLabelPotencia(String str)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<String>(setLabelPotencia), str);
                return;
            }
            Console.WriteLine("Printing potencia: " + str);
            this.labelPotencia.Text = str;
            this.labelPotencia.Refresh();
        }

        public void setLabelBandaFreq(String str)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<String>(setLabelBandaFreq), str);
                return;
            }

            this.labelBandaFreq.Text = str;
            this.labelBandaFreq.Refresh();
        }

        /// <summary>
        /// Stores the power reading only while the slot index is within the three-slot array. After
        /// a 200 ms pause it issues the AnalizadorBanda request, so each power request leads to a
        /// band request.
        /// </summary>
        public void loadData_Potencia(String str)
        {
            if (LeituraAtual < NUMERO_LEITURAS_DADOS)
            {
                Leituras_Potencia[LeituraAtual] = str;
            } 

            System.Threading.Thread.Sleep(200);
            iTCform.conexao.lerConfiguracoes(ModoOperacaoSerial.EnumModoOperacao.AnalizadorBanda);
        }

        /// <summary>
        /// Writes the band reply into the same slot as the power reading, which keeps the pairs
        /// aligned by index.
        /// </summary>
        public void loadData_BandaFreq(String str)
        {
            Console.WriteLine("loadData_BandaFreq: " + str);
            if (LeituraAtual < NUMERO_LEITURAS_DADOS)
            {
                Leituras_BandaFreq[LeituraAtual] = str;
            }
        }
        /// <summary>
        /// Requests power only if the device check passes. Otherwise clearResult sets the progress
        /// bar to 0, which sends the timer's step counter back to the start.
        /// </summary>
        private void sendCommandPotenciaBandaFreq()
        {
            if (iTCform.verificarEstadoPrisatro())
            {
                System.Threading.Thread.Sleep(200);
                iTCform.conexao.lerConfiguracoes(ModoOperacaoSerial.EnumModoOperacao.Potencia);
            }
            else
            {
                clearResult();
            }
        }
        /// <summary>
        /// Band codes 1 to 3 map to model text that begins with a line break. Code 4, or any other
        /// value, gives an empty string, so the success message then has no model line.
        /// </summary>
        private String getProdutoCompativelPorFrequencia(int valor)
        {
            String retorno = "\nModelo do Repetidor Callazo: ";
            switch (valor)
            {
                case 1:
                    return retorno + "RC 8010 ou KIT RCK 8014";
                case 2:
                    return retorno + "RC 9010 ou KIT RCK 9014";
                case 3:
                    return retorno + "RC 1810";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Codes 1 to 4 map to a frequency label; any other value, including -1, gives
        /// "Desconhecido".
        /// </summary>
        private String getFrequenciaOperacao(int valor)
        {
            switch (valor)
            {
                case 1:
                    return "850 Mhz";
                case 2:
                    return "900 Mhz";
                case 3:
                    return "1800 Mhz";
                case 4:
                    return "1900 Mhz";
                default:
                    return "Desconhecido";
            }
        }

        #region Operacoes de botoes
        /// <summary>
        /// The click only sends the version query. The button is disabled later, in Etapa1, and
        /// only after the version passes.
        /// </summary>
        private void buttonLerDados_Click(object sender, EventArgs e)
        {
            if (iTCform.verificarEstadoPrisatro())
            {
                iTCform.conexao.lerConfiguracoes(ModoOperacaoSerial.EnumModoOperacao.VerificarVersaoModuloGSM);
                System.Threading.Thread.Sleep(200);
            }
        }

        /// <summary>
        /// Takes the last dot-separated part as the version number. For "1.2.150" that is 150,
        /// which passes. "1.2" has fewer than three parts and returns with no message. For "1.2.x"
        /// parsing fails, numero stays 0, and the incompatible-version message is shown.
        /// </summary>
        internal void Etapa1_VerificarVersaoModulo(String str)
        {
            String[] list = str.Split('.');
            if (list.Length < 3)
            {
                return;
            }
            int numero = 0;
            try
            {
                String strVrsao = list[list.Length - 1];
                numero = Convert.ToInt32(strVrsao);
            }
            catch (Exception e)
            {
                Console.Write("Tratamento da exceção:"+e);
            }

            if (numero < 147)
            {
                setResultInfo("Versão de módulo GSM incompatível. Entre em contato com a\nassistência técnica Callazo para atualização.", FALHA);
                cancelarLeituraDados();
            }
            else
            {
                setButtonState(false);
                System.Threading.Thread.Sleep(200);
                iTCform.conexao.lerConfiguracoes(ModoOperacaoSerial.EnumModoOperacao.EstadoConexaoGSM);
            }
        }
        /// <summary>
        /// Replies without "CREG" are ignored. Otherwise the last comma-separated field decides the
        /// outcome: in "+CREG: 0,1" that field is 1, and 1 or 5 starts the read. A value that does
        /// not parse leaves numero at 0 and reports no registration.
        /// </summary>
        internal void Etapa2_VerificarEstadoConexaoGSM(String str)
        {
            if (!str.Contains("CREG"))
            {
                return;
            }
            int numero = 0;
            try
            {
                String[] temp = str.Split(',');
                numero = Convert.ToInt32(temp[temp.Length - 1]);
            }
            catch (Exception e)
            {
                Console.Write("Tratamento da exceção:" + e);
            }
            if (numero == 1 || numero == 5)
            {
                iniciarLeituraDados();
            }
            else
            {
                setResultInfo("PRISATRO 4100 não registrada na rede GSM.", FALHA);
                cancelarLeituraDados();
            }
        }
        /// <summary>
        /// Marshals to the UI thread like the label setters, so the Etapa methods can call it from
        /// any thread.
        /// </summary>
        public void setButtonState(bool estado)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<bool>(setButtonState), estado);
                return;
            }
            if (estado)
            {
                buttonLerDados.Enabled = true;
            }
            else
            {
                buttonLerDados.Enabled = false;
            }
        }
        /// <summary>
        /// Resets the arrays and LeituraAtual before the timer starts, so the first ticks write
        /// into fresh slots. The timer must be started on the UI thread, which the Invoke
        /// guarantees.
        /// </summary>
        private void iniciarLeituraDados()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(iniciarLeituraDados));
                return;
            }
            resetDadosIniciarLeitura();
            setResultInfo("Lendo dados, aguarde...", SUCESSO);
            timerAnalisador.Start();
            Console.WriteLine("timerAnalisador.Start();");
        }
        private void resetDadosIniciarLeitura()
        {
            Leituras_Potencia = new String[] { "", "", "" };
            Leituras_BandaFreq = new String[] { "", "", "" };
            LeituraAtual = 0;
            clearResult();
            progressBar.Value = 0;
        }
        /// <summary>
        /// Stops the timer before re-enabling the button, so a new click cannot overlap a running
        /// sequence.
        /// </summary>
        private void cancelarLeituraDados()
        {
            Console.WriteLine("problema na leitura dos dados. Cancelando...");
            timerAnalisador.Stop();
            setButtonState(true);
            clearResult();
        }

        private void printResultInfo(bool SUCESSO) { iTCform.setColorInfoTutorial(SUCESSO); }

        private void textResultInfo(String str) { iTCform.setInfoTutorial(str); }

        /// <summary>
        /// Off the UI thread, colour and text are set by two separate synchronous Invoke calls, in
        /// the same order as the direct path.
        /// </summary>
        private void setResultInfo(String str, bool SUCESSO)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<bool>(printResultInfo), SUCESSO);
                this.Invoke(new Action<String>(textResultInfo), str);
                return;
            }
            printResultInfo(SUCESSO);
            textResultInfo(str);
        }

        /// <summary>
        /// Adds one regardless of Step. The timer returns at value 9 before stepping, so its own
        /// steps never exceed 9 against the Maximum of 10.
        /// </summary>
        public void stepProgress()
        {
            progressBar.Value++;
            this.Refresh();
        }
        #endregion

        #region Processar leitura dos dados

        /// <summary>
        /// Trace: values 0 and 1 only step. At 2, a request goes out for slot 0. At 4, 6 and 8,
        /// LeituraAtual moves to 1, 2 and 3 before each request; writes at slot 3 fall outside the
        /// array bound and are dropped. At 9 the readings are processed without stepping. The check
        /// for values above 9 covers a counter that is already past 9.
        /// </summary>
        private void timerAnalisador_Tick(object sender, EventArgs e)
        {
            Console.WriteLine("...........timerAnalisador_Tick......progressBar: "+progressBar.Value);
            switch (progressBar.Value)
            {
                case (2):
                    sendCommandPotenciaBandaFreq();
                    break;
                case (4):
                case (6):
                case (8):
                    LeituraAtual++;
                    sendCommandPotenciaBandaFreq();
                    break;
                case (9):
                    processarLeituraDados();
                    return;
                default:
                    break;
            }
            if (progressBar.Value > 9)
            {
                processarLeituraDados();
                return;
            }
            stepProgress();
        }

        /// <summary>
        /// Returns the last comma-separated field if it is an integer from 1 to 4, otherwise -1.
        /// For "a,b,3" the result is 3. For "x", or for null (which becomes "" and then [""]), the
        /// result is -1.
        /// </summary>
        private int getBandaFreq(String entrada)
        {
            String[] temp = (entrada ?? "").Split(',');
            int bandaFreq;
            if (int.TryParse(temp[temp.Length - 1], out bandaFreq) && bandaFreq < 5 && bandaFreq > 0)
            {
                return bandaFreq;
            }
            return -1;
        }

        /// <summary>
        /// Every later reading must be valid and equal to the first. An invalid first reading of -1
        /// can only match another -1, and that is rejected, so true means all three readings are
        /// valid and equal.
        /// </summary>
        private bool compararDados()
        {
            int bandaFreq = getBandaFreq(Leituras_BandaFreq[0]);
            for (int i = 1; i < NUMERO_LEITURAS_DADOS; i++)
            {
                int tempFreq = getBandaFreq(Leituras_BandaFreq[i]);
                if ((tempFreq == -1)||(bandaFreq != tempFreq))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Parses slot 0 only, because compararDados has confirmed that all band readings agree.
        /// The operator is the third field from the end: in "p,q,OPER,r,2" it is "OPER", and the 2
        /// gives "900 Mhz" and model RC 9010. Power is shown from the first reading. Setting the
        /// progress bar to 10 marks completion.
        /// </summary>
        private void processarLeituraDados()
        {
            if (compararDados())
            {
                Console.WriteLine(Leituras_BandaFreq[0]);
                String[] temp = Leituras_BandaFreq[0].Split(',');
                String operadora = temp[temp.Length - 3];
                setLabelOperadora(operadora);
                int bandaFreq = Convert.ToInt32(temp[temp.Length - 1]);
                if (bandaFreq < 5 && bandaFreq > 0)
                {
                    setResultInfo("Dados lidos com sucesso!" + getProdutoCompativelPorFrequencia(bandaFreq), SUCESSO);
                }
                else{
                    return;
                }
                setLabelBandaFreq(getFrequenciaOperacao(bandaFreq));
                setLabelPotencia(Leituras_Potencia[0]);
                progressBar.Value = 10;
            }
            else
            {
                setResultInfo("Falha ao ler os dados, tente novamente...", FALHA);
            }
            timerAnalisador.Stop();
            setButtonState(true);
        }
#endregion

        private void panelTextBoxPotencia_Paint(object sender, PaintEventArgs e)
        {
        }

        private void panelTextBoxBandaFreq_Paint(object sender, PaintEventArgs e)
        {
        }
    }
}
