/*
 * Talks to a device over a 115200-baud serial port by sending text commands ended by a carriage
 * return, while a background worker reads replies line by line. Each line is routed by the shared
 * communication state and the current operation mode. During Download, lines fill a per-command
 * reply table that is then decoded into a fresh BaseDados. During Upload, one command per setting
 * goes out and the next is sent after two reply lines. Otherwise a single-reply query keeps the
 * first line and hands it to carregarBaseDados. Connecting starts with a password check that
 * reuses the version command and, on success, asks for the product version. startDownload and
 * startUpload block until the worker thread changes the state, and a one-second watchdog timer
 * ends either transfer with an error.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;
using System.ComponentModel;
using VelveBex.Controles;
using System.Text.RegularExpressions;
using System.IO;

namespace VelveBex
{
    /// <summary>
    /// A Form, so that closeSerialPort can use InvokeRequired and Invoke to run on the form's
    /// thread when it is called from the reader worker. It holds all serial state for one device
    /// link.
    /// </summary>
    public class Conexao : Form
    {
        /// <summary>
        /// One-second watchdog for download and upload. Its tick handler counts ticks in contTimer
        /// and raises the retry counter, ending the transfer with an error when the limit is
        /// reached.
        /// </summary>
        private System.Windows.Forms.Timer timerReadingWritingConfig;
        /// <summary>
        /// Port name set by conexaoSerialAtiva. It is used whenever a SerialPort is built, and to
        /// tell whether an IOException message concerns this port.
        /// </summary>
        private String porta;
        private SerialPort serialPort;
        /// <summary>
        /// The same state object the form holds. The worker thread, the wait loops in startDownload
        /// and startUpload, and the form all read and change it, so its communication state is the
        /// main signal passed between threads.
        /// </summary>
        private EstadoConexaoPrisatro estadoPrisatro;
        /// <summary>
        /// Tells DataReceivedHandlerDoWorker and carregarBaseDados what the last command was, and
        /// so how a reply line must be interpreted while the state is Ativa.
        /// </summary>
        private ModoOperacaoSerial modoOperacaoSerial;
        private UserControl userControl;
        private ITCform iTCform;
        /// <summary>
        /// Holds the first reply line of a single-reply query. lerConfiguracoes and substituirSenha
        /// allocate it with two slots before sending, and the worker writes slot 0 before calling
        /// carregarBaseDados.
        /// </summary>
        private String[] vetorResposta;
        /// <summary>
        /// Row of downloadCommandTable whose reply is awaited. It also indexes
        /// responseDownloadArray.
        /// </summary>
        public int etapaDeLeitura;
        /// <summary>
        /// Lines received for the command in flight. Both sendStringCommand overloads reset it to
        /// 0, so every send starts a fresh count.
        /// </summary>
        public int cntLinhasRecebidas { get; set; }

        /// <summary>
        /// Watchdog counter starting at 1. resetParameters restores it, and the timer tick aborts
        /// the transfer when it reaches 4.
        /// </summary>
        public int numeroTentativasLeituraEscrita = 1;
        /// <summary>
        /// Upload commands in send order; the first null slot marks the end.
        /// </summary>
        public String[] uploadCommandTable;
        /// <summary>
        /// One row per download command, each sized by sendDownloadCommand to the expected line
        /// count. The 34 rows cover the 28 or 32 commands of the download table.
        /// </summary>
        public String[][] responseDownloadArray = new String[34][];
        /// <summary>
        /// Index of the next upload command to send. startUpload sets it to 0 and each send
        /// post-increments it.
        /// </summary>
        public int etapaDeEnvio = 1;
        /// <summary>
        /// Pause in milliseconds before each download or upload command is written.
        /// </summary>
        private int delayMs_download = 20;
        private int delayMs_upload = 20;
        /// <summary>
        /// Ticks since the retry counter last advanced. When it is 5, the next tick resets it, so
        /// the counter advances on every sixth tick.
        /// </summary>
        private int contTimer = 0;
        /// <summary>
        /// Scratch values shared by decodeResponse and carregarBaseDados: the last reply split on
        /// spaces and the number parsed from it.
        /// </summary>
        private String[] split;
        private int intConv;

        /// <summary>
        /// Download table. Column 0 is the command text and column 1 is the number of reply lines,
        /// as a string. The first row whose command is null marks the end.
        /// </summary>
        public String[,] downloadCommandTable;

        #region Auxiliares
        /// <summary>
        /// Runs backgroundWorker1_DoWork, which polls the port. It is started by conectarPorta and
        /// cancelled by closeSerialPort.
        /// </summary>
        private BackgroundWorker backgroundWorker1;
        /// <summary>
        /// When true, four extra settings take part in the download table, decodeResponse and the
        /// upload table. The download table and decodeResponse must agree on it, since
        /// decodeResponse walks the rows by position.
        /// </summary>
        private bool ITCmodoExp;
        #endregion

        /// <summary>
        /// Wires up the watchdog timer and the worker but starts neither. The timer starts with a
        /// transfer, and the worker on the first port connection.
        /// </summary>
        public Conexao(ITCform iTCform)
        {
            this.iTCform = iTCform;
            this.timerReadingWritingConfig = new System.Windows.Forms.Timer();
            this.timerReadingWritingConfig.Tick += new EventHandler(timerReadingWritingConfig_Tick);
            this.timerReadingWritingConfig.Interval = 1000;
            this.estadoPrisatro = iTCform.estadoPrisatro;
            this.modoOperacaoSerial = new ModoOperacaoSerial();
            this.modoOperacaoSerial.setModoOperacao(ModoOperacaoSerial.EnumModoOperacao.inativo);
            #region Criação objetos auxiliares
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            #endregion
        }

        #region Métodos de alto nível

        /// <summary>
        /// Begins the connection handshake, but only when disconnected or waiting for a password.
        /// It stores the port name and sends the password check, whose reply drives the rest
        /// through carregarBaseDados.
        /// </summary>
        public void conexaoSerialAtiva(String port)
        {

            Console.WriteLine("ConexaoSerialAtiva()");

            // In any other state, such as already connected, the call does nothing.
            if (estadoPrisatro.getDesconectada() || estadoPrisatro.getAguardandoSenha())
            {
                porta = port;

                if (modoOperacaoSerial.getModoOperacao() == ModoOperacaoSerial.EnumModoOperacao.AtualizarFirmware)
                {
                    Console.WriteLine("Conexao realizada após a atualização de firmware");
                }

                // The password check sends the version command with the stored password. The first
                // reply line decides whether the password was accepted.
                lerConfiguracoes(ModoOperacaoSerial.EnumModoOperacao.VerificarSenha);
            }
        }
        /// <summary>
        /// Resends the password check, but only while the application is waiting for a password.
        /// </summary>
        public void requisitarSenhaModoAguardandoSenha()
        {
            if (estadoPrisatro.getAguardandoSenha())
            {
                lerConfiguracoes(ModoOperacaoSerial.EnumModoOperacao.VerificarSenha);
            }
        }

        /// <summary>
        /// Skips the close when already disconnected or in drive mode.
        /// </summary>
        public void conexaoSerialInativa()
        {
            if (!estadoPrisatro.getDesconectada() && !estadoPrisatro.getConectadaModoDrive())
            {
                estadoPrisatro.setPrisatroDesconectada();
                closeSerialPort();
            }
        }

        /// <summary>
        /// Log mode keeps the state Ativa after each reply, so every following line is passed to
        /// the log view.
        /// </summary>
        public void sendStartLog()
        {
            modoOperacaoSerial.setModoOperacao(ModoOperacaoSerial.EnumModoOperacao.visulizarLog);
            this.sendStringCommand("config enable " + iTCform.getSenha() + "#log");
        }

        /// <summary>
        /// Also sets log mode, so lines that still arrive before logging stops keep reaching the
        /// log view.
        /// </summary>
        public void sendStopLog()
        {
            modoOperacaoSerial.setModoOperacao(ModoOperacaoSerial.EnumModoOperacao.visulizarLog);
            this.sendStringCommand("config disable " + iTCform.getSenha() + "#log");
        }

        /// <summary>
        /// Advances the retry count on every sixth tick. Starting from 1 after resetParameters, it
        /// reaches 4 on the 18th tick. The error path depends on whether a download is in progress;
        /// any other state is handled as an upload failure.
        /// </summary>
        private void timerReadingWritingConfig_Tick(object sender, EventArgs e)
        {
            if (contTimer == 5)
            {
                contTimer = 0;
                numeroTentativasLeituraEscrita++;
                if (numeroTentativasLeituraEscrita == 4)
                {
                    if (estadoPrisatro.getEstadoComunicacao() == EstadoConexaoPrisatro.EnumEstadoComunicao.Download)
                    {
                        erroAoLerConfiguracoes();
                    }
                    else
                    {
                        this.uploadError();
                    }
                }
            }
            else
            {
                contTimer++;
            }
        }

        /// <summary>
        /// Sends the factory-restore command and closes the port straight away, so no reply is
        /// read.
        /// </summary>
        internal void resetFabrica()
        {
            sendStringCommand("config restore default " + iTCform.getSenha() + "#");
            closeSerialPort();
        }

        /// <summary>
        /// Replaces baseDadosPrincipal with a new BaseDados, sends the first download command, then
        /// blocks the caller. The block lasts until the worker thread moves the state away from
        /// Download, through finishDownload, an error handler or the watchdog.
        /// </summary>
        public void startDownload()
        {
            this.resetParameters();
            this.timerReadingWritingConfig.Start();
            iTCform.baseDadosPrincipal = new BaseDados();
            estadoPrisatro.setEstadoComunicacao(EstadoConexaoPrisatro.EnumEstadoComunicao.Download);
            this.etapaDeLeitura = 0;
            // A fresh 34-row array drops any replies left from an earlier download.
            this.responseDownloadArray = new string[34][];
            this.fillDownloadCommandTable();
            this.sendDownloadCommand(this.etapaDeLeitura);
            // Busy loop that keeps showing the loading message until another thread changes the
            // state. Nothing here sleeps or leaves on its own.
            while (estadoPrisatro.getEstadoComunicacao() == EstadoConexaoPrisatro.EnumEstadoComunicao.Download)
            {
                iTCform.newMessageLoading("Lendo configurações", "Aguarde enquando os dados estão sendo lidos. \n\nIsto pode levar alguns segundos...", (int)TipoMensagem.Loading);
            }
        }

        /// <summary>
        /// Builds the download command list. Row order must match the order in which decodeResponse
        /// reads the rows. Each reply-line count must match what the device sends, or that step
        /// never completes.
        /// </summary>
        private void fillDownloadCommandTable()
        {
            #region Preenchimento da tabela de comandos DOWNLOAD PRISATRO
            // Only the rows filled here are non-null. The 100-row size leaves room for
            // downloadResponse to look one row past the last command.
            String[,] auxTable = new String[100, 2];
            int cnt = 0;

            String senha = iTCform.getSenha();

            // The second column is the line count downloadResponse waits for before moving on;
            // here 3 means three reply lines.
            auxTable[cnt, 0] = "config exec " + senha + "#1504#";
            auxTable[cnt++, 1] = "3";

            auxTable[cnt, 0] = "config exec " + senha + "#1505#";
            auxTable[cnt++, 1] = "3";

            auxTable[cnt, 0] = "config exec " + senha + "#0501#";
            auxTable[cnt++, 1] = "2";

            auxTable[cnt, 0] = "config exec " + senha + "#0502#";
            auxTable[cnt++, 1] = "2";

            auxTable[cnt, 0] = "config exec " + senha + "#0503#";
            auxTable[cnt++, 1] = "2";

            auxTable[cnt, 0] = "config exec " + senha + "#0511#";
            auxTable[cnt++, 1] = "2";

            auxTable[cnt, 0] = "config exec " + senha + "#0510#";
            auxTable[cnt++, 1] = "2";

            auxTable[cnt, 0] = "config exec " + senha + "#0509#";
            auxTable[cnt++, 1] = "2";

            auxTable[cnt, 0] = "config exec " + senha + "#1510#";
            auxTable[cnt++, 1] = "6";

            auxTable[cnt, 0] = "config print callbacklist " + senha + "#";
            auxTable[cnt++, 1] = "102";

            auxTable[cnt, 0] = "config exec " + senha + "#0522#";
            auxTable[cnt++, 1] = "3";

            auxTable[cnt, 0] = "config exec " + senha + "#2214#";
            auxTable[cnt++, 1] = "3";

            auxTable[cnt, 0] = "config exec " + senha + "#0497#";
            auxTable[cnt++, 1] = "3";

            auxTable[cnt, 0] = "config exec " + senha + "#0496#";
            auxTable[cnt++, 1] = "3";

            auxTable[cnt, 0] = "config exec " + senha + "#0498#";
            auxTable[cnt++, 1] = "4";

            // Four extra rows, present only in ITCmodoExp, which shift every later row by four.
            if (ITCmodoExp)
            {
                auxTable[cnt, 0] = "config exec " + senha + "#0499#";
                auxTable[cnt++, 1] = "3";

                auxTable[cnt, 0] = "config exec " + senha + "#0495#";
                auxTable[cnt++, 1] = "2";

                auxTable[cnt, 0] = "config exec " + senha + "#3002#";
                auxTable[cnt++, 1] = "2";

                auxTable[cnt, 0] = "config exec " + senha + "#3005#";
                auxTable[cnt++, 1] = "2";
            }

            auxTable[cnt, 0] = "config exec " + senha + "#1501#";
            auxTable[cnt++, 1] = "3";

            auxTable[cnt, 0] = "config exec " + senha + "#1502#";
            auxTable[cnt++, 1] = "3";

            auxTable[cnt, 0] = "config exec " + senha + "#0600#";
            auxTable[cnt++, 1] = "5";

            auxTable[cnt, 0] = "config exec " + senha + "#0700#";
            auxTable[cnt++, 1] = "2";

            auxTable[cnt, 0] = "config exec " + senha + "#0710#";
            auxTable[cnt++, 1] = "3";

            auxTable[cnt, 0] = "config exec " + senha + "#0515#";
            auxTable[cnt++, 1] = "2";

            auxTable[cnt, 0] = "config exec " + senha + "#0504#";
            auxTable[cnt++, 1] = "2";

            auxTable[cnt, 0] = "config exec " + senha + "#0430#";
            auxTable[cnt++, 1] = "2";

            auxTable[cnt, 0] = "config exec " + senha + "#0530#";
            auxTable[cnt++, 1] = "2";

            // The whitelist reply spans 53 lines and holds both the outgoing and the incoming
            // list. The blacklist below uses the same layout.
            auxTable[cnt, 0] = "config print whitelist " + senha + "#";
            auxTable[cnt++, 1] = "53";

            auxTable[cnt, 0] = "config exec " + senha + "#0810#";
            auxTable[cnt++, 1] = "2";

            auxTable[cnt, 0] = "config exec " + senha + "#0910#";
            auxTable[cnt++, 1] = "2";

            auxTable[cnt, 0] = "config print blacklist " + senha + "#";
            auxTable[cnt++, 1] = "53";

            // Without ITCmodoExp the table has 28 rows; with it, 32.
            downloadCommandTable = auxTable;
            #endregion
        }

        /// <summary>
        /// Waits delayMs_download, sizes this step's reply row from column 1, then sends the
        /// command. sendStringCommand clears the line counter and the input buffer before writing.
        /// </summary>
        private void sendDownloadCommand(int etapa)
        {
            Thread.Sleep(this.delayMs_download);
            Int32 n = Convert.ToInt32(this.downloadCommandTable[etapa, 1]);
            // Sending a step again reallocates its row, which discards any partial reply.
            this.responseDownloadArray[etapa] = new string[n];
            this.sendStringCommand(this.downloadCommandTable[etapa, 0]);
        }

        /// <summary>
        /// Called on the worker thread for each line during a download. It stores the line, and
        /// once the expected number of lines has arrived it finishes, advances to the next row, or
        /// repeats the same row.
        /// </summary>
        private void downloadResponse(String s)
        {
            try
            {
                // Stores the line without its trailing carriage return. A line beyond the row's
                // size throws IndexOutOfRangeException, which the catch below only logs.
                responseDownloadArray[etapaDeLeitura][cntLinhasRecebidas++] = s.TrimEnd('\r');

                String n = downloadCommandTable[etapaDeLeitura, 1];
                if (cntLinhasRecebidas == Convert.ToInt32(n))
                {
                    // When this was the last row, the download ends without testing the reply for
                    // OK.
                    if (downloadCommandTable[etapaDeLeitura + 1, 0] == null)
                    {
                        this.finishDownload();
                    }
                    else
                    {
                        // Only the last line of the reply is tested. For example, row 3 expects
                        // two lines and moves on to row 4 when the second line contains OK.
                        if (s.Contains("OK"))
                        {
                            this.sendDownloadCommand(etapaDeLeitura = (etapaDeLeitura + 1));
                        }

                        else
                        {
                            // Otherwise the same command is sent again. The watchdog timer is the
                            // only limit on these repeats.
                            this.sendDownloadCommand(etapaDeLeitura);
                        }
                    }
                }
            }
            catch (IndexOutOfRangeException e)
            {
                Console.Write("Tratamento da exceção:" + e);
            }
        }

        /// <summary>
        /// Walks responseDownloadArray with cnt in the same order as the download table and copies
        /// values into baseDadosPrincipal. A value is the last space-separated token of a line. A
        /// line containing hab sets a flag true and anything else sets it false. A token that does
        /// not parse as an integer becomes 0 through TryParse.
        /// </summary>
        private void decodeResponse()
        {
            int cnt = 0;

            #region Variaveis auxiliares
            // Reads row 0; cnt++ moves on to the next row after the index is taken.
            split = responseDownloadArray[cnt++][0].Split(' ');
            Int32.TryParse(split[split.Length - 1], out intConv);
            iTCform.baseDadosPrincipal.ajusteAudio_tx = intConv;

            split = responseDownloadArray[cnt++][0].Split(' ');
            Int32.TryParse(split[split.Length - 1], out intConv);
            iTCform.baseDadosPrincipal.ajusteAudio_rx = intConv;

            // Six single-line flags follow, for rows 2 to 7 in the table's order.
            if (responseDownloadArray[cnt++][0].Contains("hab"))
            { iTCform.baseDadosPrincipal.bloqueioChamadas_OriginadasLocais_estado = true; }
            else
            { iTCform.baseDadosPrincipal.bloqueioChamadas_OriginadasLocais_estado = false; }

            if (responseDownloadArray[cnt++][0].Contains("hab"))
            { iTCform.baseDadosPrincipal.bloqueioChamadas_OriginadasDDD_estado = true; }
            else
            { iTCform.baseDadosPrincipal.bloqueioChamadas_OriginadasDDD_estado = false; }

            if (responseDownloadArray[cnt++][0].Contains("hab"))
            { iTCform.baseDadosPrincipal.bloqueioChamadas_OriginadasDDI_estado = true; }
            else
            { iTCform.baseDadosPrincipal.bloqueioChamadas_OriginadasDDI_estado = false; }

            if (responseDownloadArray[cnt++][0].Contains("hab"))
            { iTCform.baseDadosPrincipal.bloqueioChamadas_Recebidas_estado = true; }
            else
            { iTCform.baseDadosPrincipal.bloqueioChamadas_Recebidas_estado = false; }

            if (responseDownloadArray[cnt++][0].Contains("hab"))
            { iTCform.baseDadosPrincipal.bloqueioChamadas_OriginadasEmRoaming_estado = true; }
            else
            { iTCform.baseDadosPrincipal.bloqueioChamadas_OriginadasEmRoaming_estado = false; }

            if (responseDownloadArray[cnt++][0].Contains("hab"))
            { iTCform.baseDadosPrincipal.bloqueioChamadas_RecebidasEmRoaming_estado = true; }
            else
            { iTCform.baseDadosPrincipal.bloqueioChamadas_RecebidasEmRoaming_estado = false; }

            split = responseDownloadArray[cnt][0].Split(' ');
            Int32.TryParse(split[split.Length - 1], out intConv);
            iTCform.baseDadosPrincipal.callBack_numeroTentativas = intConv.ToString();

            split = responseDownloadArray[cnt][1].Split(' ');
            Int32.TryParse(split[split.Length - 1], out intConv);
            iTCform.baseDadosPrincipal.callBack_tempoExecucao = intConv.ToString();

            split = responseDownloadArray[cnt][2].Split(' ');
            Int32.TryParse(split[split.Length - 1], out intConv);
            iTCform.baseDadosPrincipal.callBack_tempoAtendimento = intConv.ToString();

            split = responseDownloadArray[cnt][3].Split(' ');
            Int32.TryParse(split[split.Length - 1], out intConv);
            iTCform.baseDadosPrincipal.callBack_tempoDesligamento = intConv.ToString();

            if (responseDownloadArray[cnt++][4].Contains("hab"))
            { iTCform.baseDadosPrincipal.callBack_estado = true; }
            else
            { iTCform.baseDadosPrincipal.callBack_estado = false; }

            String[] callbackNumeros = new String[100];
            for (int i = 1; i < callbackNumeros.Length + 1; i++)
            {
                split = responseDownloadArray[cnt][i].Split(' ');
                if (split[split.Length - 1].Contains("Vazio"))
                {
                    callbackNumeros[i - 1] = "";
                }
                else
                {
                    callbackNumeros[i - 1] = split[split.Length - 1];
                }

            }
            iTCform.baseDadosPrincipal.callBack_listaNumeros = callbackNumeros;
            cnt++;

            // Parsed numbers are stored back as strings, so a non-numeric token becomes "0".
            split = responseDownloadArray[cnt++][0].Split(' ');
            Int32.TryParse(split[split.Length - 1], out intConv);
            iTCform.baseDadosPrincipal.tempoDiscagem_tempo = intConv.ToString();

            split = responseDownloadArray[cnt][0].Split(' ');
            iTCform.baseDadosPrincipal.fidOperadora_Prestadora_numero = split[split.Length - 1];
            if (responseDownloadArray[cnt++][1].Contains("hab"))
            { iTCform.baseDadosPrincipal.fidOperadora_estado = true; }
            else
            { iTCform.baseDadosPrincipal.fidOperadora_estado = false; }

            // The forwarding rows for busy, always and no-answer follow the same two-line pattern
            // as the row above.
            split = responseDownloadArray[cnt][0].Split(' ');
            split[split.Length - 1] = split[split.Length - 1].Replace("\0", ""); //remove o caractere '\0'
            iTCform.baseDadosPrincipal.desvioChamadas_SeOcupado_numero = split[split.Length - 1];
            if (responseDownloadArray[cnt++][1].Contains("hab"))
            { iTCform.baseDadosPrincipal.desvioChamadas_SeOcupado_estado = true; }
            else
            { iTCform.baseDadosPrincipal.desvioChamadas_SeOcupado_estado = false; }

            split = responseDownloadArray[cnt][0].Split(' ');
            split[split.Length - 1] = split[split.Length - 1].Replace("\0", ""); //remove o caractere '\0'
            iTCform.baseDadosPrincipal.desvioChamadas_Sempre_numero = split[split.Length - 1];
            if (responseDownloadArray[cnt++][1].Contains("hab"))
            { iTCform.baseDadosPrincipal.desvioChamadas_Sempre_estado = true; }
            else
            { iTCform.baseDadosPrincipal.desvioChamadas_Sempre_estado = false; }

            split = responseDownloadArray[cnt][0].Split(' ');
            split[split.Length - 1] = split[split.Length - 1].Replace("\0", ""); //remove o caractere '\0'
            iTCform.baseDadosPrincipal.desvioChamadas_SeNaoAtende_numero = split[split.Length - 1];
            if (responseDownloadArray[cnt++][1].Contains("hab"))
            { iTCform.baseDadosPrincipal.desvioChamadas_SeNaoAtende_estado = true; }
            else
            { iTCform.baseDadosPrincipal.desvioChamadas_SeNaoAtende_estado = false; }

            // These four rows exist only if ITCmodoExp also held when the download table was
            // built; otherwise cnt would point at the wrong rows from here on.
            if (this.ITCmodoExp)
            {


                split = responseDownloadArray[cnt][0].Split(' ');
                split[split.Length - 1] = split[split.Length - 1].Replace("\0", ""); //remove o caractere '\0'
                iTCform.baseDadosPrincipal.desvioChamadas_SeDesligado_numero = split[split.Length - 1];
                if (responseDownloadArray[cnt++][1].Contains("hab"))
                { iTCform.baseDadosPrincipal.desvioChamadas_SeDesligado_estado = true; }
                else
                { iTCform.baseDadosPrincipal.desvioChamadas_SeDesligado_estado = false; }

                if (responseDownloadArray[cnt++][0].Contains("hab"))
                { iTCform.baseDadosPrincipal.chamadaEspera_estado = true; }
                else
                { iTCform.baseDadosPrincipal.chamadaEspera_estado = false; }

                if (responseDownloadArray[cnt++][0].Contains("hab"))
                { iTCform.baseDadosPrincipal.callerID_tipo = true; }
                else
                { iTCform.baseDadosPrincipal.callerID_tipo = false; }

                if (responseDownloadArray[cnt++][0].Contains("hab"))
                { iTCform.baseDadosPrincipal.catAssinante_estado = true; }
                else
                { iTCform.baseDadosPrincipal.catAssinante_estado = false; }
            }

            // The first of these two rows is the 1501 command and goes to the outgoing-call
            // duration; the second goes to the incoming one. This matches the codes
            // fillUploadCommandTable writes them to.
            split = responseDownloadArray[cnt][0].Split(' ');
            Int32.TryParse(split[split.Length - 1], out intConv);
            iTCform.baseDadosPrincipal.duracaoChamadas_Originadas_tempo = intConv.ToString();
            if (responseDownloadArray[cnt++][1].Contains("hab"))
            { iTCform.baseDadosPrincipal.duracaoChamadas_Originadas_estado = true; }
            else
            { iTCform.baseDadosPrincipal.duracaoChamadas_Originadas_estado = false; }

            split = responseDownloadArray[cnt][0].Split(' ');
            Int32.TryParse(split[split.Length - 1], out intConv);
            iTCform.baseDadosPrincipal.duracaoChamadas_Recebidas_tempo = intConv.ToString();
            if (responseDownloadArray[cnt++][1].Contains("hab"))
            { iTCform.baseDadosPrincipal.duracaoChamadas_Recebidas_estado = true; }
            else
            { iTCform.baseDadosPrincipal.duracaoChamadas_Recebidas_estado = false; }

            split = responseDownloadArray[cnt][0].Split(' ');
            split[split.Length - 1] = split[split.Length - 1].Replace("\0", ""); //remove o caractere '\0'
            iTCform.baseDadosPrincipal.hotline_NumeroHotline = split[split.Length - 1];

            split = responseDownloadArray[cnt][1].Split(' ');
            Int32.TryParse(split[split.Length - 1], out intConv);
            iTCform.baseDadosPrincipal.hotline_TempoRetardo = intConv.ToString();

            split = responseDownloadArray[cnt][2].Split(' ');
            Int32.TryParse(split[split.Length - 1], out intConv);
            iTCform.baseDadosPrincipal.hotline_NumeroTentativas = intConv.ToString();

            // cnt advances only here, on the flag line, after all four hotline lines are read.
            if (responseDownloadArray[cnt++][3].Contains("hab"))
            { iTCform.baseDadosPrincipal.hotline_estado = true; }
            else
            { iTCform.baseDadosPrincipal.hotline_estado = false; }

            if (responseDownloadArray[cnt++][0].Contains("hab"))
            { iTCform.baseDadosPrincipal.discagemRapida_estado = true; }
            else
            { iTCform.baseDadosPrincipal.discagemRapida_estado = false; }

            // The impedance value is kept as the raw last token, without parsing.
            split = responseDownloadArray[cnt++][0].Split(' ');
            iTCform.baseDadosPrincipal.impedanciaLinha_valor = split[split.Length - 1];

            if (responseDownloadArray[cnt++][0].Contains("hab"))
            { iTCform.baseDadosPrincipal.inversaoPolaridade_estado = true; }
            else
            { iTCform.baseDadosPrincipal.inversaoPolaridade_estado = false; }

            if (responseDownloadArray[cnt++][0].Contains("hab"))
            { iTCform.baseDadosPrincipal.ocultarID_estado = true; }
            else
            { iTCform.baseDadosPrincipal.ocultarID_estado = false; }

            // The whitelist flags come from their own rows, which come before the list row.
            if (responseDownloadArray[cnt++][0].Contains("hab"))
            { iTCform.baseDadosPrincipal.whitelistOrig_estado = true; }
            else
            { iTCform.baseDadosPrincipal.whitelistOrig_estado = false; }

            if (responseDownloadArray[cnt++][0].Contains("hab"))
            { iTCform.baseDadosPrincipal.whitelistRec_estado = true; }
            else
            { iTCform.baseDadosPrincipal.whitelistRec_estado = false; }

            // The array sizes come from the list lengths in the current baseDadosPrincipal, which
            // startDownload replaced with a new BaseDados.
            String[] whitelistNumerosOrig = new String[iTCform.baseDadosPrincipal.whitelistOrig_listaNumeros.Length];
            String[] whitelistNumerosRec = new String[iTCform.baseDadosPrincipal.whitelistRec_listaNumeros.Length];
            for (int i = 1; i < iTCform.baseDadosPrincipal.whitelistOrig_listaNumeros.Length + 1; i++)
            {
                split = responseDownloadArray[cnt][i].Split(' ');
                if (split[split.Length - 1].Contains("Vazio"))
                {
                    whitelistNumerosOrig[i - 1] = "";
                }
                else
                {
                    whitelistNumerosOrig[i - 1] = split[split.Length - 1];
                }
            }
            iTCform.baseDadosPrincipal.whitelistOrig_listaNumeros = whitelistNumerosOrig;
            for (int i = 27; i < iTCform.baseDadosPrincipal.whitelistRec_listaNumeros.Length + 27; i++)
            {
                split = responseDownloadArray[cnt][i].Split(' ');
                if (split[split.Length - 1].Contains("Vazio"))
                {
                    whitelistNumerosRec[i - 27] = "";
                }
                else
                {
                    whitelistNumerosRec[i - 27] = split[split.Length - 1];
                }
            }
            iTCform.baseDadosPrincipal.whitelistRec_listaNumeros = whitelistNumerosRec;
            cnt++;

            if (responseDownloadArray[cnt++][0].Contains("hab"))
            { iTCform.baseDadosPrincipal.blacklistOrig_estado = true; }
            else
            { iTCform.baseDadosPrincipal.blacklistOrig_estado = false; }

            if (responseDownloadArray[cnt++][0].Contains("hab"))
            { iTCform.baseDadosPrincipal.blacklistRec_estado = true; }
            else
            { iTCform.baseDadosPrincipal.blacklistRec_estado = false; }

            // The blacklist reply is read with the same line layout and lengths as the whitelist
            // block.
            String[] blacklistNumerosOrig = new String[iTCform.baseDadosPrincipal.whitelistOrig_listaNumeros.Length];
            String[] blacklistNumerosRec = new String[iTCform.baseDadosPrincipal.whitelistRec_listaNumeros.Length];
            for (int i = 1; i < iTCform.baseDadosPrincipal.whitelistOrig_listaNumeros.Length + 1; i++)
            {
                split = responseDownloadArray[cnt][i].Split(' ');
                if (split[split.Length - 1].Contains("Vazio"))
                {
                    blacklistNumerosOrig[i - 1] = "";
                }
                else
                {
                    blacklistNumerosOrig[i - 1] = split[split.Length - 1];
                }
            }
            iTCform.baseDadosPrincipal.blacklistOrig_listaNumeros = blacklistNumerosOrig;
            for (int i = 27; i < iTCform.baseDadosPrincipal.whitelistRec_listaNumeros.Length + 27; i++)
            {
                split = responseDownloadArray[cnt][i].Split(' ');
                if (split[split.Length - 1].Contains("Vazio"))
                {
                    blacklistNumerosRec[i - 27] = "";
                }
                else
                {
                    blacklistNumerosRec[i - 27] = split[split.Length - 1];
                }
            }
            iTCform.baseDadosPrincipal.blacklistRec_listaNumeros = blacklistNumerosRec;
            #endregion
        }

        /// <summary>
        /// Runs on the worker thread after the last reply line. Setting the state to Inativa before
        /// decoding releases the wait loop in startDownload. The decoded values then reach the form
        /// through loadDatabase and viewConfigAposLeitura.
        /// </summary>
        private void finishDownload()
        {
            this.resetParameters();
            this.timerReadingWritingConfig.Stop();
            estadoPrisatro.setEstadoComunicacao(EstadoConexaoPrisatro.EnumEstadoComunicao.Inativa);
            this.decodeResponse();
            iTCform.updateMessageInfo("Dados lidos com sucesso!", System.Drawing.Color.YellowGreen);
            iTCform.downloadedConfig = true;
            iTCform.loadDatabase();
            iTCform.viewConfigAposLeitura();
        }

        /// <summary>
        /// Ends a failed download. It stops the watchdog and marks communication inactive so
        /// startDownload returns. It replaces the loading message with an error only if a message
        /// is showing.
        /// </summary>
        public void erroAoLerConfiguracoes()
        {
            this.resetParameters();
            this.timerReadingWritingConfig.Stop();
            estadoPrisatro.setEstadoComunicacao(EstadoConexaoPrisatro.EnumEstadoComunicao.Inativa);
            if (iTCform.messageInfoIsVisible())
            {
                iTCform.closeMessageInfo();
                iTCform.newMessageInfo("Lendo configurações", "Falha de comunicação.\n\nTente novamente mais tarde.", (int)TipoMensagem.Erro);
            }
        }

        /// <summary>
        /// Like startDownload, this blocks until the worker moves the state away from Upload. The
        /// timer and the state are set before the table is built and the first command is sent.
        /// </summary>
        public void startUpload()
        {
            this.timerReadingWritingConfig.Start();
            estadoPrisatro.setEstadoComunicacao(EstadoConexaoPrisatro.EnumEstadoComunicao.Upload);
            etapaDeEnvio = 0;

            this.resetParameters();
            this.cntLinhasRecebidas = 0;
            this.fillUploadCommandTable();
            // Sends command 0 and leaves etapaDeEnvio at 1; each later send is triggered by
            // uploadResponse.
            this.sendUploadCommand(etapaDeEnvio++);

            // As in startDownload, this loop ends only when the state is changed from another
            // thread.
            while (estadoPrisatro.getEstadoComunicacao() == EstadoConexaoPrisatro.EnumEstadoComunicao.Upload)
            {
                iTCform.newMessageLoading("Enviando configurações", "Aguarde enquando os dados estão sendo enviados para PRISATRO 4100. \n\nIsto pode levar alguns segundos...", (int)TipoMensagem.Loading);
            }
        }

        /// <summary>
        /// Builds the upload list from baseDadosPrincipal in a fixed order. It returns the index of
        /// the last entry, the saveall command, out of a 300-slot array: 233 without ITCmodoExp and
        /// 237 with it.
        /// </summary>
        private int fillUploadCommandTable()
        {
            #region Preenchimento da tabela de comandos UPLOAD PRISATRO
            String[] auxTable = new string[300];
            int cnt = 0;
            String senha = iTCform.getSenha();

            // Each command has the form config exec password#code*value#, and booleans are sent as
            // 1 or 0.
            auxTable[cnt++] = "config exec " + senha + "#1504*" + iTCform.baseDadosPrincipal.ajusteAudio_tx + "#";

            auxTable[cnt++] = "config exec " + senha + "#1505*" + iTCform.baseDadosPrincipal.ajusteAudio_rx + "#";

            auxTable[cnt++] = "config exec " + senha + "#0501*" + (iTCform.baseDadosPrincipal.bloqueioChamadas_OriginadasLocais_estado == true ? 1 : 0) + "#";

            auxTable[cnt++] = "config exec " + senha + "#0502*" + (iTCform.baseDadosPrincipal.bloqueioChamadas_OriginadasDDD_estado == true ? 1 : 0) + "#";

            auxTable[cnt++] = "config exec " + senha + "#0503*" + (iTCform.baseDadosPrincipal.bloqueioChamadas_OriginadasDDI_estado == true ? 1 : 0) + "#";

            auxTable[cnt++] = "config exec " + senha + "#0511*" + (iTCform.baseDadosPrincipal.bloqueioChamadas_Recebidas_estado == true ? 1 : 0) + "#";

            auxTable[cnt++] = "config exec " + senha + "#0510*" + (iTCform.baseDadosPrincipal.bloqueioChamadas_OriginadasEmRoaming_estado == true ? 1 : 0) + "#";

            auxTable[cnt++] = "config exec " + senha + "#0509*" + (iTCform.baseDadosPrincipal.bloqueioChamadas_RecebidasEmRoaming_estado == true ? 1 : 0) + "#";

            auxTable[cnt++] = "config exec " + senha + "#1510*" + (iTCform.baseDadosPrincipal.callBack_estado == true ? 1 : 0) + "#";

            auxTable[cnt++] = "config exec " + senha + "#2211*" + iTCform.baseDadosPrincipal.callBack_tempoExecucao + "#";

            auxTable[cnt++] = "config exec " + senha + "#2212*" + iTCform.baseDadosPrincipal.callBack_numeroTentativas + "#";

            auxTable[cnt++] = "config exec " + senha + "#2213*" + iTCform.baseDadosPrincipal.callBack_tempoAtendimento + "#";

            auxTable[cnt++] = "config exec " + senha + "#1833*" + iTCform.baseDadosPrincipal.callBack_tempoDesligamento + "#";

            // The 100 callback slots use codes 1511 to 1610 ("1" followed by 511+i). Each entry
            // must be non-null, because Equals is called on it. An empty entry is sent with no
            // value, which clears that slot.
            for (int i = 0; i < 100; i++)
            {
                if (!iTCform.baseDadosPrincipal.callBack_listaNumeros[i].Equals(""))
                {
                    auxTable[cnt++] = "config exec " + senha + "#1" + (511 + i) + "*" + iTCform.baseDadosPrincipal.callBack_listaNumeros[i] + "#";
                }
                else
                {
                    auxTable[cnt++] = "config exec " + senha + "#1" + (511 + i) + "*#";
                }
            }

            auxTable[cnt++] = "config exec " + senha + "#0522*" + iTCform.baseDadosPrincipal.tempoDiscagem_tempo + "#";

            auxTable[cnt++] = "config exec " + senha + "#2214*" + (iTCform.baseDadosPrincipal.fidOperadora_estado == true ? 1 : 0) + "#";

            auxTable[cnt++] = "config exec " + senha + "#2217*" + iTCform.baseDadosPrincipal.fidOperadora_Prestadora_numero + "#";

            // Forwarding entries send *1*number when enabled and *0 alone when disabled. No-answer
            // forwarding also sends its delay between the flag and the number.
            if (iTCform.baseDadosPrincipal.desvioChamadas_SeOcupado_estado == true)
            {
                auxTable[cnt++] = "config exec " + senha + "#0497*1*" + iTCform.baseDadosPrincipal.desvioChamadas_SeOcupado_numero + "#";
            }
            else
            {
                auxTable[cnt++] = "config exec " + senha + "#0497*0#";
            }

            if (iTCform.baseDadosPrincipal.desvioChamadas_Sempre_estado == true)
            {
                auxTable[cnt++] = "config exec " + senha + "#0496*1*" + iTCform.baseDadosPrincipal.desvioChamadas_Sempre_numero + "#";
            }
            else
            {
                auxTable[cnt++] = "config exec " + senha + "#0496*0#";
            }

            if (iTCform.baseDadosPrincipal.desvioChamadas_SeNaoAtende_estado == true)
            {
                auxTable[cnt++] = "config exec " + senha + "#0498*1*" + iTCform.baseDadosPrincipal.desvioChamadas_SeNaoAtende_tempo + "*" + iTCform.baseDadosPrincipal.desvioChamadas_SeNaoAtende_numero + "#";
            }
            else
            {
                auxTable[cnt++] = "config exec " + senha + "#0498*0#";
            }

            // Same ITCmodoExp condition as the download table. Each upload command stands alone,
            // so this order is not tied to decodeResponse.
            if (this.ITCmodoExp)
            {
                if (iTCform.baseDadosPrincipal.desvioChamadas_SeDesligado_estado == true)
                {
                    auxTable[cnt++] = "config exec " + senha + "#0499*1*" + iTCform.baseDadosPrincipal.desvioChamadas_SeDesligado_numero + "#";
                }
                else
                {
                    auxTable[cnt++] = "config exec " + senha + "#0499*0#";
                }

                if (iTCform.baseDadosPrincipal.chamadaEspera_estado == true)
                {
                    auxTable[cnt++] = "config exec " + senha + "#0495*1#";
                }
                else
                {
                    auxTable[cnt++] = "config exec " + senha + "#0495*0#";
                }

                if (iTCform.baseDadosPrincipal.callerID_tipo == true)
                {
                    auxTable[cnt++] = "config exec " + senha + "#3002*1#";
                }
                else
                {
                    auxTable[cnt++] = "config exec " + senha + "#3002*0#";
                }

                if (iTCform.baseDadosPrincipal.catAssinante_estado == true)
                {
                    auxTable[cnt++] = "config exec " + senha + "#3005*1#";
                }
                else
                {
                    auxTable[cnt++] = "config exec " + senha + "#3005*0#";
                }
            }


            // Incoming duration (1502) is sent before outgoing (1501), the reverse of the download
            // order.
            if (iTCform.baseDadosPrincipal.duracaoChamadas_Recebidas_estado == true)
            {
                auxTable[cnt++] = "config exec " + senha + "#1502*1*" + iTCform.baseDadosPrincipal.duracaoChamadas_Recebidas_tempo + "#";
            }
            else
            {
                auxTable[cnt++] = "config exec " + senha + "#1502*0#";
            }

            if (iTCform.baseDadosPrincipal.duracaoChamadas_Originadas_estado == true)
            {
                auxTable[cnt++] = "config exec " + senha + "#1501*1*" + iTCform.baseDadosPrincipal.duracaoChamadas_Originadas_tempo + "#";
            }
            else
            {
                auxTable[cnt++] = "config exec " + senha + "#1501*0#";
            }

            // The hotline flag and its three values go to separate codes, 0600 to 0603.
            auxTable[cnt++] = "config exec " + senha + "#0600*" + (iTCform.baseDadosPrincipal.hotline_estado == true ? 1 : 0) + "#";

            auxTable[cnt++] = "config exec " + senha + "#0603*" + iTCform.baseDadosPrincipal.hotline_NumeroHotline + "#";

            auxTable[cnt++] = "config exec " + senha + "#0601*" + iTCform.baseDadosPrincipal.hotline_TempoRetardo + "#";

            auxTable[cnt++] = "config exec " + senha + "#0602*" + iTCform.baseDadosPrincipal.hotline_NumeroTentativas + "#";

            auxTable[cnt++] = "config exec " + senha + "#0700*" + (iTCform.baseDadosPrincipal.discagemRapida_estado == true ? 1 : 0) + "#";

            auxTable[cnt++] = "config exec " + senha + "#0710*" + iTCform.baseDadosPrincipal.impedanciaLinha_valor + "#";

            auxTable[cnt++] = "config exec " + senha + "#0515*" + (iTCform.baseDadosPrincipal.inversaoPolaridade_estado == true ? 1 : 0) + "#";

            auxTable[cnt++] = "config exec " + senha + "#0504*" + (iTCform.baseDadosPrincipal.ocultarID_estado == true ? 1 : 0) + "#";

            auxTable[cnt++] = "config exec " + senha + "#0430*" + (iTCform.baseDadosPrincipal.whitelistOrig_estado == true ? 1 : 0) + "#";

            auxTable[cnt++] = "config exec " + senha + "#0530*" + (iTCform.baseDadosPrincipal.whitelistRec_estado == true ? 1 : 0) + "#";

            // Four list loops of 25 entries each: outgoing whitelist 0431–0455, incoming whitelist
            // 0531–0555, outgoing blacklist 0811–0835 and incoming blacklist 0911–0935. The
            // leading 0 keeps every code at four digits.
            for (int i = 0; i < 25; i++)
            {
                if (!iTCform.baseDadosPrincipal.whitelistOrig_listaNumeros[i].Equals(""))
                {
                    auxTable[cnt++] = "config exec " + senha + "#0" + (431 + i) + "*" + iTCform.baseDadosPrincipal.whitelistOrig_listaNumeros[i] + "#";
                }
                else
                {
                    auxTable[cnt++] = "config exec " + senha + "#0" + (431 + i) + "*#";
                }
            }

            for (int i = 0; i < 25; i++)
            {
                if (!iTCform.baseDadosPrincipal.whitelistRec_listaNumeros[i].Equals(""))
                {
                    auxTable[cnt++] = "config exec " + senha + "#0" + (531 + i) + "*" + iTCform.baseDadosPrincipal.whitelistRec_listaNumeros[i] + "#";
                }
                else
                {
                    auxTable[cnt++] = "config exec " + senha + "#0" + (531 + i) + "*#";
                }
            }

            auxTable[cnt++] = "config exec " + senha + "#0810*" + (iTCform.baseDadosPrincipal.blacklistOrig_estado == true ? 1 : 0) + "#";

            auxTable[cnt++] = "config exec " + senha + "#0910*" + (iTCform.baseDadosPrincipal.blacklistRec_estado == true ? 1 : 0) + "#";

            for (int i = 0; i < 25; i++)
            {
                if (!iTCform.baseDadosPrincipal.blacklistOrig_listaNumeros[i].Equals(""))
                {
                    auxTable[cnt++] = "config exec " + senha + "#0" + (811 + i) + "*" + iTCform.baseDadosPrincipal.blacklistOrig_listaNumeros[i] + "#";
                }
                else
                {
                    auxTable[cnt++] = "config exec " + senha + "#0" + (811 + i) + "*#";
                }
            }

            for (int i = 0; i < 25; i++)
            {
                if (!iTCform.baseDadosPrincipal.blacklistRec_listaNumeros[i].Equals(""))
                {
                    auxTable[cnt++] = "config exec " + senha + "#0" + (911 + i) + "*" + iTCform.baseDadosPrincipal.blacklistRec_listaNumeros[i] + "#";
                }
                else
                {
                    auxTable[cnt++] = "config exec " + senha + "#0" + (911 + i) + "*#";
                }
            }

            // Final command, sent after every setting, which asks the device to store all values.
            auxTable[cnt++] = "config saveall " + senha + "#";

            uploadCommandTable = auxTable;
            #endregion
            return cnt - 1;
        }

        /// <summary>
        /// Waits delayMs_upload, then sends the entry at etapaEnv. The first null slot after
        /// saveall ends the upload through finishUpload.
        /// </summary>
        private void sendUploadCommand(int etapaEnv)
        {
            Thread.Sleep(this.delayMs_upload);

            if (uploadCommandTable[etapaEnv] != null)
            {
                sendStringCommand(uploadCommandTable[etapaEnv]);

            }
            else
            {
                this.finishUpload();
            }


        }

        /// <summary>
        /// Each upload command is expected to produce two reply lines. The first is checked for an
        /// invalid marker, and the second triggers the next command.
        /// </summary>
        private void uploadResponse(String s)
        {
            cntLinhasRecebidas++;

            // A first line containing inval aborts the upload. uploadError sets the state to
            // Inativa, so later lines no longer reach this method.
            if (cntLinhasRecebidas == 1 && s.Contains("inval"))
            {
                this.uploadError();
            }

            // For example, after command 5 the second line resets the count and sends command 6
            // (the current etapaDeEnvio), then raises etapaDeEnvio to 7.
            if (cntLinhasRecebidas == 2)
            {
                cntLinhasRecebidas = 0;
                this.sendUploadCommand(etapaDeEnvio++);
            }
        }

        /// <summary>
        /// Reached from sendUploadCommand on the worker thread. Setting Inativa ends the wait loop
        /// in startUpload.
        /// </summary>
        private void finishUpload()
        {
            this.resetParameters();
            this.timerReadingWritingConfig.Stop();
            estadoPrisatro.setEstadoComunicacao(EstadoConexaoPrisatro.EnumEstadoComunicao.Inativa);
            iTCform.updateMessageInfo("Dados enviados com sucesso!", System.Drawing.Color.YellowGreen);
        }

        /// <summary>
        /// Ends a failed upload. The state is set to Inativa last, after the error message, and
        /// that is when startUpload's loop stops.
        /// </summary>
        public void uploadError()
        {
            this.resetParameters();
            this.timerReadingWritingConfig.Stop();
            if (iTCform.messageInfoIsVisible())
            {
                iTCform.closeMessageInfo();
                iTCform.newMessageInfo("Enviando configurações", "Falha de comunicação.\n\nTente novamente...", (int)TipoMensagem.Erro);
            }
            estadoPrisatro.setEstadoComunicacao(EstadoConexaoPrisatro.EnumEstadoComunicao.Inativa);
        }

        #endregion

        #region Métodos de Auxiliares

        /// <summary>
        /// Reads one line and routes it. During Download or Upload it goes to the transfer
        /// handlers. Otherwise, while the state is Ativa, the current mode decides whether the line
        /// is kept as the single reply, passed on line after line (debug, log), or ignored.
        /// </summary>
        public void DataReceivedHandlerDoWorker()
        {
            try
            {
                // ReadLine blocks until a full line arrives. Any trailing carriage return stays in
                // the text, which is why replies are trimmed or matched with Contains.
                String message = serialPort.ReadLine();

                switch (estadoPrisatro.getEstadoComunicacao())
                {
                    case EstadoConexaoPrisatro.EnumEstadoComunicao.Download:
                        this.downloadResponse(message);
                        break;
                    case EstadoConexaoPrisatro.EnumEstadoComunicao.Upload:
                        this.uploadResponse(message);
                        break;
                    case EstadoConexaoPrisatro.EnumEstadoComunicao.Inativa:
                    default:

                        // In debug mode, lines are shown even while communication is inactive.
                        if (this.modoOperacaoSerial.getModoOperacao() == ModoOperacaoSerial.EnumModoOperacao.debug && estadoPrisatro.getEstadoComunicacao() == EstadoConexaoPrisatro.EnumEstadoComunicao.Inativa)
                        {
                            this.carregarBaseDados(message);
                        }

                        // Single-reply modes set the state to Inativa first. Only the first line
                        // after a command is stored, and later lines fall through to the buffer
                        // discard below.
                        if (estadoPrisatro.getEstadoComunicacao() == EstadoConexaoPrisatro.EnumEstadoComunicao.Ativa)
                        {
                            switch (modoOperacaoSerial.getModoOperacao())
                            {
                                case ModoOperacaoSerial.EnumModoOperacao.VerificarVersaoModuloGSM:
                                    this.estadoPrisatro.setComunicacaoInativa();
                                    this.vetorResposta[0] = message;
                                    this.carregarBaseDados(message);
                                    return;
                                case ModoOperacaoSerial.EnumModoOperacao.EstadoConexaoGSM:
                                    this.estadoPrisatro.setComunicacaoInativa();
                                    this.vetorResposta[0] = message;
                                    this.carregarBaseDados(message);
                                    return;
                                case ModoOperacaoSerial.EnumModoOperacao.AnalizadorBanda:
                                    this.estadoPrisatro.setComunicacaoInativa();
                                    this.vetorResposta[0] = message;
                                    this.carregarBaseDados(message);
                                    return;
                                case ModoOperacaoSerial.EnumModoOperacao.VersaoProduto:
                                    this.estadoPrisatro.setComunicacaoInativa();
                                    this.vetorResposta[0] = message;
                                    this.carregarBaseDados(message);
                                    return;
                                case ModoOperacaoSerial.EnumModoOperacao.Potencia:
                                    this.estadoPrisatro.setComunicacaoInativa();
                                    this.vetorResposta[0] = message;
                                    this.carregarBaseDados(message);
                                    return;
                                case ModoOperacaoSerial.EnumModoOperacao.debug:
                                    this.carregarBaseDados(message);
                                    return;
                                // Firmware update only ends the active state; its reply is not
                                // stored.
                                case ModoOperacaoSerial.EnumModoOperacao.AtualizarFirmware:
                                    this.estadoPrisatro.setComunicacaoInativa();
                                    return;
                                case ModoOperacaoSerial.EnumModoOperacao.VerificarSenha:
                                    this.estadoPrisatro.setComunicacaoInativa();
                                    this.vetorResposta[0] = message;
                                    this.carregarBaseDados(message);
                                    return;
                                case ModoOperacaoSerial.EnumModoOperacao.SubstituirSenha:
                                    this.estadoPrisatro.setComunicacaoInativa();
                                    this.vetorResposta[0] = message;
                                    this.carregarBaseDados(message);
                                    return;
                                // Debug and log modes leave the state Ativa, so every following
                                // line is handled here too.
                                case ModoOperacaoSerial.EnumModoOperacao.visulizarLog:
                                    this.carregarBaseDados(message);
                                    return;
                            }
                        }

                        // A line that no handler claimed causes the rest of the input buffer to be
                        // dropped.
                        serialPort.DiscardInBuffer();
                        break;

                }
            }
            catch (Exception e)
            {
                // Any failure, such as a read on a port closed meanwhile, is logged and the worker
                // keeps polling.
                Console.WriteLine(e.Message + "\n" + e.StackTrace);
            }
        }

        /// <summary>
        /// Polls the port continuously without pausing and reads a line whenever bytes are waiting.
        /// It leaves the loop only after CancelAsync, and it swallows any exception so the loop
        /// keeps running.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            while (true)
            {
                try
                {
                    if (!backgroundWorker1.CancellationPending)
                    {
                        if (serialPort != null)
                        {
                            if (serialPort.IsOpen)
                            {
                                if (serialPort.BytesToRead > 0)
                                {
                                    DataReceivedHandlerDoWorker();
                                }
                            }
                        }
                    }
                    else
                    {
                        break;
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Sends a command character by character followed by CR, but only while the device is in
        /// serial mode. It returns 0 when sent, -1 when disconnected and -2 in any other state. It
        /// also records the mode and user control for the reply.
        /// </summary>
        public int sendStringCommand(string command, ModoOperacaoSerial.EnumModoOperacao modo, UserControl uc, bool aguardarComando)
        {

            // A transfer keeps its Download or Upload state so the worker keeps routing lines to
            // it; any other send marks the link Ativa.
            if (estadoPrisatro.getEstadoComunicacao() != EstadoConexaoPrisatro.EnumEstadoComunicao.Download && estadoPrisatro.getEstadoComunicacao() != EstadoConexaoPrisatro.EnumEstadoComunicao.Upload)
            {
                estadoPrisatro.setEstadoComunicacao(EstadoConexaoPrisatro.EnumEstadoComunicao.Ativa);
            }
            modoOperacaoSerial.setModoOperacao(modo);
            cntLinhasRecebidas = 0;
            userControl = uc;

            // Nothing is written outside serial mode. A missing or closed port is reopened first.
            if (estadoPrisatro.getConectadaModoSerial())
            {
                if (serialPort == null)
                {
                    this.conectarPorta();
                }
                if (!serialPort.IsOpen)
                {
                    this.conectarPorta();
                }

                // Each character is written as its own string through sendStr.
                char[] charArray = command.ToArray();

                for (int i = 0; i < command.Length; i++)
                {
                    sendStr(charArray[i].ToString());
                }

                // Byte 13 is the carriage return that ends every command.
                serialPort.Write(new byte[] { 13 }, 0, 1);

                Console.WriteLine("String enviada");
                return 0;
            }
            else
            {
                if (estadoPrisatro.getDesconectada())
                {
                    Console.WriteLine("Send String NOK - Prisatro desconectada");
                    return -1;
                }
            }
            return -2;
        }

        /// <summary>
        /// Sends a whole command plus CR and returns true if no exception was raised. Unlike the
        /// other overload, it does not require serial mode and does not change the mode. It empties
        /// both buffers first, so stale replies are not counted for the new command.
        /// </summary>
        public bool sendStringCommand(string command)
        {
            if (estadoPrisatro.getEstadoComunicacao() != EstadoConexaoPrisatro.EnumEstadoComunicao.Download && estadoPrisatro.getEstadoComunicacao() != EstadoConexaoPrisatro.EnumEstadoComunicao.Upload)
            {
                estadoPrisatro.setEstadoComunicacao(EstadoConexaoPrisatro.EnumEstadoComunicao.Ativa);
            }

            try
            {
                cntLinhasRecebidas = 0;
                if (serialPort == null)
                {
                    this.conectarPorta();
                }
                if (!serialPort.IsOpen)
                {
                    this.conectarPorta();
                }
                if (serialPort.IsOpen)
                {
                    serialPort.DiscardInBuffer();
                    serialPort.DiscardOutBuffer();
                }

                sendStr(command);
                serialPort.Write(new byte[] { 13 }, 0, 1);
            }
            catch(IOException e)
            {
                // Only an IOException mentioning this port's name is handled as a lost device;
                // other failures just return false.
                if (e.Message.Contains(porta))
                {
                    this.erroFatalIOException();
                    return false;
                }
                return false;
            }
            catch (InvalidOperationException e)
            {
                Console.WriteLine(e.Message);
                return false;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Writes text to the port. An IOException about this port, or any non-IO exception, closes
        /// the link through erroFatalIOException. An unrelated IOException just returns false.
        /// </summary>
        public bool sendStr(string s)
        {
            try
            {
                serialPort.Write(s);
            }
            catch (IOException e)
            {
                Console.WriteLine("Send erro IO: " + e.ToString());
                if (e.Message.Contains(porta))
                {
                    this.erroFatalIOException();
                    return false;
                }
                return false;
            }
            catch (Exception e)
            {
                Console.WriteLine("Send erro: " + e.ToString());
                this.erroFatalIOException();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Builds a new port with the same settings as conectarPorta (115200 baud, no parity, 8
        /// data bits, one stop bit, no handshake) and opens it.
        /// </summary>
        public void resetSerial()
        {
            serialPort = new SerialPort(porta, 115200, Parity.None, 8, StopBits.One);
            serialPort.Handshake = Handshake.None;
            this.openPort();
        }

        /// <summary>
        /// Returns true if the port was already open or opens now. An exception from Open is logged
        /// and gives false.
        /// </summary>
        public bool openPort()
        {
            Console.WriteLine("Open port...");
            if (!serialPort.IsOpen)
            {
                try
                {
                    serialPort.Open();

                }
                catch (Exception ex)
                {
                    Console.WriteLine("Problema na abertura da Porta {0}", porta);
                    Console.WriteLine(ex.Message);
                    Console.Write("Fonte: {0}", ex.Source);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Restarts the watchdog: the retry count goes back to 1 and the tick count to 0, so
        /// another 18 ticks are allowed.
        /// </summary>
        public void resetParameters()
        {
            contTimer = 0;
            this.numeroTentativasLeituraEscrita = 1;
        }

        /// <summary>
        /// Starts the reader worker if needed, then creates and opens the port. It returns
        /// openPort's result only when the port is new, and true whenever a port object already
        /// existed.
        /// </summary>
        public bool conectarPorta()
        {
            Console.WriteLine("Conectando à porta...");
            if (!this.backgroundWorker1.IsBusy)     // O worker já lê a porta (nova tentativa de abertura).
            {
                this.backgroundWorker1.RunWorkerAsync();
            }

            // The worker skips reading while the port is null or closed, so it can be started
            // before the port exists.
            if (serialPort == null)
            {
               serialPort = new SerialPort(porta, 115200, Parity.None, 8, StopBits.One);
               serialPort.Handshake = Handshake.None;
               Console.WriteLine("SerialPort == null - nova porta criada...");
               return this.openPort();
            }
            else
            {
                Console.WriteLine("Porta já existe...");
                if (!serialPort.IsOpen)
                {
                    Console.WriteLine("E já se encontra aberta...");
                    this.openPort();
                }
                return true;
            }
        }

        /// <summary>
        /// Handles loss of the port. It reads the transfer state before closeSerialPort sets it
        /// inactive, so it can still call the matching download or upload error handler. It then
        /// marks the device disconnected and clears the form's port names.
        /// </summary>
        public void erroFatalIOException()
        {
            Console.WriteLine("\nErro fatal IOException\n");
            EstadoConexaoPrisatro.EnumEstadoComunicao estadoComunicacao = this.estadoPrisatro.getEstadoComunicacao();
            closeSerialPort();
            this.estadoPrisatro.setComunicacaoInativa();
            this.estadoPrisatro.setPrisatroDesconectada();

            if (estadoComunicacao == EstadoConexaoPrisatro.EnumEstadoComunicao.Download)
            {
                this.erroAoLerConfiguracoes();
            }

            if (estadoComunicacao == EstadoConexaoPrisatro.EnumEstadoComunicao.Upload)
            {
                this.uploadError();
            }
            // The port-name fields are set to the text "null", not to a null reference.
            this.iTCform.numeroPortaIdentificada = "null";
            this.iTCform.numeroAnteriorPortaIdentificada = "null";
            this.iTCform.estadoPrisatro.setPrisatroDesconectada();
        }

        /// <summary>
        /// Sends the firmware update command and closes the port straight away. conexaoSerialAtiva
        /// logs a reconnection made while the mode is still AtualizarFirmware.
        /// </summary>
        internal void fwUpdate(ConfigAtualizacaoFirmware configAtualizacaoFirmware)
        {
            modoOperacaoSerial.setModoOperacao(ModoOperacaoSerial.EnumModoOperacao.AtualizarFirmware);
            sendStringCommand("config fw update " + iTCform.getSenha() + "#");
            closeSerialPort();
        }

        /// <summary>
        /// Moves itself onto the form's thread when needed, cancels the reader, drops pending data
        /// and disposes the port. It clears the reference on every path, errors included, so the
        /// next send builds a new port.
        /// </summary>
        public void closeSerialPort()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(closeSerialPort));
                return;
            }

            try
            {
                if (serialPort == null) { return; }

                // Cancellation is only a request; the worker stops at its next loop check.
                if (this.backgroundWorker1.IsBusy == true)
                {
                    Console.WriteLine("Cancelando o background worker...");
                    this.backgroundWorker1.CancelAsync();
                }

                if (serialPort.IsOpen)
                {
                    serialPort.DiscardInBuffer();
                    serialPort.DiscardOutBuffer();
                }

                Console.WriteLine("Disposing...");
                // Dispose runs before the open check below, and the field is cleared afterwards in
                // either branch.
                serialPort.Dispose();
                Console.WriteLine("Dispose ok");

                if (serialPort.IsOpen == true)
                {
                    if (serialPort != null)
                    {
                        Console.WriteLine("Fechando a porta serial, aguarde...");
                        serialPort.Close();
                        serialPort = null;
                        Console.WriteLine("Porta fechada com sucesso!");
                    }
                }
                else
                {
                    Console.WriteLine("Porta não aberta, para ser fechada");
                }

                // Clearing the field lets sendStringCommand and conectarPorta recreate the port on
                // the next send.
                serialPort = null;
                this.estadoPrisatro.setComunicacaoInativa();
            }
            catch (IOException e)
            {
                Console.WriteLine("\nExceção na tentativa de fechar a porta serial:");
                Console.Write(e.Message);
                serialPort = null;
            }
            catch (Exception e)
            {
                Console.WriteLine("     Exceção na tentativa de fechar a porta serial:");
                Console.Write(e.Message);
                serialPort = null;
            }
        }

        /// <summary>
        /// Disposes the port and logs any exception instead of throwing it.
        /// </summary>
        private void disposePort()
        {
            try
            {
                serialPort.Dispose();
            }
            catch (Exception e)
            {
                Console.WriteLine("     Exceção na tentativa de fechar a porta serial (dispose):");
                Console.Write(e.Message);
            }
        }

        #endregion

        #region Métodos carregar BD
        /// <summary>
        /// Interprets a reply according to the current mode. Single-reply modes read
        /// vetorResposta[0], which the worker set just before; debug and log modes use the line
        /// passed in.
        /// </summary>
        public void carregarBaseDados(String s)
        {
            int res;
            switch (this.modoOperacaoSerial.getModoOperacao())
            {
                case ModoOperacaoSerial.EnumModoOperacao.VerificarVersaoModuloGSM:
                    iTCform.configAnalisadorBanda.Etapa1_VerificarVersaoModulo(vetorResposta[0]);
                    break;
                case ModoOperacaoSerial.EnumModoOperacao.EstadoConexaoGSM:
                    iTCform.configAnalisadorBanda.Etapa2_VerificarEstadoConexaoGSM(vetorResposta[0]);
                    break;
                case ModoOperacaoSerial.EnumModoOperacao.AnalizadorBanda:
                    iTCform.configAnalisadorBanda.loadData_BandaFreq(vetorResposta[0]);
                    break;
                case ModoOperacaoSerial.EnumModoOperacao.VersaoProduto:
                    // Drops the last two characters and keeps the text after the last '<'. For
                    // example, "abc<1.0xy" becomes "abc<1.0" and gives "1.0". A line shorter than
                    // two characters makes Substring throw, which the worker's catch logs.
                    vetorResposta[0] = vetorResposta[0].Substring(0, vetorResposta[0].Length - 2);
                    split = vetorResposta[0].Split('<');
                    iTCform.versaoProduto = split[split.Length - 1];
                    iTCform.configStatus.loadVersion(iTCform.versaoProduto);
                    System.Threading.Thread.Sleep(200);
                    break;
                case ModoOperacaoSerial.EnumModoOperacao.Potencia:
                    // Tabs, newlines and carriage returns are removed before parsing; a value that
                    // does not parse leaves res at 0.
                    String correctStr = Regex.Replace(vetorResposta[0], @"\t|\n|\r", "");
                    Int32.TryParse(correctStr, out res);
                    if (res >= 0 && res <= 31 && res != 99)
                    {
                        // A reading from 0 to 31 becomes 113 minus twice the value, shown with a
                        // minus sign. For example, 20 gives 113 - 40 = 73, shown as -73, and 0
                        // (including an unparsable line) gives -113. Anything else is shown as 00.
                        res = 113 - (res * 2);
                        iTCform.configAnalisadorBanda.loadData_Potencia("-" + res);
                    }
                    else
                    {
                        iTCform.configAnalisadorBanda.loadData_Potencia("00");
                    }
                    break;
                case ModoOperacaoSerial.EnumModoOperacao.SubstituirSenha:
                    // Acceptance is recognised by the word aceita in the reply; only then does the
                    // form adopt the new password.
                    if (vetorResposta[0].Contains("aceita"))
                    {
                        this.iTCform.substituirSenha();
                        iTCform.configSenha.resultado(true);
                    }
                    else
                    {
                        iTCform.configSenha.resultado(false);
                    }
                    break;
                case ModoOperacaoSerial.EnumModoOperacao.visulizarLog:
                    this.iTCform.configViewLog.loadData(s);
                    break;
                // The reply to the version command doubles as the password check: a reply
                // containing incorr means rejected. On acceptance the device is put in serial
                // mode, and after a 200 ms pause the product version is requested.
                case ModoOperacaoSerial.EnumModoOperacao.VerificarSenha:
                    Int32 senhaInp = 0;
                    if (estadoPrisatro.getAguardandoSenha())
                    {
                        // Uses slot 1 when slot 0 is empty. The worker fills slot 0 before calling
                        // here, so slot 0 is normally used.
                        if (vetorResposta[0] == null)
                        {
                            senhaInp = 1;
                        }
                        else
                        {
                            senhaInp = 0;
                        }
                        if (vetorResposta[senhaInp].Contains("incorr"))//Senha inválida
                        {
                            iTCform.showGetSenha(false);
                        }
                        else //Senha válida
                        {
                            estadoPrisatro.setPrisatroModoSerial();
                            System.Threading.Thread.Sleep(200);
                            lerConfiguracoes(ModoOperacaoSerial.EnumModoOperacao.VersaoProduto);
                        }
                    }
                    else
                    {
                        // Outside the awaiting-password state, a rejection only switches the
                        // application to waiting for a password; the form is not asked to show a
                        // prompt here.
                        if (vetorResposta[senhaInp].Contains("incorr"))//Senha inválida
                        {
                            estadoPrisatro.setAplicacaoAguardandoSenha();
                        }
                        else //Senha válida
                        {
                            estadoPrisatro.setPrisatroModoSerial();
                            System.Threading.Thread.Sleep(200);
                            lerConfiguracoes(ModoOperacaoSerial.EnumModoOperacao.VersaoProduto);
                        }
                    }
                    break;
                case ModoOperacaoSerial.EnumModoOperacao.debug:
                    this.iTCform.configViewLog.loadData(s);
                    break;
                case ModoOperacaoSerial.EnumModoOperacao.WhitelistBlacklist:
                    break;
                case ModoOperacaoSerial.EnumModoOperacao.ImpedanciaLinha:
                    break;
                case ModoOperacaoSerial.EnumModoOperacao.inativo:
                    break;
                case ModoOperacaoSerial.EnumModoOperacao.Blacklist:
                    break;
                case ModoOperacaoSerial.EnumModoOperacao.TempoDeDiscagem:
                    break;
                case ModoOperacaoSerial.EnumModoOperacao.DiscagemRapida:
                    break;
                default:
                    break;
            }
        }

        #endregion

        #region Métodos lerConfiguracoes e SubstituirSenha

        /// <summary>
        /// Sends the password change with the current password and the new one twice. The reply is
        /// handled by the SubstituirSenha case in carregarBaseDados, which relies on
        /// iTCform.novaSenha stored here.
        /// </summary>
        public void substituirSenha(String senhaAtual, String novaSenha)
        {
            modoOperacaoSerial.setModoOperacao(ModoOperacaoSerial.EnumModoOperacao.SubstituirSenha);
            iTCform.novaSenha = novaSenha;
            // A fresh two-slot array lets the worker store the reply line for carregarBaseDados.
            vetorResposta = new String[2];
            sendStringCommand("config exec " + senhaAtual + "#0211*" + iTCform.novaSenha + "*" + iTCform.novaSenha + "#");
        }

        /// <summary>
        /// Sets the mode first so the worker interprets the reply correctly, then sends that mode's
        /// command. Single-reply modes get a fresh two-slot vetorResposta. Modes without a command
        /// only change the mode.
        /// </summary>
        public void lerConfiguracoes(ModoOperacaoSerial.EnumModoOperacao modo)
        {
            modoOperacaoSerial.setModoOperacao(modo);
            switch (modo)
            {
                case ModoOperacaoSerial.EnumModoOperacao.VerificarVersaoModuloGSM:
                    vetorResposta = new String[2];
                    sendStringCommand("AT+GMR");
                    break;
                case ModoOperacaoSerial.EnumModoOperacao.EstadoConexaoGSM:
                    vetorResposta = new String[2];
                    sendStringCommand("AT+CREG?");
                    break;
                case ModoOperacaoSerial.EnumModoOperacao.AnalizadorBanda:
                    vetorResposta = new String[2];
                    sendStringCommand("AT#RFSTS");
                    break;
                case ModoOperacaoSerial.EnumModoOperacao.VersaoProduto:
                    vetorResposta = new String[2];
                    sendStringCommand("config print version " + iTCform.getSenha() + "#");
                    break;
                case ModoOperacaoSerial.EnumModoOperacao.Potencia:
                    vetorResposta = new String[2];
                    sendStringCommand("config print signal " + iTCform.getSenha() + "#");
                    break;
                case ModoOperacaoSerial.EnumModoOperacao.SubstituirSenha:
                    vetorResposta = new String[2];
                    sendStringCommand("config exec " + iTCform.getSenha() + "#0211*" + iTCform.novaSenha + "*" + iTCform.novaSenha + "#");
                    break;
                case ModoOperacaoSerial.EnumModoOperacao.visulizarLog:
                    // Turns logging on or off depending on whether the log view is already
                    // running.
                    if (!iTCform.configViewLog.running())
                    {
                        sendStringCommand("config enable " + iTCform.getSenha() + "#log");
                    }
                    else
                    {
                        sendStringCommand("config disable " + iTCform.getSenha() + "#log");
                    }
                    break;
                // The password check and the version query send the same command; only the mode,
                // and so the reply handling, differ.
                case ModoOperacaoSerial.EnumModoOperacao.VerificarSenha:
                    vetorResposta = new String[2];
                    sendStringCommand("config print version " + iTCform.getSenha() + "#");
                    break;
                case ModoOperacaoSerial.EnumModoOperacao.AtualizarFirmware:
                    sendStringCommand("config fw update " + iTCform.getSenha() + "#");
                    break;
                case ModoOperacaoSerial.EnumModoOperacao.WhitelistBlacklist:
                    break;
                case ModoOperacaoSerial.EnumModoOperacao.ImpedanciaLinha:
                    break;
                case ModoOperacaoSerial.EnumModoOperacao.inativo:
                    break;
                case ModoOperacaoSerial.EnumModoOperacao.debug:
                    break;
                case ModoOperacaoSerial.EnumModoOperacao.Blacklist:
                    break;
                case ModoOperacaoSerial.EnumModoOperacao.TempoDeDiscagem:
                    break;
                case ModoOperacaoSerial.EnumModoOperacao.DiscagemRapida:
                    break;
                default:
                    break;
            }
        }
        #endregion
    }
}
