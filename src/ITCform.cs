using System;
using System.Threading;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Management;
using System.Windows.Forms;
using VelveBex.Controles;
using VelveBex.Properties;
using iTuner;
using VelveBex.Forms.TempMessage;
using UsbEject;
using VelveBex.Forms.Configuracoes;
using VelveBex.Forms;

namespace VelveBex
{
    //Classe principal para desenvolvimento de métodos.
    public class ITCform : Form
    {


        /// <summary>
        /// Replaced by a new MsgInfo on every newMessageInfo or newMessageLoading call, so
        /// updateMessageInfo, closeMessageInfo and messageInfoIsVisible always act on the latest
        /// message window; until then they act on the instance the constructor creates.
        /// </summary>
        public MsgInfo msgInfo;
        /// <summary>
        /// Connection state, created in the constructor before the configuration controls; it is
        /// read by verificarEstadoPrisatro, prisatroDetectadaConexaoDesconexao and UsbStateChanged,
        /// and set to drive mode or disconnected by UsbStateChanged.
        /// </summary>
        public EstadoConexaoPrisatro estadoPrisatro;

        /// <summary>
        /// The side button shown as active (cyan border, disabled); setConfigActive restores it
        /// when another button is pressed. It stays null until the first button click, and menu
        /// items pass null, so they leave it unchanged.
        /// </summary>
        private Button lastButton;
        /// <summary>
        /// The single configuration control currently shown in panelDisplayFuncoes; setConfigActive
        /// hides it before showing the next one, so only one stacked control is visible at a time.
        /// </summary>
        private UserControl lastUserControlViewed;
        /// <summary>
        /// Side panel currently shown by setMenuActive; null until the first call, in which case
        /// nothing is hidden.
        /// </summary>
        private PanelBorder lastMenuPanelViewed;
        /// <summary>
        /// Serial link object used for reading, uploading, factory reset, password checks and
        /// serial connect or disconnect; it receives this form in its constructor.
        /// </summary>
        public Conexao conexao;

        /// <summary>
        /// Source of the StateChanged events handled by UsbStateChanged, which drive the firmware
        /// update through the device's USB-drive mode.
        /// </summary>
        private UsbManager usbManager;
        /// <summary>
        /// Disk found by loadUSB whose friendly name contains the fixed marker; ejetarDrive ejects
        /// it after a firmware write.
        /// </summary>
        private Device devicePRISATRO;

        /// <summary>
        /// When true, a USB drive arrival runs the firmware write in UsbStateChanged, and serial
        /// arrivals are ignored by prisatroDetectadaConexaoDesconexao while serial removals are
        /// still handled.
        /// </summary>
        public bool modoFirmwareUpdate;

        /// <summary>
        /// Reads and writes configuration files, turning them into BaseDados instances and back;
        /// created in the constructor with this form.
        /// </summary>
        private ConfigFile configFile;
        /// <summary>
        /// Set to true here when a configuration file is opened;
        /// enviarConfiguraçõesToolStripMenuItem_Click uses it to pick the confirmation text shown
        /// before an upload.
        /// </summary>
        public bool downloadedConfig;

        /// <summary>
        /// Text written to labelVersaoAplicacao by the constructor.
        /// </summary>
        private string versaoPrisatroTools = "0.0.1";
        private static readonly string CR = Environment.NewLine;

        /// <summary>
        /// Container that owns both Forms timers created in InitializeComponent; Dispose releases
        /// it together with them.
        /// </summary>
        private System.ComponentModel.IContainer components;
        public System.ComponentModel.ComponentResourceManager resources;
        public System.Drawing.Icon icon;

        /// <summary>
        /// Label de título da janela.
        /// </summary>
        private Label labelMainTitle;

        /// <summary>
        /// Timer para verificação frequente do estado de conexão da PRISATRO (usb) e do software (serial).
        /// </summary>
        private System.Windows.Forms.Timer timerOnline;

        /// <summary>
        /// Painel de todas as telas do funcionamento do software.
        /// </summary>
        private PanelBorder panelDisplayFuncoes;

        /// <summary>
        /// Campos de configurações para cada função.
        /// </summary>
        private ConfigAtualizacaoFirmware configAtualizacaoFirmware;
        private ConfigWhiteBlacklist configWhiteBlacklist;
        private ConfigDesvioChamadas configDesvioChamadas;
        public ConfigBloqueioChamadas configBloqueioChamadas;
        private ConfigCallBack configCallBack;
        private ConfigDuracaoChamadas configDuracaoChamadas;
        private ConfigCSP configCSP;
        private ConfigHotline configHotline;
        public ConfigStatus configStatus;
        /// <summary>
        /// This is the control shown when the window opens; it gets its own 570x220 size instead of
        /// the shared size.
        /// </summary>
        public ConfigAnalizadorBanda configAnalisadorBanda;
        private ConfigInversaoPolaridade configInversaoPolaridade;
        private ConfigAjusteAudio configAjusteAudio;
        private ConfigChamadaEspera configChamadaEspera;
        public ConfigSenha configSenha;
        public ConfigViewLog configViewLog;
        private ConfigID configID;
        /// <summary>
        /// Opened by buttonChamadaEspera_Click, whose button text in the designer is also "Tempo de
        /// Discagem".
        /// </summary>
        private ConfigTempoDiscagem configTempoDiscagem;
        private ConfigImpedanciaLinha configImpedanciaLinha;
        private ConfigDiscagemRapida configDiscagemRapida;

        /// <summary>
        /// Menu da janela, implementado de acordo com as configurações existentes.
        /// </summary>
        private MenuStrip menuPopup;

        public string versaoProduto = "0.0.0";

        /// <summary>
        /// Password string that the serial code can read through getSenha; showGetSenha overwrites
        /// it with what the user types, and substituirSenha replaces it with novaSenha.
        /// </summary>
        private string senhaGeral = "222222";

        /// <summary>
        /// Staged value for a password change: setNovaSenha fills it and substituirSenha copies it
        /// into senhaGeral, so it has no effect until that second call.
        /// </summary>
        public string novaSenha = String.Empty;
        /// <summary>
        /// Imagem (ícone de "Loading" para ser utilizada em situações de espera do usuário).
        /// </summary>
        public Image loadingImg = Resources.loader;

        private Panel panelDescricao;
        private Label labelInfoTutorial;
        private Label labelImage_i;
        private Panel panelShadow;
        /// <summary>
        /// Public so that other classes can reach it; updateLabelState sets its text for each
        /// connection state code.
        /// </summary>
        public Label labelStatePRISATRO;
        /// <summary>
        /// Icon beside the state text; updateLabelState swaps it between the green, orange and grey
        /// resources.
        /// </summary>
        public Label labelStatePicture;
        private Panel panelLogoBack;
        private System.Windows.Forms.Timer timerSenha;
        private Label labelVersaoAplicacao;
        private Panel panel1;
        private ToolStripMenuItem arquivoToolStripMenuItem;
        private ToolStripMenuItem abrirConfiguracoesToolStripMenuItem;
        private ToolStripMenuItem salvarConfiguracoesToolStripMenuItem;
        private ToolStripMenuItem salvarLogToolStripMenuItem;
        private ToolStripMenuItem prisatroToolStripMenuItem;
        private ToolStripMenuItem carregarConfiguraçõesToolStripMenuItem;
        private ToolStripMenuItem enviarConfiguraçõesToolStripMenuItem;
        private ToolStripMenuItem resetDeFabricaToolStripMenuItem;
        private ToolStripMenuItem atualizarFirmwareToolStripMenuItem;
        private ToolStripMenuItem logDoSistemaToolStripMenuItem;
        private ToolStripMenuItem configuracoesPRISATROToolStripMenuItem;
        /// <summary>
        /// Side column of function buttons; it starts hidden in the designer and appears only when
        /// setMenuActive shows it, from the menu item or after a configuration read.
        /// </summary>
        private PanelBorder panelMenuConfiguracoes;
        private Button buttonStatusSistema;
        private Button buttonWhiteBlacklist;
        private Button buttonBloqueioChamadas;
        private Button buttonCallBack;
        private Button buttonDesvioChamadas;
        private Button buttonDuracaoChamadas;
        private Button buttonCSP;
        private Button buttonHotline;
        private Button buttonAjustesAudio;
        private Button buttonConfigID;
        private Button buttonInversaoPolaridade;
        private Button buttonChamadaEspera;
        private Button buttonImpedanciaLinha;
        private Button buttonDiscagemRapida;
        private Button buttonSenhaGeral;

        /// <summary>
        /// Construtor da janela principal
        /// </summary>
        public ITCform()
        {
            //detecta o S.O. atual
            detectOS();

            //Inicializa os componentes internos (tela)
            InitializeComponent();

            // The label exists only after InitializeComponent, so the version text can only be
            // assigned from here on. detectOS runs before both because it sets bEnableAntiFlicker,
            // which CreateParams reads when the window handle is created.
            labelVersaoAplicacao.Text = versaoPrisatroTools;

            //Atribui configWhitelist como última tela visualizada (para alteração de paineis ao pressionar os botões na janela).
            lastUserControlViewed = configWhiteBlacklist;

            //Instancia objeto para identificar o estado atual da conexão.
            estadoPrisatro = new EstadoConexaoPrisatro(this);

            //Instancia objeto para conexão serial (através deste serão transferidos os dados para conversão em comandos para o produto).
            conexao = new Conexao(this);

            //Inicializa componentes adicionais (fora da janela, linkados ao painel desta).
            InitializeExternalComponents();

            //Atribui estado de conexão ao objeto da porcentagem de fim da atualização.
            configAtualizacaoFirmware.setEstadoPrisatro(estadoPrisatro);

            //Cria gerenciador de USBs conectadas ao computador.
            usbManager = new UsbManager();

            //Atribui método para detecção de mudança no estado do USB (inclusão ou remoção).
            usbManager.StateChanged +=new UsbStateChangedEventHandler(UsbStateChanged);

            //Verifica conexão serial.
            verificarConexaoSerial();

            //Inicializa timer em 1 segundo (frequência de value change).
            timerOnline.Interval = 1000;

            //Inicializa o timer.
            timerOnline.Start();

            //Inicializa o editor de mensagens.
            msgInfo = new MsgInfo(this);

            //Inicializa objeto para criação e leitura de arquivos ".prisatro".
            configFile = new ConfigFile(this);

            //Inicia método de detecção de mudança nas portas usb conectadas ao computador (interrupção).
            UsbNotification.RegisterUsbDeviceNotification(this.Handle);

            // Shows the band analyzer with no button highlighted and makes it the tracked control,
            // so the next selection hides it. This call must stay last, after
            // RegisterUsbDeviceNotification has used this.Handle, which forces creation of the
            // window handle.
            setConfigActive(configAnalisadorBanda, null);
        }

        /// <summary>
        /// Shows the configuration side panel, and can be called from any thread: off the UI thread
        /// it re-enters itself through a synchronous Invoke, so the caller waits until the panel
        /// has been shown.
        /// </summary>
        public void viewConfigAposLeitura()
        {
            if(InvokeRequired){this.Invoke(new System.Action(this.viewConfigAposLeitura));}
            else { setMenuActive(panelMenuConfiguracoes); }
        }

        /// <summary>
        /// Returns whatever setSenha or substituirSenha stored last, or the field's initial value
        /// if neither has run.
        /// </summary>
        public string getSenha()
        {
            return senhaGeral;
        }

        /// <summary>
        /// Overwrites the current password at once; showGetSenha calls it with the typed text just
        /// before asking conexao to verify it.
        /// </summary>
        public void setSenha(string senha)
        {
            senhaGeral = senha;
        }

        /// <summary>
        /// Only stages the value; senhaGeral stays unchanged until substituirSenha runs.
        /// </summary>
        public void setNovaSenha(string senha)
        {
            novaSenha = senha;
        }

        /// <summary>
        /// Commits the staged password; if setNovaSenha was never called, senhaGeral becomes an
        /// empty string.
        /// </summary>
        public void substituirSenha()
        {
            senhaGeral = novaSenha;
        }

        /// <summary>
        /// Inicializa todos os componentes internos (criação das telas e inclusão no painel).
        /// </summary>
        private void InitializeExternalComponents()
        {
            //Instancia para criar um banco de dados cache interno - cada mudança de parâmetros a ser aplicado na PRISATRO.
            baseDadosPrincipal = new BaseDados();

            //Inicializa todas as telas de configuração.
            configWhiteBlacklist       = new ConfigWhiteBlacklist          (this);
            // Every configuration control receives this form in its constructor. All of them exist
            // once this method returns, and the constructor depends on that for its later
            // setEstadoPrisatro call.
            configCallBack             = new ConfigCallBack                (this);
            configDesvioChamadas       = new ConfigDesvioChamadas          (this);
            configBloqueioChamadas     = new ConfigBloqueioChamadas        (this);
            configDuracaoChamadas      = new ConfigDuracaoChamadas         (this);
            configCSP                  = new ConfigCSP                     (this);
            configHotline              = new ConfigHotline                 (this);
            configAjusteAudio          = new ConfigAjusteAudio             (this);
            configChamadaEspera        = new ConfigChamadaEspera           (this);
            configID                   = new ConfigID                      (this);
            configAnalisadorBanda      = new ConfigAnalizadorBanda         (this);
            configViewLog              = new ConfigViewLog                 (this);
            configSenha                = new ConfigSenha                   (this);
            configStatus               = new ConfigStatus                  (this);
            configInversaoPolaridade   = new ConfigInversaoPolaridade      (this);
            // Created here, which is why the constructor can call
            // configAtualizacaoFirmware.setEstadoPrisatro only after InitializeExternalComponents.
            configAtualizacaoFirmware  = new ConfigAtualizacaoFirmware     (this);
            configTempoDiscagem        = new ConfigTempoDiscagem           (this);
            configImpedanciaLinha      = new ConfigImpedanciaLinha(this);
            configDiscagemRapida       = new ConfigDiscagemRapida(this);

            //Tamanho padrão para todas as telas a serem utilizadas e colocadas dentro do painel de exibição das funções.
            int sizeX = 583;
            // Shared size for every stacked control except the band analyzer, which gets 570x220
            // below.
            int sizeY = 360;

            //Dimensões de cada painel
            configAnalisadorBanda.Anchor = ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            // Anchored on all four sides, so the control grows and shrinks with
            // panelDisplayFuncoes; AutoScroll adds scroll bars when its content does not fit.
            configAnalisadorBanda.AutoScroll = true;
            configAnalisadorBanda.Location = new System.Drawing.Point(1, 1);
            configAnalisadorBanda.Name = "configID";
            // Smaller than the shared sizeX by sizeY, so the analyzer's own layout starts at
            // 570x220 and then stretches through its anchors.
            configAnalisadorBanda.Size = new System.Drawing.Size(570, 220);
            configAnalisadorBanda.TabIndex = 0;

            //Dimensões de cada painel
            configID.Anchor = ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            configID.AutoScroll = true;
            configID.Location = new System.Drawing.Point(1, 1);
            configID.Name = "configID";
            configID.Size = new System.Drawing.Size(sizeX, sizeY);
            configID.TabIndex = 0;

            // Same layout as the other screens: anchored to all sides at (1,1) inside the panel,
            // so every control covers the same area and only Visible decides which one is seen.
            configSenha.Anchor = ((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right));
            configSenha.AutoScroll = true;
            configSenha.Location = new System.Drawing.Point(1, 1);
            configSenha.Name = "configSenha";
            configSenha.Size = new System.Drawing.Size(sizeX, sizeY);
            configSenha.TabIndex = 0;

            configWhiteBlacklist.Anchor = ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            configWhiteBlacklist.AutoScroll = true;
            configWhiteBlacklist.Location = new System.Drawing.Point(1, 1);
            configWhiteBlacklist.Name = "configWhiteBlacklist";
            configWhiteBlacklist.Size = new System.Drawing.Size(sizeX, sizeY);
            configWhiteBlacklist.TabIndex = 0;

            configCallBack.Anchor = ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            configCallBack.AutoScroll = true;
            configCallBack.Location = new System.Drawing.Point(1, 1);
            configCallBack.Name = "configCallBack";
            configCallBack.Size = new System.Drawing.Size(sizeX, sizeY);
            configCallBack.TabIndex = 0;

            configDesvioChamadas.Anchor = ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            configDesvioChamadas.AutoScroll = true;
            configDesvioChamadas.Location = new System.Drawing.Point(1, 1);
            configDesvioChamadas.Name = "configDesvioChamadas";
            configDesvioChamadas.Size = new System.Drawing.Size(sizeX, sizeY);
            configDesvioChamadas.TabIndex = 0;

            configDiscagemRapida.Anchor = ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            configDiscagemRapida.AutoScroll = true;
            configDiscagemRapida.Location = new System.Drawing.Point(1, 1);
            configDiscagemRapida.Name = "configDiscagemRapida";
            configDiscagemRapida.Size = new System.Drawing.Size(sizeX, sizeY);
            configDiscagemRapida.TabIndex = 0;

            configDuracaoChamadas.Anchor = ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            configDuracaoChamadas.AutoScroll = true;
            configDuracaoChamadas.Location = new System.Drawing.Point(1, 1);
            configDuracaoChamadas.Name = "configDuracaoChamadas";
            configDuracaoChamadas.Size = new System.Drawing.Size(sizeX, sizeY);
            configDuracaoChamadas.TabIndex = 0;

            configCSP.Anchor = ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            configCSP.AutoScroll = true;
            configCSP.Location = new System.Drawing.Point(1, 1);
            configCSP.Name = "configCSP";
            configCSP.Size = new System.Drawing.Size(sizeX, sizeY);
            configCSP.TabIndex = 0;

            configHotline.Anchor = ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            configHotline.AutoScroll = true;
            configHotline.Location = new System.Drawing.Point(1, 1);
            configHotline.Name = "configHotline";
            configHotline.Size = new System.Drawing.Size(sizeX, sizeY);
            configHotline.TabIndex = 0;

            configTempoDiscagem.Anchor = ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            configTempoDiscagem.AutoScroll = true;
            configTempoDiscagem.Location = new System.Drawing.Point(1, 1);
            configTempoDiscagem.Name = "configTempoDiscagem";
            configTempoDiscagem.Size = new System.Drawing.Size(sizeX, sizeY);
            configTempoDiscagem.TabIndex = 0;

            configStatus.Anchor = ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            configStatus.AutoScroll = true;
            configStatus.Location = new System.Drawing.Point(1, 1);
            configStatus.Name = "configStatus";
            configStatus.Size = new System.Drawing.Size(sizeX, sizeY);
            configStatus.TabIndex = 0;

            configImpedanciaLinha.Anchor = ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            configImpedanciaLinha.AutoScroll = true;
            configImpedanciaLinha.Location = new System.Drawing.Point(1, 1);
            configImpedanciaLinha.Name = "configImpedanciaLinha";
            configImpedanciaLinha.Size = new System.Drawing.Size(sizeX, sizeY);
            configImpedanciaLinha.TabIndex = 0;

            configInversaoPolaridade.Anchor = ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            configInversaoPolaridade.AutoScroll = true;
            configInversaoPolaridade.Location = new System.Drawing.Point(1, 1);
            configInversaoPolaridade.Name = "configInversaoPolaridade";
            configInversaoPolaridade.Size = new System.Drawing.Size(sizeX, sizeY);
            configInversaoPolaridade.TabIndex = 0;

            configViewLog.Anchor = ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            configViewLog.AutoScroll = true;
            configViewLog.Location = new System.Drawing.Point(1, 1);
            configViewLog.Name = "configViewLog";
            configViewLog.Size = new System.Drawing.Size(sizeX, sizeY);
            configViewLog.TabIndex = 0;

            configAjusteAudio.Anchor = ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            configAjusteAudio.AutoScroll = true;
            configAjusteAudio.Location = new System.Drawing.Point(1, 1);
            configAjusteAudio.Name = "configAjusteAudio";
            configAjusteAudio.Size = new System.Drawing.Size(sizeX, sizeY);
            configAjusteAudio.TabIndex = 0;

            configChamadaEspera.Anchor = ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            configChamadaEspera.AutoScroll = true;
            configChamadaEspera.Location = new System.Drawing.Point(1, 1);
            configChamadaEspera.Name = "configChamadaEspera";
            configChamadaEspera.Size = new System.Drawing.Size(sizeX, sizeY);
            configChamadaEspera.TabIndex = 0;

            configBloqueioChamadas.Anchor = ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            configBloqueioChamadas.AutoScroll = true;
            configBloqueioChamadas.Location = new System.Drawing.Point(1, 1);
            configBloqueioChamadas.Name = "configBloqueioChamadas";
            configBloqueioChamadas.Size = new System.Drawing.Size(sizeX, sizeY);
            configBloqueioChamadas.TabIndex = 0;

            // Unlike the other screens, the firmware control gets no AutoScroll setting here.
            configAtualizacaoFirmware.Anchor = ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            configAtualizacaoFirmware.Location = new System.Drawing.Point(1, 1);
            configAtualizacaoFirmware.Name = "configAtualizacaoFirmware1";
            configAtualizacaoFirmware.Size = new System.Drawing.Size(sizeX, sizeY);
            configAtualizacaoFirmware.TabIndex = 0;


            //Inclui cada tela de configuração dentro do painel de função.
            panelDisplayFuncoes.Controls.Add(configViewLog);
            // All controls sit at the same point inside panelDisplayFuncoes, so they overlap fully
            // and the Visible flags set below are what keep the screens apart.
            panelDisplayFuncoes.Controls.Add(configID);
            panelDisplayFuncoes.Controls.Add(configSenha);
            panelDisplayFuncoes.Controls.Add(configWhiteBlacklist);
            panelDisplayFuncoes.Controls.Add(configCallBack);
            panelDisplayFuncoes.Controls.Add(configDesvioChamadas);
            panelDisplayFuncoes.Controls.Add(configDuracaoChamadas);
            panelDisplayFuncoes.Controls.Add(configCSP);
            panelDisplayFuncoes.Controls.Add(configHotline);
            panelDisplayFuncoes.Controls.Add(configStatus);
            panelDisplayFuncoes.Controls.Add(configInversaoPolaridade);
            panelDisplayFuncoes.Controls.Add(configAjusteAudio);
            panelDisplayFuncoes.Controls.Add(configBloqueioChamadas);
            panelDisplayFuncoes.Controls.Add(configAtualizacaoFirmware);
            panelDisplayFuncoes.Controls.Add(configImpedanciaLinha);
            panelDisplayFuncoes.Controls.Add(configDiscagemRapida);
            panelDisplayFuncoes.Controls.Add(configTempoDiscagem);
            panelDisplayFuncoes.Controls.Add(configAnalisadorBanda);


            //Torna todos os paineis de funções invisíveis (ou remove do campo de visão do usuário).
            configViewLog.Visible                   = false;
            configID.Visible                        = false;
            configSenha.Visible                     = false;
            configWhiteBlacklist.Visible            = false;
            configCallBack.Visible                  = false;
            configDesvioChamadas.Visible            = false;
            configDuracaoChamadas.Visible           = false;
            configCSP.Visible                       = false;
            configHotline.Visible                   = false;
            configStatus.Visible                    = false;
            configInversaoPolaridade.Visible        = false;
            configAjusteAudio.Visible               = false;
            configChamadaEspera.Visible             = false;
            configBloqueioChamadas.Visible          = false;
            configAtualizacaoFirmware.Visible       = false;
            configImpedanciaLinha.Visible           = false;
            configDiscagemRapida.Visible            = false;
            configTempoDiscagem.Visible             = false;
            // The analyzer alone is left visible. lastUserControlViewed still points at
            // configWhiteBlacklist at this point, so without the constructor's later
            // setConfigActive call the analyzer would not be tracked and would stay visible under
            // the next selection.
            configAnalisadorBanda.Visible           = true;
        }



        /// <summary>
        /// Detecta as unidades USBs inseridas para detectar o produto em modo de atualização de firmware.
        /// </summary>
        private void loadUSB()
        {
            // Scans all volumes through the UsbEject classes and records a matching disk in
            // devicePRISATRO; ejetarDrive calls it so the device reference is current before
            // ejecting.
            Console.WriteLine("LoadUSB()");
            VolumeDeviceClass usbVolumeClass = new VolumeDeviceClass();
            foreach (Volume usbVolume in usbVolumeClass.Devices)
            {
                // A volume can list several disks; each match overwrites devicePRISATRO, so the
                // last match in enumeration order wins.
                foreach (Device usbDisk in usbVolume.Disks)
                {
                    if (usbDisk.FriendlyName.Contains("NXP")) //PRISATRO11-08: "NXP LPC1768 USB Device"
                    {
                        devicePRISATRO = usbDisk;
                    }
                }
            }
        }

        /// <summary>
        /// Ejeta a unidade USB detectada.
        /// </summary>
        private void ejetarDrive()
        {
            // Rescans first so the eject targets the disk that is present now.
            loadUSB();
            string msgTeste = null;
            if (devicePRISATRO != null)
            {
                // Eject returns a string; this code treats any non-null return as an error
                // message.
                msgTeste = devicePRISATRO.Eject(true);
            }
            // A failed eject is only written to the console; the caller goes on to the next
            // progress step either way.
            if (msgTeste != null)
            {
                Console.WriteLine("Erro ocorrido na ejeção do drive.");
            }
        }


        /// <summary>
        /// Método a ser executado antes do fechamento da janela.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // The base call raises the FormClosing event to any subscribers before the
            // confirmation question below.
            base.OnFormClosing(e);

            // During a system shutdown no question is shown; only the serial service is cleaned up
            // and the close goes ahead.
            if (e.CloseReason == CloseReason.WindowsShutDown) 
            {
                SerialPortService.CleanUp();
                return;
            }
                // Any result other than OK sets e.Cancel, so the window stays open; OK closes the
                // serial port first and then cleans up the serial service.
                MsgQuestion question = new MsgQuestion(null);
                if (question.InputBoxMsg("Atenção!","Você tem certeza que deseja sair da aplicação?") == DialogResult.OK)
                {
                    conexao.closeSerialPort();
                    SerialPortService.CleanUp();
                    // Close the Form...
                }
                else
                {
                    // Cancel the Closing event...
                    e.Cancel = true;
                }

        }
        
        #region STATUS_SISTEMA

        /// <summary>
        /// Exibe o painel de status do sistema 
        /// e atualiza o campo de descrição
        /// </summary>
        private void buttonStatusSistema_Click(object sender, EventArgs e)
        {
            // Side button handlers all follow this pattern: sender must be the clicked Button,
            // because setConfigActive casts it to style it as active, and setInfo then replaces
            // the description text.
            setConfigActive(configStatus, sender);

            setInfo("Status","Status: permite a verificação do nível de sinal GSM " +
                            "e a versão atual de firmware do produto.");
        }

        #endregion

        #region BLOQUEIO_CHAMADAS

        /// <summary>
        /// Exibe o painel de bloqueio de chamadas 
        /// e atualiza o campo de descrição
        /// </summary>
        private void buttonBloqueioChamadas_Click(object sender, EventArgs e)
        {
            // Shows call blocking and its explanation in the description panel.
            setConfigActive(configBloqueioChamadas, sender);
            setInfo("Bloqueio de Chamadas", "Esta função é utilizada para bloquear ligações originadas, recebedias ou em roaming.");

        }

        #endregion

        #region WHITE_BLACKLIST

        /// <summary>
        /// Exibe o painel de white/blacklist 
        /// e atualiza o campo de descrição
        /// </summary>
        private void buttonWhiteBlacklist_Click(object sender, EventArgs e)
        {
            // Shows the number allow/block list screen and its description.
            setConfigActive(configWhiteBlacklist, sender);
            setInfo("Whitelist / Blacklist", "Permite fazer o bloqueio ou liberação de ligações originadas ou recebidas para números específicos.");

        }

        #endregion

        #region DESCRICAO

        /// <summary>
        /// Passes only the body text on to the description label.
        /// </summary>
        private void setInfo(String titulo, String infoTutorial)
        {
            setInfoTutorial(infoTutorial);
        }
        /// <summary>
        /// Sets the label directly with no Invoke, so callers must already be on the UI thread.
        /// </summary>
        public void setInfoTutorial(String information)
        {
            this.labelInfoTutorial.Text = information;
        }

        /// <summary>
        /// True gives the light sky blue used by the designer, false gives red; the colour stays as
        /// set until the next call, because setInfo does not reset it.
        /// </summary>
        public void setColorInfoTutorial(Boolean sucesso)
        {
            if (sucesso)
            {
                labelInfoTutorial.ForeColor = System.Drawing.Color.LightSkyBlue;
            }
            else
            {
                labelInfoTutorial.ForeColor = System.Drawing.Color.Red;
            }

        }

        #endregion

        /// <summary>
        /// Altera o estilo do botão para "ativado" (clicado) e exibe o campo de 
        /// configurações específica da função.
        /// </summary>
        /// <param name="activateControl">Campo de configurações a ser exibido.</param>
        /// <param name="objButton">Botão do menu da janela principal onde o evento foi
        /// executado.</param>
        private void setConfigActive(UserControl activateControl, Object objButton)
        {
            
            //Recupera o botão clicado para alteração de estilo (visual) para "ativado".
            if (objButton != null)
            {
                // Throws InvalidCastException if sender is not a Button; menu handlers pass null
                // to skip all button styling.
                Button button = (System.Windows.Forms.Button)objButton;

                if(lastButton != null)
                {
                    // Returns the previous button to its normal state: enabled again, with the
                    // grey (212,212,212) border set in the designer.
                    lastButton.Update();
                    lastButton.Enabled = true;
                    lastButton.FlatAppearance.BorderColor = Color.FromArgb(212, 212, 212);

                }

                lastButton = button;
                button.TabIndex = 0;

                // The active button is disabled, so clicking it again raises no Click event, and
                // it gets the cyan border until another button replaces it.
                button.FlatAppearance.BorderColor = Color.FromArgb(0,201,240);
                button.Enabled = false;
            }

            //Torna todas as configurações atuais invisíveis.
            if (lastUserControlViewed != null)
            {
                // If the same control is selected again, it is hidden and then shown at once, so
                // it ends up visible.
                lastUserControlViewed.Hide();
                
            }

            //Torna visível as configurações da função selecionada.
            activateControl.Show();
            // Recorded so the next call knows which control to hide.
            lastUserControlViewed = activateControl;
        }

        /// <summary>
        /// Same swap for side panels as setConfigActive does for screens: hide the previously shown
        /// panel if any, show the given one and remember it. Passing the same panel twice hides it
        /// and shows it again.
        /// </summary>
        private void setMenuActive(PanelBorder panel)
        {
            if (lastMenuPanelViewed != null)
            {
                lastMenuPanelViewed.Hide();
            }
            panel.Show();
            lastMenuPanelViewed = panel;
        }
  
        /// <summary>
        /// Invokes the state labels from outside the thread
        /// </summary>
        /// <param name="value">Estado da conexão</param>
        public void updateLabelState(int value)
        {
            // Off the UI thread the call re-enters itself through a synchronous Invoke with the
            // same value and returns; the labels are only touched on the UI thread.
            if(this.InvokeRequired)
            {
                this.Invoke(new Action<int>(updateLabelState), value);
                return;
            }
            else 
            {

            // Codes: 1 connected (green), 2 password required (orange), 3 disconnected (grey), 4
            // busy (orange). Codes 2 and 4 share an icon and differ only in text; any other value
            // leaves both labels unchanged.
            switch (value)
            {
                case 1:
                    this.labelStatePRISATRO.Text = "Conectado";
                    this.labelStatePicture.Image = Resources.V_green_24;
                    break;
                case 2:
                    this.labelStatePRISATRO.Text = "Necessita senha para acesso";
                    this.labelStatePicture.Image = Resources.minus_orange_24;
                    break;
                case 3:
                    this.labelStatePRISATRO.Text = "Desconectado";
                    this.labelStatePicture.Image = Resources.X_grey_24;
                    break;
                case 4:
                    this.labelStatePRISATRO.Text = "Ocupado";
                    this.labelStatePicture.Image = Resources.minus_orange_24;
                    break;
                default: break;
            }

            }

        }
       

        #region SENHA_GERAL

        /// <summary>
        /// Designer-wired handler for the password button; it explains that the new password must
        /// have six digits.
        /// </summary>
        private void buttonSenhaGeral_Click(object sender, EventArgs e)
        {

            setConfigActive(configSenha, sender);
            setInfo("Senha Geral PRISATRO", "Permite a alteração da senha geral da PRISATRO. " +
                        "Para efetuar a operação, favor preencher os campos com seis dígitos.");
        }

        #endregion

        #region CSP
        /// <summary>
        /// Shows the carrier selection screen with a long explanation of how long-distance numbers
        /// are rewritten.
        /// </summary>
        private void buttonCSP_Click(object sender, EventArgs e)
        {
            setConfigActive(configCSP, sender);
            setInfo("Fidelização de Operadora",
                    "A fidelização seleciona uma prestadora para ligações de longa distância. "
                    + "Ao originar uma chamada, a PRISATRO irá analisar o número discado, e caso a ligação "
                    + "originada ou de Call back seja para um número DDD, será substituído "
                    + "o código da prestadora previamente programado.");
        }
        #endregion

        #region CHAMADA_EM_ESPERA
        private void buttonChamadaEspera_Click(object sender, EventArgs e)
        {
            
            // Opens the dialing-time screen; both the title text and the designer text of this
            // button read "Tempo de Discagem".
            setConfigActive(configTempoDiscagem , sender);
            setInfo("Tempo de Discagem",
                    "Esta função define quanto tempo a PRISATRO 4100 deve aguardar antes "
                    +"de encaminhar a chamada após o término da discagem pelo usuário.");
          
        }

        #endregion

        #region DESVIO_CHAMADAS

        private void buttonDesvioChamadas_Click(object sender, EventArgs e)
        {
            // Shows the call forwarding screen and its description.
            setConfigActive(configDesvioChamadas, sender);
            setInfo("Desvio de Chamadas", "A utilização da facilidade desvio de chamadas dependerá de sua " +
                "prestadora de telefonia celular. Esta função permitirá programar um número para desvio " +
                "de todas as ligações direcionadas à PRISATRO 4100.");
        }

        #endregion

        #region CONFIG_ID
        private void buttonConfigID_Click(object sender, EventArgs e)
        {
            // Shows the hidden caller ID screen and its description.
            setConfigActive(configID, sender);
            setInfo("Ocultar ID das chamadas originadas","Esta função permite ocultar o número telefônico " + 
                "do seu cartão SIM em ligações originadas. Para que esta funcionalidade seja ativada, se " +
                "faz necessário consultar a prestadora de telefonia celular, se esta permite que as ligações " +
                "sejam geradas com o ID oculto.");
        }
        #endregion

        #region INVERSO_POLARIDADE

        private void buttonInversaoPolaridade_Click(object sender, EventArgs e)
        {
            // Shows the polarity inversion screen and its description.
            setConfigActive(configInversaoPolaridade, sender);
            setInfo("Inversão de Polaridade","Em uma ligação originada, quando esta função estiver " +
                "programada e a ligação for atendida, a interface celular inverterá a polaridade da alimentação " +
                "na porta analógica.");

        }

        #endregion

        #region DURACAO_CHAMADAS

        private void buttonDuracaoChamadas_Click(object sender, EventArgs e)
        {
            // Shows the maximum call duration screen and its description.
            setConfigActive(configDuracaoChamadas, sender);   
            setInfo("Duração das Chamadas","Esta facilidade define o tempo máximo de duração das chamadas " +
                "recebidas e originadas pela Interface Celular.");
        }

        #endregion

        #region CALLBACK

        private void buttonCallBack_Click(object sender, EventArgs e)
        {
            // Shows the Call Back list screen; the description gives 100 as the list limit.
            setConfigActive(configCallBack, sender);
            setInfo("Call Back","Esta facilidade permite configurar a interface celular para " +
                "finalizar e retornar uma ligação originada de um número contido na lista Call Back. " +
                "Até 100 números podem ser programados para esta finalidade.");
        }

        #endregion

        #region HOTLINE

        private void buttonHotline_Click(object sender, EventArgs e)
        {
            // Shows the hotline screen and its description.
            setConfigActive(configHotline, sender);
            setInfo("Hotline","Através desta facilidade, é possível cadastrar um número para discagem imediata " +
                "ou temporizada ao realizar a ocupação da porta FXS.");
        }

        #endregion

        #region SENHA_GERAL

        private void buttonSenhaGeral_Click_1(object sender, EventArgs e)
        {
            // Shows configSenha with the text about replacing the stored configuration password.
            setConfigActive(configSenha, sender);
            setInfo("Senha Geral","Permite a substituição da senha de configuração existente no produto. " +
                "É necessário inserir a senha atualmente cadastrada para que seja possível realizar a operação.");

        }

        #endregion

        #region DISCAGEM_RAPIDA

        private void buttonDiscagemRapida_Click(object sender, EventArgs e)
        {
            // Shows the quick dialing screen and its description.
            setConfigActive(configDiscagemRapida, sender);
            setInfo("Discagem Rápida", "Para fazer uso desta facilidade, após digitar o último número desejado " +
                "pode-se pressionar a tecla #, desta forma a PRISATRO4100 irá discar imediatamente os números digitados.");
        }

        #endregion

        #region IMPEDANCIA_LINHA

        private void buttonImpedanciaLinha_Click(object sender, EventArgs e)
        {
            // Shows the line impedance screen and its description.
            setConfigActive(configImpedanciaLinha, sender);
            setInfo("Impedância de Linha","Esta função permite a alteração da impedância de linha do canal phone.");
        }

        #endregion

        #region AJUSTES_AUDIO

        private void buttonAjustesAudio_Click(object sender, EventArgs e)
        {
            // Shows the audio level screen and its description.
            setConfigActive(configAjusteAudio, sender);
            setInfo("Ajustes de Áudio","Através desta facilidade, é possível ajustar os níveis de áudio de transmissão e recepção.");
        }

        #endregion
        
        #region MENU

        /// <summary>
        /// Detecta evento de clique na opção "Log do Sistema" no menu principal.
        /// </summary>
        private void logDoSistemaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Menu items pass null, so whichever side button was last active keeps its highlight
            // while the log screen is shown.
            setConfigActive(configViewLog, null);

            setInfo("Verificador de Eventos", "Processo de verificação de eventos relevantes do sistema.");
        }

        

        /// <summary>
        /// Detecta evento de clique na opção "Configurações da PRISATRO" no menu principal.
        /// </summary>
        public void configuracoesPRISATROToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Public so it can also be called from outside the form; it shows the configuration
            // side panel.
            setMenuActive(panelMenuConfiguracoes);
        }

        /// <summary>
        /// Detecta evento de clique na opção "Atualizar firmware" no menu principal.
        /// </summary>
        private void atualizarFirmwareToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the firmware screen with null, leaving the side button highlight as it was.
            setConfigActive(configAtualizacaoFirmware, null);

            setInfo("Atualizar Software do Sistema",
                    "Efetue o download do firmware através do site 'www.fabricante.example'. " +
                    "Através do botão 'Abrir arquivo', selecione o arquivo binário e clique em 'Atualizar Firmware'. " +
                    "IMPORTANTE: Durante a atualização não desconecte a PRISATRO. Aguarde a mensagem de finalização da operação."); 
        }
       
        /// <summary>
        /// Detecta o evento de clique na opção "Carregar Configurações"
        /// para ler as configurações atuais do produto.
        /// </summary>
        private void carregarConfiguraçõesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Runs only when verificarEstadoPrisatro reports a serial connection; in the
            // password-pending state that call has already shown a message and asked for the
            // password.
            if(verificarEstadoPrisatro())
            {
                // A log view that is running is stopped first; the 500 ms sleep that follows
                // blocks the UI thread before the confirmation appears.
                if (configViewLog.running())
                {
                    configViewLog.stopAction();
                }
                Thread.Sleep(500);

                MsgQuestion msg = new MsgQuestion(null);
                if (msg.InputBoxMsg("Atenção!", "As configurações atuais serão substituídas. \n\nDeseja continuar?") == DialogResult.OK)
                {
                    // The download starts only after the user confirms that the current settings
                    // will be replaced.
                    conexao.startDownload();
                }
            }


        }

        #endregion

        #region NOVA_SENHA_CONFIGURACOES

        /// <summary>
        /// Exibição do "MessageBox" para survey da nova senha de configurações.
        /// </summary>
        /// <param name="repetirOperacao">Parâmetro de indicação de reinício da operação (caso senha incorreta).</param>
        public void showGetSenha(bool repetirOperacao)
        {
            // Off the UI thread the call re-enters itself through a synchronous Invoke, so the
            // dialog is always created on the UI thread.
            if (InvokeRequired)
            {
                this.Invoke(new Action<bool>(showGetSenha), repetirOperacao);
                return;
            }

            //Instancia de objeto para exibição de "MessageBox" com apenas o campo referente à senha.
            InputBoxSenha getSenha = new InputBoxSenha(this);

            //Mensagem de erro caso a senha inserida seja incorreta (repetirOperacao = false).
            string msgErro = "";
            // repetirOperacao false marks a retry after a failed check: the error text is shown
            // unless senhaGeral equals the fixed literal, and it appears after a 200 ms pause on
            // the UI thread.
            if (!repetirOperacao)
            {
                if(!senhaGeral.Equals("1009001"))
                {
                    System.Threading.Thread.Sleep(200);
                    msgErro = "Senha incorreta";
                }
            }

            // Starts empty and is filled by the dialog through ref.
            string senha = "";

            // OK stores the typed text and asks conexao to read in password-check mode; Cancel
            // only writes to the console and sends nothing.
            if (getSenha.InputBoxMsg("Senha", "Insira a senha geral:", ref senha, msgErro) == DialogResult.OK)
            {

                
                /* Verifica a senha inserida: 
                * a leitura verificará somente a senha, caso esteja correta (PRISATRO autorizada)
                * aplicará em modo então "RUNNING" as configurações (etapa definida no método
                * em Conexão com o parâmetro de modo de operação).
                */
                setSenha(senha);
                conexao.lerConfiguracoes(ModoOperacaoSerial.EnumModoOperacao.VerificarSenha);

            }
            else
            {
                Console.WriteLine("Inserção de senha cancelada");
            }
        }
        #endregion

        #region USBHANDLER

        /// <summary>
        /// Handles usbManager.StateChanged. A disk whose Model contains the fixed marker text
        /// switches the device to drive mode; removal of the recorded drive switches it to
        /// disconnected; and drive mode together with modoFirmwareUpdate runs the write.
        /// </summary>
        private void UsbStateChanged(UsbStateChangedEventArgs e)
        {

            string diskName = e.Disk.Name;

            // Only additions whose Model contains the marker are recorded; the drive name is kept
            // for the removal check and for changeFirmware.
            if (e.Disk.Model.Contains("NXP") && (e.State == UsbStateChange.Added))
            {
                unidadeUsbPRISATRO = e.Disk.Name;
                Console.WriteLine("PRISATRO modo drive (inserida): " + e.Disk.Name);
                estadoPrisatro.setPrisatroModoDrive();
            }
            // Removal is matched by substring against the stored name, which is "none" whenever no
            // drive is recorded.
            if ((diskName.Contains(unidadeUsbPRISATRO)) && (e.State == UsbStateChange.Removed))
            {
                unidadeUsbPRISATRO = "none";
                Console.WriteLine("PRISATRO modo drive (removida): " + e.Disk.Name);
                estadoPrisatro.setPrisatroDesconectada();
            }


            // Progress goes 2 before the write, 3 after it and 4 after the eject; if
            // changeFirmware returns false, the method returns with progress left at 2 and no
            // eject.
            if ((estadoPrisatro.getConectadaModoDrive())&& (modoFirmwareUpdate))
            {
                configAtualizacaoFirmware.stepProgress(2);
                if (!configAtualizacaoFirmware.changeFirmware(unidadeUsbPRISATRO))
                {
                    return;     // Falha na gravação: a atualização foi cancelada.
                }
                configAtualizacaoFirmware.stepProgress(3);
                ejetarDrive();
                configAtualizacaoFirmware.stepProgress(4);

            } else { Console.WriteLine("PRISATRO não conectada em modo drive"); }
           
        }





        /// <summary>
        /// Name of the device's USB drive, or "none" when no drive is recorded; written only by
        /// UsbStateChanged.
        /// </summary>
        private string unidadeUsbPRISATRO = "none";

        #region overridesUSBC


        /// <summary>
        /// Método de duplo uso para gerenciamento de USB e prevenção de "flicker" nos campos da janela
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            // The base handler runs first, so normal message processing is unchanged; this
            // override only watches device change messages.
            base.WndProc(ref m);

            //detecta a operação para adicão ou remoção de dispositivos USB
            if (m.Msg == UsbNotification.WmDevicechange)
            {
                // Only removal-complete and arrival notifications are acted on, and both only set
                // a flag; the WMI query runs on the next timer tick. Other wParam values are
                // ignored.
                switch ((int)m.WParam)
                {
                    case UsbNotification.DbtDeviceremovecomplete:
                        Usb_DeviceRemoved();
                        break;
                    case UsbNotification.DbtDevicearrival:
                        Usb_DeviceAdded();
                        break;
                }
            }
        }



        /// <summary>
        /// Detecta a remoção de dispositivos USB
        /// </summary>
        public void Usb_DeviceRemoved()
        {
            // Several removals or arrivals before the next tick collapse into one serial check,
            // because they only set the same flag.
            Console.WriteLine("Usb device removed");
            detectedUsbChange = true;
        }

        /// <summary>
        /// Detecta inserção de dispositivos USB
        /// </summary>
        public void Usb_DeviceAdded()
        {
            // Same as removal: the flag makes the next timerOnline tick run
            // verificarConexaoSerial.
            Console.WriteLine("Usb device added");
            detectedUsbChange = true;

        }

        #endregion

        private delegate void verificarConexaoSerialDelegate();

        /// <summary>
        /// Queries WMI Win32_SerialPort and stores the DeviceID (for example "COM4") of the first
        /// port whose Description contains the fixed substring and whose Status contains "OK". With
        /// no such port, or on a COM or WMI exception, it stores the string "null". It only updates
        /// numeroPortaIdentificada; the timer decides what the change means.
        /// </summary>
        public void verificarConexaoSerial()
        {
            Console.WriteLine("Verificando a conexão serial (dentro do delegate)");
            try
            {
                using (ManagementObjectSearcher searcher =
                    new ManagementObjectSearcher("SELECT * FROM Win32_SerialPort"))
                using (ManagementObjectCollection portas = searcher.Get())
                {
                    foreach (ManagementObject mo in portas)
                    {
                        // Each ManagementObject is disposed when its iteration ends, including the
                        // early return on a match.
                        using (mo)
                        {
                            if
                            (((string)mo["Description"]).Contains("LPC") && ((string)mo["Status"]).Contains("OK"))
                            {
                                Console.WriteLine("Verificando a conexão serial (porta identificada)");

                                modificarEstadoPorta((string)mo["DeviceID"]);
                                return;
                            }
                        }
                    }
                }
            }
            catch (System.Runtime.InteropServices.COMException com)
            {
                // Exceptions are only logged, and execution falls through to the "no port" path,
                // so a failed query reads as a disconnection.
                Console.WriteLine("\n\n Com exeption.");
                Console.WriteLine(com.Message);
            }
            catch (ManagementException err)
            {
                Console.WriteLine("\n\nManagement Exception.");
                Console.WriteLine(err.Message);
            }

            Console.WriteLine("Verificando a conexão serial (porta não identificada)");
            // The "null" store is marshalled to the UI thread when needed; this is the text
            // "null", not a null reference.
            if (InvokeRequired)
            {
                this.Invoke(new Action<string>(modificarEstadoPorta), "null");
                return;
            }
            modificarEstadoPorta("null");
        }

        /// <summary>
        /// Last port value the timer acted on; together with numeroPortaIdentificada it turns
        /// polling into transitions. Both start as "null", so nothing happens until a port is
        /// found.
        /// </summary>
        public string numeroAnteriorPortaIdentificada = "null";
        /// <summary>
        /// Latest result of verificarConexaoSerial: a DeviceID, or the string "null" when no
        /// matching port exists.
        /// </summary>
        public string numeroPortaIdentificada = "null";

        /// <summary>
        /// Only records the value; connecting or disconnecting happens in timerOnline_Tick when it
        /// differs from the previous one.
        /// </summary>
        private void modificarEstadoPorta(string s)
        {
            numeroPortaIdentificada = s;
        }

        /// <summary>
        /// Normal mode: on connects on porta unless the device is already serial-connected, and off
        /// disconnects unless the device is already disconnected. During a firmware update only off
        /// is handled, so the drive-mode phase does not open the serial link.
        /// </summary>
        private void prisatroDetectadaConexaoDesconexao(bool on, string porta)
        {
            if (!modoFirmwareUpdate)
            {
                if (on)
                {
                    if (!estadoPrisatro.getConectadaModoSerial())
                    {
                        Console.WriteLine("verificarConexaoSerial() - Prisatro conectada");
                        
                        conexao.conexaoSerialAtiva(porta);

                    }

                }
                else
                {
                    if (!estadoPrisatro.getDesconectada())
                    {
                        Console.WriteLine("verificarConexaoSerial() - Prisatro removida");
                        conexao.conexaoSerialInativa();

                    }
                }
            } else if (!on)
            {
                if (!estadoPrisatro.getDesconectada())
                {
                    conexao.conexaoSerialInativa();
                }
            }
        }               
        
        #endregion



        /// <summary>
        /// TIMER que dispara um evento a cada segundo, para
        /// consulta de estado de conexão do produto
        /// </summary>
        private void timerOnline_Tick(object sender, EventArgs e)
        {

            // This is a Forms timer, so the WMI query runs on the UI thread; the flag is cleared
            // after the check, and changes flagged during the query are dropped.
            if (detectedUsbChange)
            {
                verificarConexaoSerial();
                detectedUsbChange = false;

            }
            
            // Example: previous "null", current "COM4" leads to a call with (true, "COM4"). A
            // later "null" leads to a call with (false, "null") and an early return. A direct
            // change from "COM4" to "COM5" only calls with true, and the guard in
            // prisatroDetectadaConexaoDesconexao skips it if the link is still active.
            if (!numeroPortaIdentificada.Equals(numeroAnteriorPortaIdentificada))
            {
                numeroAnteriorPortaIdentificada = numeroPortaIdentificada;
                
                //"Desconecta" a porta caso não detectado.
                if (numeroPortaIdentificada.Equals("null"))
                {
                    
                    this.prisatroDetectadaConexaoDesconexao(false, "null");
                    Console.WriteLine("Mudou estado da serial: inativa.");
                    return;
                }
                
                this.prisatroDetectadaConexaoDesconexao(true, numeroPortaIdentificada);
                Console.WriteLine("Mudou estado da serial: ativa.");
            }
        }

        /// <summary>
        /// Set by Usb_DeviceAdded and Usb_DeviceRemoved, cleared by timerOnline_Tick; startup does
        /// not need it because the constructor calls verificarConexaoSerial directly.
        /// </summary>
        private Boolean detectedUsbChange = false;

        /// <summary>
        /// Verificação do estado de conexão da PRISATRO
        /// </summary>
        public Boolean verificarEstadoPrisatro()
        {
            // Only the serial-connected state returns true. Password pending shows a 3 s message
            // and requests the password, disconnected shows a 5 s message, and any other state,
            // such as drive mode, returns false with no message.
            switch (estadoPrisatro.getEstadoPrisatro())
            {
                case EstadoConexaoPrisatro.EnumEstadoPrisatro.AguardandoSenha:
                    
                    newMessageInfo("Senha para acesso",
                        "É necessário digitar a senha de acesso geral para executar esta operação.", 3);

                    conexao.requisitarSenhaModoAguardandoSenha();

                    return false;
                case EstadoConexaoPrisatro.EnumEstadoPrisatro.Desconectada:
                    newMessageInfo("Conecte a PRISATRO 4100",
                        "PRISATRO 4100 desconectada.\n\nÉ necessário conectar a PRISATRO na porta "
                        + "USB para executar esta operação.", 5);

                    return false;
                case EstadoConexaoPrisatro.EnumEstadoPrisatro.ConectadaModoSerial:

                    return true;
                default: return false;
                 
            }

        }


        #region DATABASE

        /// <summary>
        /// Atualiza o campo de configurações através do banco de dados interno.
        /// </summary>
        internal void loadDatabase()
        {
            // Pushes the stored configuration into each editable screen; status, band analyzer,
            // log, password and firmware screens are not part of this list. Run after
            // baseDadosPrincipal is replaced.
            configWhiteBlacklist.loadData();
            configCallBack.loadData();
            configDesvioChamadas.loadData();
            configBloqueioChamadas.loadData();
            configDuracaoChamadas.loadData();
            configCSP.loadData();
            configHotline.loadData();
            configAjusteAudio.loadData();
            configChamadaEspera.loadData();
            configID.loadData();
            configInversaoPolaridade.loadData();
            configTempoDiscagem.loadData();
            configImpedanciaLinha.loadData();
            configDiscagemRapida.loadData();

        }

        /// <summary>
        /// Atualiza o conteúdo do banco de dados interno com as informações do campo de configurações.
        /// </summary>
        internal void getDatabase()
        {
            // Reverse of loadDatabase, for the same screens in the same order; it must run before
            // saving to a file or uploading, so the current screen values are what gets written.
            configWhiteBlacklist.getData();
            configCallBack.getData();
            configDesvioChamadas.getData();
            configBloqueioChamadas.getData();
            configDuracaoChamadas.getData();
            configCSP.getData();
            configHotline.getData();
            configAjusteAudio.getData();
            configChamadaEspera.getData();
            configID.getData();
            configInversaoPolaridade.getData();
            configTempoDiscagem.getData();
            configImpedanciaLinha.getData();
            configDiscagemRapida.getData();
        }

        /// <summary>
        /// Instância para o banco de dados (interno - para os campos de configurações).
        /// </summary>
        public BaseDados baseDadosPrincipal;

        #endregion

        #region ANIMACAO DE RESIZE
        protected override void OnResize(EventArgs e)
        {
            // The resize is wrapped in SuspendLayout and ResumeLayout, so child layout runs once
            // after base processing instead of during it.
            this.SuspendLayout();
            base.OnResize(e);
            this.ResumeLayout();
        }
        #endregion

        #region MENSAGENS

        /// <summary>
        /// Realiza a amostragem de uma mensagem de forma temporária ao usuário.
        /// </summary>
        /// <param name="title">Título da mensagem a ser enviada</param>
        /// <param name="text">Corpo da mensagem a ser enviada</param>
        /// <param name="seconds">Tempo para sair da tela (após mensagem utilizada)</param>
        public void newMessageInfo(String title, String text, int seconds)
        {
            // A new window is created on every call and the previous reference is dropped here
            // without being closed; Owner keeps the message tied to this form.
            msgInfo = new MsgInfo(this);
            msgInfo.Owner = this;
            msgInfo.showMessage(title, text, seconds, false, false);
        }

        public void newMessageLoading(String title, String text, int seconds)
        {
            // Same as newMessageInfo, except that the last showMessage flag is true for the
            // loading variant.
            msgInfo = new MsgInfo(this);
            msgInfo.Owner = this;
            msgInfo.showMessage(title, text, seconds, false, true);
        }

        public void updateMessageInfo(String text, Color color)
        {
            // Sets a 2 s exit on the current message before changing its text and colour.
            msgInfo.exitIn(2);
            msgInfo.updateMsg(text, color);
        }

        public void closeMessageInfo()
        {
            // Closes the message window most recently created.
            msgInfo.closeOk();
        }

        public Boolean messageInfoIsVisible()
        {
            // Reports Visible of the latest message window, or of the constructor's instance if
            // none has been created since.
            return msgInfo.Visible;
        }

        #endregion



        #region menuClick

        // Controle de operações dentro do menu, salvar e carregar configurações.
        
        #region menuFile


        /// <summary>
        /// Comando de salvar log da PRISATRO em campo de texto dentro do painel de log.
        /// </summary>
        private void salvarLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The log screen saves its own content; this handler only forwards the request.
            configViewLog.saveLog();
        }

        private void salvarConfiguracoesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Screen values are copied into baseDadosPrincipal first, so the file matches what the
            // user sees.
            getDatabase();
            configFile.saveConfig(baseDadosPrincipal);

        }

        private void abrirConfiguracoesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // After confirmation, a null result from openXmlFile leaves everything unchanged.
            // Otherwise the file's database replaces baseDadosPrincipal, downloadedConfig becomes
            // true and every screen is reloaded.
            MsgQuestion question = new MsgQuestion(null);
            if (question.InputBoxMsg("Atenção!",
                "As configurações existentes nesta aplicação serão substituídas.\n\nDeseja continuar?") == DialogResult.OK)
            {
                BaseDados baseDadosArquivo = configFile.openXmlFile();
                if (baseDadosArquivo != null)
                {
                    baseDadosPrincipal = baseDadosArquivo;
                    downloadedConfig = true;
                    loadDatabase();

                 }
            }
            
        }





        /// <summary>
        /// Detecta evento de clique na opção "Enviar Configurações" no menu principal.
        /// </summary>
        private void enviarConfiguraçõesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The local is always true, so the else-if branch is reached only when
            // downloadedConfig is true, and its comparison always holds there.
            bool running = true;

            if(verificarEstadoPrisatro())
            {
                MsgQuestion question = new MsgQuestion(null);

                // Without a prior read, the warning advises reading first. Both branches run
                // getDatabase and then startUpload, and only after OK.
                if (!downloadedConfig)
                {
                    if (question.InputBoxMsg("Atenção!",
                        "É recomendado ler as configurações antes de enviá-las para PRISATRO 4100. "
                        +"As configurações existentes no produto serão substituídas.\nDeseja continuar?") == DialogResult.OK)
                    {          
                        getDatabase();
                        conexao.startUpload();
                    }

                }
                else if (downloadedConfig == running)
                {
                    if (question.InputBoxMsg("Atenção!", "As configurações existentes no produto serão substituídas.\n\nDeseja continuar?") == DialogResult.OK)
                    {
                        getDatabase();
                        conexao.startUpload();
                    }

                }
            }

            
        }

        /// <summary>
        /// Detecta evento de clique na opção "Reset de Fábrica" no menu principal.
        /// </summary>
        private void resetDeFabricaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Factory reset also requires a serial connection and an explicit OK before conexao is
            // called.
            if(verificarEstadoPrisatro())
            {
                MsgQuestion msg = new MsgQuestion(null);
                if (msg.InputBoxMsg("Atenção!", "As configurações existentes serão retornadas ao padrão de fábrica.\n\nDeseja continuar?") == DialogResult.OK)
                {
                    conexao.resetFabrica();
                }
            }

            }
        #endregion

        #endregion
        
        #region components_and_IDispose

        /// <summary>
        /// Limpa recursos em uso.
        /// </summary>
        /// <param name="disposing">true se os recursos gerenciados devem ser liberados.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposing the container also disposes the two Forms timers it owns; base.Dispose
            // then releases the window.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region CREATE PARAMS

        /// <summary>
        /// Detecta o sistema operacional através do campo de versão. Bug fix and side effect.
        /// </summary>
        protected void detectOS()
        {
            // Decides bEnableAntiFlicker from Environment.OSVersion. Example: version 6.1 hits
            // case 6 and sets it to false. Major 5 with minor 0 keeps it true, and any major that
            // matches no case also keeps it true.
            OperatingSystem os = Environment.OSVersion;
            switch (os.Version.Major)
            {
                case 3:
                    Console.WriteLine("Windows NT 3.51");
                    break;
                case 4:
                    Console.WriteLine("Windows NT 4.0");
                    break;
                case 5:
                    if (os.Version.Minor == 0)
                        Console.WriteLine("Windows 2000");
                    else
                    {
                        bEnableAntiFlicker = false; //disable anti-flicker for xp
                        Console.WriteLine("Windows XP");
                    }
                    break;
                case 6:

                    bEnableAntiFlicker = false; //disable anti-flicker for vista, win7 and future versions
                    Console.WriteLine("Windows 7");
                    break;
                default:
                    break;
            }
        }


        /// <summary>
        /// -1 means the original extended style has not been captured yet.
        /// </summary>
        private int intOriginalExStyle = -1;
        private bool bEnableAntiFlicker = true;
        protected override CreateParams CreateParams
        {
            get
            {
                // Captured on the first read, before any change to the style, so the else branch
                // can later restore the base style exactly.
                if (this.intOriginalExStyle == -1)
                {
                    this.intOriginalExStyle = base.CreateParams.ExStyle;
                }
                CreateParams cp = base.CreateParams;
                if (this.bEnableAntiFlicker)
                {
                    // Sets the composited extended style named in the comment, which makes the
                    // window paint itself and its children double-buffered.
                    cp.ExStyle |= 0x02000000;// WS_EX_COMPOSITED
                }
                else
                { 
                    // Replaces the whole extended style with the captured original, dropping the
                    // composited bit.
                    cp.ExStyle = this.intOriginalExStyle; //disable anti-flicker method
                }
                return cp;
            }
        }



        #endregion


        /// <summary>
        /// Designer layout. timerOnline gets its Tick handler here but is only started by the
        /// constructor; the configuration side panel starts hidden; and the local resources object
        /// used here is separate from the public resources field.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ITCform));
            this.panelDescricao = new System.Windows.Forms.Panel();
            this.labelImage_i = new System.Windows.Forms.Label();
            this.labelInfoTutorial = new System.Windows.Forms.Label();
            this.menuPopup = new System.Windows.Forms.MenuStrip();
            this.timerOnline = new System.Windows.Forms.Timer(this.components);
            this.labelMainTitle = new System.Windows.Forms.Label();
            this.panelShadow = new System.Windows.Forms.Panel();
            this.labelStatePRISATRO = new System.Windows.Forms.Label();
            this.labelStatePicture = new System.Windows.Forms.Label();
            this.panelLogoBack = new System.Windows.Forms.Panel();
            this.labelVersaoAplicacao = new System.Windows.Forms.Label();
            this.timerSenha = new System.Windows.Forms.Timer(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelDisplayFuncoes = new PanelBorder();
            this.arquivoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.abrirConfiguracoesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.salvarConfiguracoesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.salvarLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.prisatroToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.carregarConfiguraçõesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enviarConfiguraçõesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resetDeFabricaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.atualizarFirmwareToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.logDoSistemaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.configuracoesPRISATROToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panelMenuConfiguracoes = new PanelBorder();
            this.buttonStatusSistema = new System.Windows.Forms.Button();
            this.buttonWhiteBlacklist = new System.Windows.Forms.Button();
            this.buttonBloqueioChamadas = new System.Windows.Forms.Button();
            this.buttonCallBack = new System.Windows.Forms.Button();
            this.buttonDesvioChamadas = new System.Windows.Forms.Button();
            this.buttonDuracaoChamadas = new System.Windows.Forms.Button();
            this.buttonCSP = new System.Windows.Forms.Button();
            this.buttonHotline = new System.Windows.Forms.Button();
            this.buttonAjustesAudio = new System.Windows.Forms.Button();
            this.buttonConfigID = new System.Windows.Forms.Button();
            this.buttonInversaoPolaridade = new System.Windows.Forms.Button();
            this.buttonChamadaEspera = new System.Windows.Forms.Button();
            this.buttonImpedanciaLinha = new System.Windows.Forms.Button();
            this.buttonDiscagemRapida = new System.Windows.Forms.Button();
            this.buttonSenhaGeral = new System.Windows.Forms.Button();
            this.panelDescricao.SuspendLayout();
            this.panelLogoBack.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelDescricao
            // 
            this.panelDescricao.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelDescricao.BackColor = System.Drawing.Color.Gainsboro;
            this.panelDescricao.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelDescricao.BackgroundImage")));
            this.panelDescricao.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelDescricao.Controls.Add(this.labelImage_i);
            this.panelDescricao.Controls.Add(this.labelInfoTutorial);
            this.panelDescricao.Location = new System.Drawing.Point(-1, 482);
            this.panelDescricao.Margin = new System.Windows.Forms.Padding(0);
            this.panelDescricao.Name = "panelDescricao";
            this.panelDescricao.Size = new System.Drawing.Size(592, 96);
            this.panelDescricao.TabIndex = 4;
            // 
            // labelImage_i
            // 
            this.labelImage_i.BackColor = System.Drawing.Color.Transparent;
            this.labelImage_i.Image = ((System.Drawing.Image)(resources.GetObject("labelImage_i.Image")));
            this.labelImage_i.Location = new System.Drawing.Point(28, 9);
            this.labelImage_i.Name = "labelImage_i";
            this.labelImage_i.Size = new System.Drawing.Size(42, 38);
            this.labelImage_i.TabIndex = 2;
            // 
            // labelInfoTutorial
            // 
            this.labelInfoTutorial.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelInfoTutorial.BackColor = System.Drawing.Color.Transparent;
            this.labelInfoTutorial.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelInfoTutorial.ForeColor = System.Drawing.Color.LightSkyBlue;
            this.labelInfoTutorial.Location = new System.Drawing.Point(76, 18);
            this.labelInfoTutorial.Name = "labelInfoTutorial";
            this.labelInfoTutorial.Size = new System.Drawing.Size(489, 61);
            this.labelInfoTutorial.TabIndex = 1;
            this.labelInfoTutorial.Text = ".";
            // 
            // menuPopup
            // 
            this.menuPopup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.menuPopup.AutoSize = false;
            this.menuPopup.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.menuPopup.BackgroundImage = global::VelveBex.Properties.Resources.top_background_menu;
            this.menuPopup.Dock = System.Windows.Forms.DockStyle.None;
            this.menuPopup.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.menuPopup.GripMargin = new System.Windows.Forms.Padding(4);
            this.menuPopup.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuPopup.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.menuPopup.Location = new System.Drawing.Point(0, 81);
            this.menuPopup.Name = "menuPopup";
            this.menuPopup.Padding = new System.Windows.Forms.Padding(6, 2, 10, 2);
            this.menuPopup.Size = new System.Drawing.Size(591, 30);
            this.menuPopup.TabIndex = 1;
            this.menuPopup.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.arquivoToolStripMenuItem,
            this.prisatroToolStripMenuItem});
            this.menuPopup.Text = "Menu";
            // 
            // timerOnline
            // 
            this.timerOnline.Tick += new System.EventHandler(this.timerOnline_Tick);
            // 
            // labelMainTitle
            // 
            this.labelMainTitle.AutoSize = true;
            this.labelMainTitle.BackColor = System.Drawing.Color.Transparent;
            this.labelMainTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMainTitle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelMainTitle.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelMainTitle.Location = new System.Drawing.Point(13, 38);
            this.labelMainTitle.Name = "labelMainTitle";
            this.labelMainTitle.Size = new System.Drawing.Size(307, 20);
            this.labelMainTitle.TabIndex = 0;
            this.labelMainTitle.Text = "Analisador de Frequências - PRISATRO4100";
            // 
            // panelShadow
            // 
            this.panelShadow.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelShadow.BackColor = System.Drawing.Color.Transparent;
            this.panelShadow.BackgroundImage = global::VelveBex.Properties.Resources.shadow_ce;
            this.panelShadow.Location = new System.Drawing.Point(0, 90);
            this.panelShadow.Name = "panelShadow";
            this.panelShadow.Size = new System.Drawing.Size(591, 25);
            this.panelShadow.TabIndex = 12;
            // 
            // labelStatePRISATRO
            // 
            this.labelStatePRISATRO.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelStatePRISATRO.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this.labelStatePRISATRO.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.labelStatePRISATRO.ForeColor = System.Drawing.Color.DimGray;
            this.labelStatePRISATRO.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelStatePRISATRO.Location = new System.Drawing.Point(314, 88);
            this.labelStatePRISATRO.Name = "labelStatePRISATRO";
            this.labelStatePRISATRO.Size = new System.Drawing.Size(229, 16);
            this.labelStatePRISATRO.TabIndex = 15;
            this.labelStatePRISATRO.Text = "Desconectado";
            this.labelStatePRISATRO.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelStatePicture
            // 
            this.labelStatePicture.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelStatePicture.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.labelStatePicture.Image = ((System.Drawing.Image)(resources.GetObject("labelStatePicture.Image")));
            this.labelStatePicture.Location = new System.Drawing.Point(548, 84);
            this.labelStatePicture.Name = "labelStatePicture";
            this.labelStatePicture.Size = new System.Drawing.Size(24, 24);
            this.labelStatePicture.TabIndex = 14;
            // 
            // panelLogoBack
            // 
            this.panelLogoBack.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelLogoBack.BackgroundImage = global::VelveBex.Properties.Resources.top_callazo_back;
            this.panelLogoBack.Controls.Add(this.labelVersaoAplicacao);
            this.panelLogoBack.Controls.Add(this.labelMainTitle);
            this.panelLogoBack.ForeColor = System.Drawing.Color.White;
            this.panelLogoBack.Location = new System.Drawing.Point(200, 0);
            this.panelLogoBack.Name = "panelLogoBack";
            this.panelLogoBack.Size = new System.Drawing.Size(391, 87);
            this.panelLogoBack.TabIndex = 0;
            // 
            // labelVersaoAplicacao
            // 
            this.labelVersaoAplicacao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelVersaoAplicacao.AutoSize = true;
            this.labelVersaoAplicacao.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.labelVersaoAplicacao.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.labelVersaoAplicacao.ForeColor = System.Drawing.Color.Silver;
            this.labelVersaoAplicacao.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelVersaoAplicacao.Location = new System.Drawing.Point(338, 55);
            this.labelVersaoAplicacao.Name = "labelVersaoAplicacao";
            this.labelVersaoAplicacao.Size = new System.Drawing.Size(16, 15);
            this.labelVersaoAplicacao.TabIndex = 1;
            this.labelVersaoAplicacao.Text = "...";
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = global::VelveBex.Properties.Resources.top_callazo_logo;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(205, 86);
            this.panel1.TabIndex = 20;
            // 
            // panelDisplayFuncoes
            // 
            this.panelDisplayFuncoes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelDisplayFuncoes.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.panelDisplayFuncoes.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(222)))), ((int)(((byte)(222)))));
            this.panelDisplayFuncoes.Location = new System.Drawing.Point(4, 118);
            this.panelDisplayFuncoes.Name = "panelDisplayFuncoes";
            this.panelDisplayFuncoes.Size = new System.Drawing.Size(577, 361);
            this.panelDisplayFuncoes.TabIndex = 3;
            // 
            // arquivoToolStripMenuItem
            // 
            this.arquivoToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.abrirConfiguracoesToolStripMenuItem,
            this.salvarConfiguracoesToolStripMenuItem,
            this.salvarLogToolStripMenuItem});
            this.arquivoToolStripMenuItem.ForeColor = System.Drawing.Color.DimGray;
            this.arquivoToolStripMenuItem.Name = "arquivoToolStripMenuItem";
            this.arquivoToolStripMenuItem.Text = "Arquivo";
            // 
            // abrirConfiguracoesToolStripMenuItem
            // 
            this.abrirConfiguracoesToolStripMenuItem.Name = "abrirConfiguracoesToolStripMenuItem";
            this.abrirConfiguracoesToolStripMenuItem.Text = "Abrir configurações";
            this.abrirConfiguracoesToolStripMenuItem.Click += new System.EventHandler(this.abrirConfiguracoesToolStripMenuItem_Click);
            // 
            // salvarConfiguracoesToolStripMenuItem
            // 
            this.salvarConfiguracoesToolStripMenuItem.Name = "salvarConfiguracoesToolStripMenuItem";
            this.salvarConfiguracoesToolStripMenuItem.Text = "Salvar configurações";
            this.salvarConfiguracoesToolStripMenuItem.Click += new System.EventHandler(this.salvarConfiguracoesToolStripMenuItem_Click);
            // 
            // salvarLogToolStripMenuItem
            // 
            this.salvarLogToolStripMenuItem.Name = "salvarLogToolStripMenuItem";
            this.salvarLogToolStripMenuItem.Text = "Salvar log";
            this.salvarLogToolStripMenuItem.Click += new System.EventHandler(this.salvarLogToolStripMenuItem_Click);
            // 
            // prisatroToolStripMenuItem
            // 
            this.prisatroToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.carregarConfiguraçõesToolStripMenuItem,
            this.enviarConfiguraçõesToolStripMenuItem,
            this.resetDeFabricaToolStripMenuItem,
            this.atualizarFirmwareToolStripMenuItem,
            this.logDoSistemaToolStripMenuItem,
            this.configuracoesPRISATROToolStripMenuItem});
            this.prisatroToolStripMenuItem.ForeColor = System.Drawing.Color.DimGray;
            this.prisatroToolStripMenuItem.Name = "prisatroToolStripMenuItem";
            this.prisatroToolStripMenuItem.Text = "PRISATRO";
            // 
            // carregarConfiguraçõesToolStripMenuItem
            // 
            this.carregarConfiguraçõesToolStripMenuItem.Name = "carregarConfiguraçõesToolStripMenuItem";
            this.carregarConfiguraçõesToolStripMenuItem.Text = "Carregar configurações";
            this.carregarConfiguraçõesToolStripMenuItem.Click += new System.EventHandler(this.carregarConfiguraçõesToolStripMenuItem_Click);
            // 
            // enviarConfiguraçõesToolStripMenuItem
            // 
            this.enviarConfiguraçõesToolStripMenuItem.Name = "enviarConfiguraçõesToolStripMenuItem";
            this.enviarConfiguraçõesToolStripMenuItem.Text = "Enviar configurações";
            this.enviarConfiguraçõesToolStripMenuItem.Click += new System.EventHandler(this.enviarConfiguraçõesToolStripMenuItem_Click);
            // 
            // resetDeFabricaToolStripMenuItem
            // 
            this.resetDeFabricaToolStripMenuItem.Name = "resetDeFabricaToolStripMenuItem";
            this.resetDeFabricaToolStripMenuItem.Text = "Reset de fábrica";
            this.resetDeFabricaToolStripMenuItem.Click += new System.EventHandler(this.resetDeFabricaToolStripMenuItem_Click);
            // 
            // atualizarFirmwareToolStripMenuItem
            // 
            this.atualizarFirmwareToolStripMenuItem.Name = "atualizarFirmwareToolStripMenuItem";
            this.atualizarFirmwareToolStripMenuItem.Text = "Atualizar firmware";
            this.atualizarFirmwareToolStripMenuItem.Click += new System.EventHandler(this.atualizarFirmwareToolStripMenuItem_Click);
            // 
            // logDoSistemaToolStripMenuItem
            // 
            this.logDoSistemaToolStripMenuItem.Name = "logDoSistemaToolStripMenuItem";
            this.logDoSistemaToolStripMenuItem.Text = "Log do sistema";
            this.logDoSistemaToolStripMenuItem.Click += new System.EventHandler(this.logDoSistemaToolStripMenuItem_Click);
            // 
            // configuracoesPRISATROToolStripMenuItem
            // 
            this.configuracoesPRISATROToolStripMenuItem.Name = "configuracoesPRISATROToolStripMenuItem";
            this.configuracoesPRISATROToolStripMenuItem.Text = "Configurações da PRISATRO";
            this.configuracoesPRISATROToolStripMenuItem.Click += new System.EventHandler(this.configuracoesPRISATROToolStripMenuItem_Click);
            // 
            // panelMenuConfiguracoes
            // 
            this.panelMenuConfiguracoes.Controls.Add(this.buttonStatusSistema);
            this.panelMenuConfiguracoes.Controls.Add(this.buttonWhiteBlacklist);
            this.panelMenuConfiguracoes.Controls.Add(this.buttonBloqueioChamadas);
            this.panelMenuConfiguracoes.Controls.Add(this.buttonCallBack);
            this.panelMenuConfiguracoes.Controls.Add(this.buttonDesvioChamadas);
            this.panelMenuConfiguracoes.Controls.Add(this.buttonDuracaoChamadas);
            this.panelMenuConfiguracoes.Controls.Add(this.buttonCSP);
            this.panelMenuConfiguracoes.Controls.Add(this.buttonHotline);
            this.panelMenuConfiguracoes.Controls.Add(this.buttonAjustesAudio);
            this.panelMenuConfiguracoes.Controls.Add(this.buttonConfigID);
            this.panelMenuConfiguracoes.Controls.Add(this.buttonInversaoPolaridade);
            this.panelMenuConfiguracoes.Controls.Add(this.buttonChamadaEspera);
            this.panelMenuConfiguracoes.Controls.Add(this.buttonImpedanciaLinha);
            this.panelMenuConfiguracoes.Controls.Add(this.buttonDiscagemRapida);
            this.panelMenuConfiguracoes.Controls.Add(this.buttonSenhaGeral);
            this.panelMenuConfiguracoes.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(222)))), ((int)(((byte)(222)))));
            this.panelMenuConfiguracoes.Location = new System.Drawing.Point(588, 118);
            this.panelMenuConfiguracoes.Name = "panelMenuConfiguracoes";
            this.panelMenuConfiguracoes.Size = new System.Drawing.Size(164, 475);
            this.panelMenuConfiguracoes.TabIndex = 21;
            this.panelMenuConfiguracoes.Visible = false;
            // 
            // buttonStatusSistema
            // 
            this.buttonStatusSistema.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.buttonStatusSistema.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonStatusSistema.ForeColor = System.Drawing.Color.DimGray;
            this.buttonStatusSistema.Location = new System.Drawing.Point(6, 6);
            this.buttonStatusSistema.Name = "buttonStatusSistema";
            this.buttonStatusSistema.Size = new System.Drawing.Size(152, 24);
            this.buttonStatusSistema.TabIndex = 0;
            this.buttonStatusSistema.Text = "Status";
            this.buttonStatusSistema.Click += new System.EventHandler(this.buttonStatusSistema_Click);
            // 
            // buttonWhiteBlacklist
            // 
            this.buttonWhiteBlacklist.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.buttonWhiteBlacklist.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonWhiteBlacklist.ForeColor = System.Drawing.Color.DimGray;
            this.buttonWhiteBlacklist.Location = new System.Drawing.Point(6, 33);
            this.buttonWhiteBlacklist.Name = "buttonWhiteBlacklist";
            this.buttonWhiteBlacklist.Size = new System.Drawing.Size(152, 24);
            this.buttonWhiteBlacklist.TabIndex = 1;
            this.buttonWhiteBlacklist.Text = "Whitelist / Blacklist";
            this.buttonWhiteBlacklist.Click += new System.EventHandler(this.buttonWhiteBlacklist_Click);
            // 
            // buttonBloqueioChamadas
            // 
            this.buttonBloqueioChamadas.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.buttonBloqueioChamadas.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonBloqueioChamadas.ForeColor = System.Drawing.Color.DimGray;
            this.buttonBloqueioChamadas.Location = new System.Drawing.Point(6, 60);
            this.buttonBloqueioChamadas.Name = "buttonBloqueioChamadas";
            this.buttonBloqueioChamadas.Size = new System.Drawing.Size(152, 24);
            this.buttonBloqueioChamadas.TabIndex = 2;
            this.buttonBloqueioChamadas.Text = "Bloqueio de Chamadas";
            this.buttonBloqueioChamadas.Click += new System.EventHandler(this.buttonBloqueioChamadas_Click);
            // 
            // buttonCallBack
            // 
            this.buttonCallBack.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.buttonCallBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCallBack.ForeColor = System.Drawing.Color.DimGray;
            this.buttonCallBack.Location = new System.Drawing.Point(6, 87);
            this.buttonCallBack.Name = "buttonCallBack";
            this.buttonCallBack.Size = new System.Drawing.Size(152, 24);
            this.buttonCallBack.TabIndex = 3;
            this.buttonCallBack.Text = "Call Back";
            this.buttonCallBack.Click += new System.EventHandler(this.buttonCallBack_Click);
            // 
            // buttonDesvioChamadas
            // 
            this.buttonDesvioChamadas.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.buttonDesvioChamadas.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonDesvioChamadas.ForeColor = System.Drawing.Color.DimGray;
            this.buttonDesvioChamadas.Location = new System.Drawing.Point(6, 114);
            this.buttonDesvioChamadas.Name = "buttonDesvioChamadas";
            this.buttonDesvioChamadas.Size = new System.Drawing.Size(152, 24);
            this.buttonDesvioChamadas.TabIndex = 4;
            this.buttonDesvioChamadas.Text = "Desvio de Chamadas";
            this.buttonDesvioChamadas.Click += new System.EventHandler(this.buttonDesvioChamadas_Click);
            // 
            // buttonDuracaoChamadas
            // 
            this.buttonDuracaoChamadas.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.buttonDuracaoChamadas.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonDuracaoChamadas.ForeColor = System.Drawing.Color.DimGray;
            this.buttonDuracaoChamadas.Location = new System.Drawing.Point(6, 141);
            this.buttonDuracaoChamadas.Name = "buttonDuracaoChamadas";
            this.buttonDuracaoChamadas.Size = new System.Drawing.Size(152, 24);
            this.buttonDuracaoChamadas.TabIndex = 5;
            this.buttonDuracaoChamadas.Text = "Duração das Chamadas";
            this.buttonDuracaoChamadas.Click += new System.EventHandler(this.buttonDuracaoChamadas_Click);
            // 
            // buttonCSP
            // 
            this.buttonCSP.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.buttonCSP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCSP.ForeColor = System.Drawing.Color.DimGray;
            this.buttonCSP.Location = new System.Drawing.Point(6, 168);
            this.buttonCSP.Name = "buttonCSP";
            this.buttonCSP.Size = new System.Drawing.Size(152, 24);
            this.buttonCSP.TabIndex = 6;
            this.buttonCSP.Text = "Fidelização de Operadora";
            this.buttonCSP.Click += new System.EventHandler(this.buttonCSP_Click);
            // 
            // buttonHotline
            // 
            this.buttonHotline.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.buttonHotline.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonHotline.ForeColor = System.Drawing.Color.DimGray;
            this.buttonHotline.Location = new System.Drawing.Point(6, 195);
            this.buttonHotline.Name = "buttonHotline";
            this.buttonHotline.Size = new System.Drawing.Size(152, 24);
            this.buttonHotline.TabIndex = 7;
            this.buttonHotline.Text = "Hotline";
            this.buttonHotline.Click += new System.EventHandler(this.buttonHotline_Click);
            // 
            // buttonAjustesAudio
            // 
            this.buttonAjustesAudio.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.buttonAjustesAudio.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonAjustesAudio.ForeColor = System.Drawing.Color.DimGray;
            this.buttonAjustesAudio.Location = new System.Drawing.Point(6, 222);
            this.buttonAjustesAudio.Name = "buttonAjustesAudio";
            this.buttonAjustesAudio.Size = new System.Drawing.Size(152, 24);
            this.buttonAjustesAudio.TabIndex = 8;
            this.buttonAjustesAudio.Text = "Ajustes de Áudio";
            this.buttonAjustesAudio.Click += new System.EventHandler(this.buttonAjustesAudio_Click);
            // 
            // buttonConfigID
            // 
            this.buttonConfigID.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.buttonConfigID.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonConfigID.ForeColor = System.Drawing.Color.DimGray;
            this.buttonConfigID.Location = new System.Drawing.Point(6, 249);
            this.buttonConfigID.Name = "buttonConfigID";
            this.buttonConfigID.Size = new System.Drawing.Size(152, 24);
            this.buttonConfigID.TabIndex = 9;
            this.buttonConfigID.Text = "Ocultar ID";
            this.buttonConfigID.Click += new System.EventHandler(this.buttonConfigID_Click);
            // 
            // buttonInversaoPolaridade
            // 
            this.buttonInversaoPolaridade.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.buttonInversaoPolaridade.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonInversaoPolaridade.ForeColor = System.Drawing.Color.DimGray;
            this.buttonInversaoPolaridade.Location = new System.Drawing.Point(6, 276);
            this.buttonInversaoPolaridade.Name = "buttonInversaoPolaridade";
            this.buttonInversaoPolaridade.Size = new System.Drawing.Size(152, 24);
            this.buttonInversaoPolaridade.TabIndex = 10;
            this.buttonInversaoPolaridade.Text = "Inversão de Polaridade";
            this.buttonInversaoPolaridade.Click += new System.EventHandler(this.buttonInversaoPolaridade_Click);
            // 
            // buttonChamadaEspera
            // 
            this.buttonChamadaEspera.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.buttonChamadaEspera.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonChamadaEspera.ForeColor = System.Drawing.Color.DimGray;
            this.buttonChamadaEspera.Location = new System.Drawing.Point(6, 303);
            this.buttonChamadaEspera.Name = "buttonChamadaEspera";
            this.buttonChamadaEspera.Size = new System.Drawing.Size(152, 24);
            this.buttonChamadaEspera.TabIndex = 11;
            this.buttonChamadaEspera.Text = "Tempo de Discagem";
            this.buttonChamadaEspera.Click += new System.EventHandler(this.buttonChamadaEspera_Click);
            // 
            // buttonImpedanciaLinha
            // 
            this.buttonImpedanciaLinha.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.buttonImpedanciaLinha.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonImpedanciaLinha.ForeColor = System.Drawing.Color.DimGray;
            this.buttonImpedanciaLinha.Location = new System.Drawing.Point(6, 330);
            this.buttonImpedanciaLinha.Name = "buttonImpedanciaLinha";
            this.buttonImpedanciaLinha.Size = new System.Drawing.Size(152, 24);
            this.buttonImpedanciaLinha.TabIndex = 12;
            this.buttonImpedanciaLinha.Text = "Impedância de Linha";
            this.buttonImpedanciaLinha.Click += new System.EventHandler(this.buttonImpedanciaLinha_Click);
            // 
            // buttonDiscagemRapida
            // 
            this.buttonDiscagemRapida.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.buttonDiscagemRapida.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonDiscagemRapida.ForeColor = System.Drawing.Color.DimGray;
            this.buttonDiscagemRapida.Location = new System.Drawing.Point(6, 357);
            this.buttonDiscagemRapida.Name = "buttonDiscagemRapida";
            this.buttonDiscagemRapida.Size = new System.Drawing.Size(152, 24);
            this.buttonDiscagemRapida.TabIndex = 13;
            this.buttonDiscagemRapida.Text = "Discagem Rápida";
            this.buttonDiscagemRapida.Click += new System.EventHandler(this.buttonDiscagemRapida_Click);
            // 
            // buttonSenhaGeral
            // 
            this.buttonSenhaGeral.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.buttonSenhaGeral.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSenhaGeral.ForeColor = System.Drawing.Color.DimGray;
            this.buttonSenhaGeral.Location = new System.Drawing.Point(6, 384);
            this.buttonSenhaGeral.Name = "buttonSenhaGeral";
            this.buttonSenhaGeral.Size = new System.Drawing.Size(152, 24);
            this.buttonSenhaGeral.TabIndex = 14;
            this.buttonSenhaGeral.Text = "Senha Geral";
            this.buttonSenhaGeral.Click += new System.EventHandler(this.buttonSenhaGeral_Click);
            // 
            // ITCform
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::VelveBex.Properties.Resources.theronbg;
            this.ClientSize = new System.Drawing.Size(756, 569);
            this.Controls.Add(this.labelStatePRISATRO);
            this.Controls.Add(this.labelStatePicture);
            this.Controls.Add(this.panelDescricao);
            this.Controls.Add(this.menuPopup);
            this.Controls.Add(this.panelDisplayFuncoes);
            this.Controls.Add(this.panelShadow);
            this.Controls.Add(this.panelLogoBack);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panelMenuConfiguracoes);
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(600, 470);
            this.Name = "ITCform";
            this.Text = "Analisador de Frequências PRISATRO 4100";
            this.panelDescricao.ResumeLayout(false);
            this.panelLogoBack.ResumeLayout(false);
            this.panelLogoBack.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion



    }
    

}
