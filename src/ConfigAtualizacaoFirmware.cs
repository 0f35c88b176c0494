/*
 * Runs a firmware update for a PRISATRO device from a WinForms control. Opening a .bin file loads
 * its bytes, checks their vector sum, pulls a version tag out of them and compares it with
 * iTCform's product version. The update button sets iTCform.modoFirmwareUpdate and passes this
 * control to the serial connection's fwUpdate. Progress then arrives as steps 1 to 4 through
 * stepProgress, while a one-second timer cancels any step that stalls.
 */
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace VelveBex {
    public class ConfigAtualizacaoFirmware : UserControl {
        /// <summary>
        /// Holds the bytes of the last file opened. changeFirmware writes these same bytes, so a
        /// file must be opened before it runs.
        /// </summary>
        Firmware firmware;
        Controles.EstadoConexaoPrisatro estadoPrisatro;
        Conexao portaSerial;
        /// <summary>
        /// Seconds spent in the current step. Each timer tick adds one, and stepProgress and
        /// finalizarAtualizacao reset it to zero.
        /// </summary>
        int timerCount;
        ITCform iTCform;

        System.ComponentModel.IContainer components;
        TextBox textBoxFilePath;
        Label labelAbrirArquivo;
        Button buttonAbrirArquivo;
        ProgressBar progressBar;
        Button buttonFirmwareUpdate;
        System.Windows.Forms.Timer timer1;
        GroupBox groupBoxAbrirArquivo;
        PanelTextBox panelTextBox1;
        Panel panel1;
        Label label4;
        Label label3;
        LinePanel linePanel2;
        Label label1;
        LinePanel linePanel1;
        Label label2;
        TextBox textBoxVersaoProduto;
        PanelTextBox panelTextBox3;
        TextBox textBoxVersaoArquivo;
        PanelTextBox panelTextBox2;
        Label labelStatusAtaulizacao;
        Label label5;

        public ConfigAtualizacaoFirmware(ITCform iTCform) {
            this.iTCform = iTCform;
            portaSerial = iTCform.conexao;
            InitializeComponent();
            firmware = new Firmware();
            timer1.Interval = 1000;  // 1 segundo de período
            progressBar.Maximum = 4; // Passos.
            progressBar.Step = 1;    // Passo de atualização da barra de progresso.
        }

        void buttonAbrir_Click(object sender, EventArgs e) // evento para abrir o arquivo
        {
            OpenFileDialog openfile = new OpenFileDialog();
            openfile.Title = "Abrir Firmware";
            openfile.Filter = "Arquivos binários (*.bin)|*.bin";

            if (openfile.ShowDialog() == DialogResult.OK) {
                progressBar.Value = 0; // Zerar a barra de progresso.
                setStatusText("...", Color.Gray); // Zerar o status.
                timerCount = 0;
                string fileName = openfile.FileName;
                Console.WriteLine(fileName);
                textBoxFilePath.Clear();
                textBoxFilePath.AppendText(fileName);
                // Replaces any earlier bytes with the whole file. The vector check and
                // readFirmwareVersion both read from this buffer.
                firmware.ReadFirmwareFromFile(fileName);
                if (firmware.IsFirmwareVectorSumGood()) {     // Se a soma dos vetores de interrupção na primeira região da memória for nula, válido!
                    string versaoProduto = iTCform.versaoProduto;
                    // The path argument is not read; the version comes from the bytes just loaded,
                    // so this call must follow ReadFirmwareFromFile.
                    string versaoArquivo = readFirmwareVersion(fileName);
                    // System.Version throws on text the unanchored regex still accepts, such as
                    // "v1.2.3", or on an empty product version. The exception is only logged, and
                    // the file is still offered for update.
                    try {
                        if (regexVersion(versaoArquivo)) {

                            compareFirmwareVersions(versaoArquivo, versaoProduto);
                        }
                    } catch (Exception ex) {
                        Console.Write(ex.Message);
                    }
                    textBoxVersaoProduto.Text = versaoProduto;
                    textBoxVersaoArquivo.Clear();
                    textBoxVersaoArquivo.Text = versaoArquivo;
                    setStatusText("Firmware ok, aguardando atualização.", Color.Gray);
                    setENButtonFwUpdate(true);
                }
                else {
                    setStatusText("Firmware inválido.", Color.Red);
                    setENButtonFwUpdate(false);
                }

            }
        }

        /// <summary>
        /// Compares numerically, so 1.10.0 ranks above 1.9.0. Only a downgrade shows a message to
        /// the user; equal or newer versions are just logged.
        /// </summary>
        private void compareFirmwareVersions(string arquivo, string produto) {

            System.Version vArquivo = new System.Version(arquivo);
            System.Version vProduto = new System.Version(produto);
            int compare = vArquivo.CompareTo(vProduto);

            if (compare > 0) {
                Console.WriteLine("versão OK - superior à presente no produto.");
            }
            else if (compare < 0) {
                iTCform.newMessageInfo("Atenção", "A versão deste arquivo é inferior à presente no produto.", 0);
                Console.WriteLine("downgrade");
            }
            else {
                Console.WriteLine("iguais");
            }
        }
        private bool regexVersion(string ver) {
            Regex rx = new Regex(@"\d+\.\d+\.\d+",
            RegexOptions.None);

            if (rx.IsMatch(ver)) {
                return true;
            }
            else {
                return false;
            }
        }

        /// <summary>
        /// Scans the loaded bytes for the marker and keeps the offset of its last occurrence. It
        /// reads 25 ASCII bytes from there and returns the text between the first '&lt;' and the
        /// first '&gt;'. For example, "SW_PRISATRO_LITE&lt;1.2.3&gt;..." splits on '&gt;' to
        /// "SW_PRISATRO_LITE&lt;1.2.3", and then on '&lt;' to "1.2.3". An offset of 0 counts as not
        /// found.
        /// </summary>
        private string readFirmwareVersion(string path) {
            byte[] fwdata = firmware.GetFirmware();
            int chindex = 0;
            int vindex = 0;
            int versionfound = 0;
            byte[] searchpattern = System.Text.Encoding.UTF8.GetBytes("SW_PRISATRO_LITE");

            for (chindex = 0; chindex <= fwdata.Length - searchpattern.Length; chindex++) {
                if (fwdata[chindex] == searchpattern[0]) {
                    // Advances vindex while bytes keep matching; it reaches the pattern length
                    // only on a full match. The outer loop bound keeps chindex + vindex inside the
                    // array.
                    for (vindex = 1; vindex < searchpattern.Length && fwdata[chindex + vindex] == searchpattern[vindex]; vindex++) {
                        ;
                    }
                    if (vindex == searchpattern.Length) {
                        Console.WriteLine("String de versão encontrada em: {0}.", chindex);
                        versionfound = chindex;
                    }
                }
            }
            if (versionfound != 0) {
                string verfinal = System.Text.Encoding.ASCII.GetString(fwdata, versionfound, 25);
                string[] split1 = verfinal.Split('>');
                string[] split2 = split1[0].Split('<');
                verfinal = split2[1];
                return verfinal;
            }
            return "Não disponível.";
        }

        public void setENButtonFwUpdate(bool permissao) {
            if (permissao) {
                buttonFirmwareUpdate.Enabled = true;
            }
            else {
                buttonFirmwareUpdate.Enabled = false;
            }
        }

        private void buttonFirmwareUpdate_Click(object sender, EventArgs e) {
            // estadoPrisatro must already have been set through setEstadoPrisatro. The update
            // starts only while the device is connected in serial mode.
            if (estadoPrisatro.getConectadaModoSerial()) {
                iTCform.modoFirmwareUpdate = true;
                // Disabling the button blocks a second start during a run. stepProgress(1) starts
                // the stall timer before the command is sent.
                buttonFirmwareUpdate.Enabled = false;
                stepProgress(1);
                enviarComandoModoProgramacao();
            }
            else {
                setStatusText("Prisatro não conectada. Não é possível iniciar a operação.", Color.Orange);
            }

        }

        private void enviarComandoModoProgramacao() {
            portaSerial.fwUpdate(this);
        }




        // - - - - - RETORNO DA ATUALIZAÇÃO DO FIRMWARE - - - - - - - 

        internal void setEstadoPrisatro(Controles.EstadoConexaoPrisatro estadoPrisatro) {
            this.estadoPrisatro = estadoPrisatro;
        }


        /// <summary>
        /// Off the UI thread, text and colour go through two separate blocking Invoke calls. On the
        /// UI thread they are set directly.
        /// </summary>
        private void setStatusText(String s, Color color) {
            if (this.labelStatusAtaulizacao.InvokeRequired) {
                this.Invoke(new Action<string>(atualizaStatusInvoke), s);
                this.Invoke(new Action<Color>(atualizaColorStatusInvoke), color);
            }
            else {
                Console.WriteLine("atualiza status comum: " + s);
                labelStatusAtaulizacao.Text = s;
                labelStatusAtaulizacao.ForeColor = color;
            }
            this.Refresh();
        }

        private void atualizaStatusInvoke(string s) {
            Console.WriteLine("atualiza status s invoke: " + s);
            labelStatusAtaulizacao.Text = s;
        }
        private void atualizaColorStatusInvoke(Color color) {
            Console.WriteLine("atualiza status color invoke");
            labelStatusAtaulizacao.ForeColor = color;
        }

        /// <summary>
        /// Only step 1 is set inside this class; later steps come through this public method.
        /// Resetting timerCount gives each step its own full wait in timer1_Tick, and the step goes
        /// straight into the progress bar, whose Maximum is 4.
        /// </summary>
        public void stepProgress(int step) {
            timerCount = 0;
            progressBar.Value = step;
            switch (step) {
                case 1:
                    setStatusText("Atualização iniciada. Isto pode levar alguns minutos.", Color.Gray);
                    timer1.Start();
                    break;
                case 2:
                    setStatusText("Alternando para o modo drive.", Color.Gray);
                    break;
                case 3:
                    setStatusText("Finalizando a operação, aguarde...", Color.Gray);
                    break;
                case 4:
                    setStatusText("Firmware gravado com sucesso!", Color.Green);
                    iTCform.newMessageInfo("Processo concluído.", "Firmware gravado com sucesso!\n\nDesconecte a PRISATRO e conecte-a novamente.", 0);
                    break;
                default: break;
            }
            this.Refresh();
        }
        /// <summary>
        /// Reads the current step from the progress bar value. Because the check comes before the
        /// increment, step 1 is cancelled on the tick where timerCount is 81, about 81 seconds in.
        /// Steps 2 and 3 get about 21 seconds. At step 4, the next tick resets the control.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e) {
            int step = progressBar.Value;
            switch (step) {
                case 1:     //espera pelo segundo passo por 80s
                    if (timerCount > 80) {
                        setENButtonFwUpdate(true);
                        cancelarAtualizacao();
                    }
                    break;
                case 2:     //espera pelo terceiro passo por 20s
                    if (timerCount > 20) {
                        setENButtonFwUpdate(true);
                        cancelarAtualizacao();
                    }
                    break;
                case 3:     //espera pelo quarto passo por 20s
                    if (timerCount > 20) {
                        setENButtonFwUpdate(true);
                        cancelarAtualizacao();
                    }
                    break;
                case 4:
                    timer1.Stop();
                    finalizarAtualizacao();
                    setENButtonFwUpdate(false);
                    break;
                default: break;
            }
            timerCount++;
        }//timer1

        /// <summary>
        /// finalizarAtualizacao disables the update button, so it is enabled again afterwards to
        /// allow a retry with the loaded file.
        /// </summary>
        private void cancelarAtualizacao() {
            setStatusText("Problema na atualização. Tente novamente...", Color.Tomato);
            iTCform.newMessageInfo("Problema na atualização.", "Foi identificado um problema durante a atualização do firmware.\n\nDesligue a PRISATRO 4100 e ligue-a novamente.", 0);
            finalizarAtualizacao();
            setENButtonFwUpdate(true);  // Permite tentar novamente.
        }
        /// <summary>
        /// Stops the timer, zeroes the counter and progress bar, and clears the form's update flag.
        /// Callers that allow a retry re-enable the button afterwards.
        /// </summary>
        private void finalizarAtualizacao() {
            timer1.Stop();
            timerCount = 0;             // Zerar contador do timer.
            progressBar.Value = 0;      // Zerar a barra de progresso.
            iTCform.modoFirmwareUpdate = false;
            setENButtonFwUpdate(false);
            this.Refresh();
        }

        /// <summary>
        /// Appends \firmware.bin to the drive string, so "E:" becomes "E:\firmware.bin". It returns
        /// false if the write throws, and that failure also cancels the update.
        /// </summary>
        public bool changeFirmware(String unidadeUSB) {
            string firmwareBinPath = unidadeUSB + @"\firmware.bin";
            return UpdateFirmwareFromPath(firmwareBinPath);
        }

        private bool UpdateFirmwareFromPath(String firmwareBinPath) {
            try {
                System.Console.WriteLine("_____ Gravação OK! _____ Unidade: " + firmwareBinPath);
                firmware.WriteFirmwareToFile(firmwareBinPath);
                return true;
            }
            catch (Exception error) {
                System.Console.WriteLine("Problema durante a atualizado dos dados." + error.Message);
                cancelarAtualizacao();
                return false;
            }
        }

        //Botão retirado do formulário dev
        private void button1_Click(object sender, EventArgs e) {
            System.Console.WriteLine("LoadUSB()");
            UsbEject.VolumeDeviceClass volumes = new UsbEject.VolumeDeviceClass();
            // Shows one message box for each disk, across all volumes, whose friendly name
            // contains "NXP".
            foreach (UsbEject.Volume volume in volumes.Devices) {
                foreach (UsbEject.Device disk in volume.Disks) {
                    if (disk.FriendlyName.Contains("NXP")) {
                        MessageBox.Show("Encontrou device NXP");
                    }
                }
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires both button clicks and the timer tick. The update button
        /// starts disabled and is enabled once a file passes the vector check.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.textBoxFilePath = new TextBox();
            this.labelAbrirArquivo = new Label();
            this.buttonAbrirArquivo = new Button();
            this.progressBar = new ProgressBar();
            this.buttonFirmwareUpdate = new Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.groupBoxAbrirArquivo = new GroupBox();
            this.labelStatusAtaulizacao = new Label();
            this.label5 = new Label();
            this.textBoxVersaoProduto = new TextBox();
            this.panelTextBox3 = new PanelTextBox();
            this.textBoxVersaoArquivo = new TextBox();
            this.panelTextBox2 = new PanelTextBox();
            this.label4 = new Label();
            this.label3 = new Label();
            this.linePanel2 = new LinePanel();
            this.label1 = new Label();
            this.linePanel1 = new LinePanel();
            this.label2 = new Label();
            this.panelTextBox1 = new PanelTextBox();
            this.panel1 = new Panel();
            this.groupBoxAbrirArquivo.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBoxFilePath
            // 
            this.textBoxFilePath.BackColor = Color.White;
            this.textBoxFilePath.BorderStyle = BorderStyle.None;
            this.textBoxFilePath.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBoxFilePath.ForeColor = Color.Gray;
            this.textBoxFilePath.ImeMode = ImeMode.NoControl;
            this.textBoxFilePath.Location = new Point(142, 59);
            this.textBoxFilePath.MaxLength = 1000;
            this.textBoxFilePath.Name = "textBoxFilePath";
            this.textBoxFilePath.ReadOnly = true;
            this.textBoxFilePath.Size = new Size(315, 15);
            this.textBoxFilePath.TabIndex = 1;
            // 
            // labelAbrirArquivo
            // 
            this.labelAbrirArquivo.AutoSize = true;
            this.labelAbrirArquivo.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelAbrirArquivo.ForeColor = Color.DimGray;
            this.labelAbrirArquivo.Location = new Point(15, 59);
            this.labelAbrirArquivo.Name = "labelAbrirArquivo";
            this.labelAbrirArquivo.Size = new Size(112, 16);
            this.labelAbrirArquivo.TabIndex = 3;
            this.labelAbrirArquivo.Text = "Local do Arquivo:";
            // 
            // buttonAbrirArquivo
            // 
            this.buttonAbrirArquivo.BackColor = Color.FromArgb(243, 243, 243);
            this.buttonAbrirArquivo.FlatAppearance.BorderColor = Color.Silver;
            this.buttonAbrirArquivo.FlatAppearance.MouseDownBackColor = Color.FromArgb(212, 212, 212);
            this.buttonAbrirArquivo.FlatAppearance.MouseOverBackColor = Color.FromArgb(231, 231, 231);
            this.buttonAbrirArquivo.FlatStyle = FlatStyle.Flat;
            this.buttonAbrirArquivo.Font = new Font("Segoe UI", 9F);
            this.buttonAbrirArquivo.ForeColor = Color.DimGray;
            this.buttonAbrirArquivo.ImeMode = ImeMode.NoControl;
            this.buttonAbrirArquivo.Location = new Point(470, 55);
            this.buttonAbrirArquivo.Margin = new Padding(0);
            this.buttonAbrirArquivo.Name = "buttonAbrirArquivo";
            this.buttonAbrirArquivo.Size = new Size(97, 25);
            this.buttonAbrirArquivo.TabIndex = 2;
            this.buttonAbrirArquivo.Text = "Abrir arquivo";
            this.buttonAbrirArquivo.UseVisualStyleBackColor = true;
            this.buttonAbrirArquivo.Click += new EventHandler(this.buttonAbrir_Click);
            // 
            // progressBar
            // 
            this.progressBar.Cursor = Cursors.Arrow;
            this.progressBar.Location = new Point(18, 266);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new Size(549, 15);
            this.progressBar.TabIndex = 11;
            // 
            // buttonFirmwareUpdate
            // 
            this.buttonFirmwareUpdate.BackColor = Color.FromArgb(243, 243, 243);
            this.buttonFirmwareUpdate.Enabled = false;
            this.buttonFirmwareUpdate.FlatAppearance.BorderColor = Color.Silver;
            this.buttonFirmwareUpdate.FlatAppearance.MouseDownBackColor = Color.FromArgb(212, 212, 212);
            this.buttonFirmwareUpdate.FlatAppearance.MouseOverBackColor = Color.FromArgb(231, 231, 231);
            this.buttonFirmwareUpdate.FlatStyle = FlatStyle.Flat;
            this.buttonFirmwareUpdate.Font = new Font("Segoe UI", 9F);
            this.buttonFirmwareUpdate.ForeColor = Color.DimGray;
            this.buttonFirmwareUpdate.ImeMode = ImeMode.NoControl;
            this.buttonFirmwareUpdate.Location = new Point(437, 217);
            this.buttonFirmwareUpdate.Name = "buttonFirmwareUpdate";
            this.buttonFirmwareUpdate.Size = new Size(130, 25);
            this.buttonFirmwareUpdate.TabIndex = 3;
            this.buttonFirmwareUpdate.Text = "Atualizar Firmware";
            this.buttonFirmwareUpdate.UseVisualStyleBackColor = true;
            this.buttonFirmwareUpdate.Click += new EventHandler(this.buttonFirmwareUpdate_Click);
            // 
            // timer1
            // 
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // groupBoxAbrirArquivo
            // 
            this.groupBoxAbrirArquivo.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.groupBoxAbrirArquivo.Controls.Add(this.labelStatusAtaulizacao);
            this.groupBoxAbrirArquivo.Controls.Add(this.label5);
            this.groupBoxAbrirArquivo.Controls.Add(this.buttonFirmwareUpdate);
            this.groupBoxAbrirArquivo.Controls.Add(this.textBoxVersaoProduto);
            this.groupBoxAbrirArquivo.Controls.Add(this.progressBar);
            this.groupBoxAbrirArquivo.Controls.Add(this.panelTextBox3);
            this.groupBoxAbrirArquivo.Controls.Add(this.textBoxVersaoArquivo);
            this.groupBoxAbrirArquivo.Controls.Add(this.panelTextBox2);
            this.groupBoxAbrirArquivo.Controls.Add(this.label4);
            this.groupBoxAbrirArquivo.Controls.Add(this.label3);
            this.groupBoxAbrirArquivo.Controls.Add(this.linePanel2);
            this.groupBoxAbrirArquivo.Controls.Add(this.label1);
            this.groupBoxAbrirArquivo.Controls.Add(this.linePanel1);
            this.groupBoxAbrirArquivo.Controls.Add(this.label2);
            this.groupBoxAbrirArquivo.Controls.Add(this.textBoxFilePath);
            this.groupBoxAbrirArquivo.Controls.Add(this.panelTextBox1);
            this.groupBoxAbrirArquivo.Controls.Add(this.buttonAbrirArquivo);
            this.groupBoxAbrirArquivo.Controls.Add(this.labelAbrirArquivo);
            this.groupBoxAbrirArquivo.ForeColor = Color.Gray;
            this.groupBoxAbrirArquivo.Location = new Point(0, 0);
            this.groupBoxAbrirArquivo.Name = "groupBoxAbrirArquivo";
            this.groupBoxAbrirArquivo.Size = new Size(578, 300);
            this.groupBoxAbrirArquivo.TabIndex = 16;
            this.groupBoxAbrirArquivo.TabStop = false;
            this.groupBoxAbrirArquivo.Text = "Carregar firmware";
            // 
            // labelStatusAtaulizacao
            // 
            this.labelStatusAtaulizacao.AutoSize = true;
            this.labelStatusAtaulizacao.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelStatusAtaulizacao.ForeColor = Color.DimGray;
            this.labelStatusAtaulizacao.Location = new Point(69, 224);
            this.labelStatusAtaulizacao.Name = "labelStatusAtaulizacao";
            this.labelStatusAtaulizacao.Size = new Size(17, 16);
            this.labelStatusAtaulizacao.TabIndex = 40;
            this.labelStatusAtaulizacao.Text = "...";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = Color.DimGray;
            this.label5.Location = new Point(15, 224);
            this.label5.Name = "label5";
            this.label5.Size = new Size(48, 16);
            this.label5.TabIndex = 39;
            this.label5.Text = "Status:";
            // 
            // textBoxVersaoProduto
            // 
            this.textBoxVersaoProduto.BackColor = Color.White;
            this.textBoxVersaoProduto.BorderStyle = BorderStyle.None;
            this.textBoxVersaoProduto.Enabled = false;
            this.textBoxVersaoProduto.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBoxVersaoProduto.ForeColor = Color.Gray;
            this.textBoxVersaoProduto.Location = new Point(142, 131);
            this.textBoxVersaoProduto.MaxLength = 2;
            this.textBoxVersaoProduto.Name = "textBoxVersaoProduto";
            this.textBoxVersaoProduto.Size = new Size(141, 15);
            this.textBoxVersaoProduto.TabIndex = 4;
            // 
            // panelTextBox3
            // 
            this.panelTextBox3.BackColor = Color.White;
            this.panelTextBox3.BorderColor = Color.FromArgb(200, 200, 200);
            this.panelTextBox3.Location = new Point(137, 128);
            this.panelTextBox3.Name = "panelTextBox3";
            this.panelTextBox3.Size = new Size(153, 22);
            this.panelTextBox3.TabIndex = 0;
            // 
            // textBoxVersaoArquivo
            // 
            this.textBoxVersaoArquivo.BackColor = Color.White;
            this.textBoxVersaoArquivo.BorderStyle = BorderStyle.None;
            this.textBoxVersaoArquivo.Enabled = false;
            this.textBoxVersaoArquivo.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBoxVersaoArquivo.ForeColor = Color.Gray;
            this.textBoxVersaoArquivo.Location = new Point(142, 97);
            this.textBoxVersaoArquivo.MaxLength = 2;
            this.textBoxVersaoArquivo.Name = "textBoxVersaoArquivo";
            this.textBoxVersaoArquivo.Size = new Size(141, 15);
            this.textBoxVersaoArquivo.TabIndex = 0;
            // 
            // panelTextBox2
            // 
            this.panelTextBox2.BackColor = Color.White;
            this.panelTextBox2.BorderColor = Color.FromArgb(200, 200, 200);
            this.panelTextBox2.Enabled = false;
            this.panelTextBox2.Location = new Point(137, 94);
            this.panelTextBox2.Name = "panelTextBox2";
            this.panelTextBox2.Size = new Size(153, 22);
            this.panelTextBox2.TabIndex = 38;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = Color.DimGray;
            this.label4.Location = new Point(15, 130);
            this.label4.Name = "label4";
            this.label4.Size = new Size(88, 16);
            this.label4.TabIndex = 35;
            this.label4.Text = "Versão Atual:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = Color.DimGray;
            this.label3.Location = new Point(15, 96);
            this.label3.Name = "label3";
            this.label3.Size = new Size(122, 16);
            this.label3.TabIndex = 34;
            this.label3.Text = "Versão do arquivo:";
            // 
            // linePanel2
            // 
            this.linePanel2.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.linePanel2.Border3DStyle = Border3DStyle.Raised;
            this.linePanel2.BorderSide = Border3DSide.Top;
            this.linePanel2.Location = new Point(18, 194);
            this.linePanel2.Name = "linePanel2";
            this.linePanel2.Size = new Size(551, 10);
            this.linePanel2.TabIndex = 33;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = Color.DimGray;
            this.label1.Location = new Point(15, 176);
            this.label1.Name = "label1";
            this.label1.Size = new Size(117, 16);
            this.label1.TabIndex = 32;
            this.label1.Text = "Atualizar Firmware";
            // 
            // linePanel1
            // 
            this.linePanel1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.linePanel1.Border3DStyle = Border3DStyle.Raised;
            this.linePanel1.BorderSide = Border3DSide.Top;
            this.linePanel1.Location = new Point(16, 38);
            this.linePanel1.Name = "linePanel1";
            this.linePanel1.Size = new Size(551, 10);
            this.linePanel1.TabIndex = 31;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = Color.DimGray;
            this.label2.Location = new Point(13, 20);
            this.label2.Name = "label2";
            this.label2.Size = new Size(159, 16);
            this.label2.TabIndex = 30;
            this.label2.Text = "Informações do Firmware";
            // 
            // panelTextBox1
            // 
            this.panelTextBox1.BackColor = Color.White;
            this.panelTextBox1.BorderColor = Color.FromArgb(200, 200, 200);
            this.panelTextBox1.Location = new Point(137, 56);
            this.panelTextBox1.Name = "panelTextBox1";
            this.panelTextBox1.Size = new Size(327, 22);
            this.panelTextBox1.TabIndex = 29;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.panel1.BackColor = Color.Transparent;
            this.panel1.Controls.Add(this.groupBoxAbrirArquivo);
            this.panel1.Location = new Point(4, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(581, 303);
            this.panel1.TabIndex = 18;
            // 
            // ConfigAtualizacaoFirmware
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.panel1);
            this.Name = "ConfigAtualizacaoFirmware";
            this.Size = new Size(585, 310);
            this.groupBoxAbrirArquivo.ResumeLayout(false);
            this.groupBoxAbrirArquivo.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
