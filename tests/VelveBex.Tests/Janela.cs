using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using VelveBex;
using VelveBex.Forms.TempMessage;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VelveBex.Tests
{
    /// <summary>
    /// A janela principal criada como o Program a cria, na thread de interface.
    /// </summary>
    public sealed class Janela : IDisposable
    {
        public ITCform Form;

        /// <summary>
        /// Uma só thread de interface para todas as janelas, como no programa (no Mono, o contexto de
        /// sincronização do Windows Forms fica preso à primeira thread que cria um controle).
        /// </summary>
        private static readonly Control threadInterface = IniciarThreadInterface();

        /// <summary>
        /// Creates one hidden control on an STA thread that runs a message loop with no form.
        /// Invoke on that control is how every window is created.
        /// </summary>
        private static Control IniciarThreadInterface()
        {
            // O diálogo de arquivo do Mono volta à última pasta usada (~/.mono/mwf_config). Se ela não existe mais,
            // ele cai na Área de Trabalho e, sem essa pasta, recusa salvar e abrir: cada execução começa sem essa memória.
            string memoriaDialogo = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), ".mono", "mwf_config");
            if (File.Exists(memoriaDialogo)) { File.Delete(memoriaDialogo); }
            Control controle = null;
            // The event makes sure the control's handle exists before anyone calls Invoke on it.
            ManualResetEvent pronta = new ManualResetEvent(false);
            Thread thread = new Thread(() =>
            {
                controle = new Control();
                controle.CreateControl();
                pronta.Set();
                Application.Run();
            });
            thread.SetApartmentState(ApartmentState.STA);
            // Application.Run never returns here; a background thread lets the test host exit
            // anyway.
            thread.IsBackground = true;
            thread.Start();
            pronta.WaitOne();
            return controle;
        }

        public Janela()
        {
            // Invoke is synchronous, so Form is set when the constructor returns.
            threadInterface.Invoke(new Action(() => { Form = new ITCform(); Form.Show(); }));
        }

        /// <summary>
        /// Invoke blocks until f returns. Anything that may open a modal dialog must go through
        /// BeginInvoke instead.
        /// </summary>
        public T Na<T>(Func<T> f) { return (T)Form.Invoke(f); }

        public void Na(Action a) { Form.Invoke(a); }

        /// <summary>Campo (privado) de um objeto, pelo nome.</summary>
        public static T Campo<T>(object o, string nome)
        {
            // Only fields declared on the object's own type and public inherited fields are found,
            // not private ones of base types. A wrong name gives a NullReferenceException.
            return (T)o.GetType().GetField(nome, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        public T Controle<T>(object o, string nome) where T : Control { return Campo<T>(o, nome); }

        /// <summary>Clica sem esperar (o clique pode abrir uma janela modal).</summary>
        public void Clicar(Control botao) { Form.BeginInvoke(new Action(() => ((Button)botao).PerformClick())); }

        public void Clicar(string botao) { Clicar(Controle<Button>(Form, botao)); }

        /// <summary>Escolhe um item do menu principal.</summary>
        public void Menu(string item) { ToolStripMenuItem m = Campo<ToolStripMenuItem>(Form, item); Form.BeginInvoke(new Action(m.PerformClick)); }

        public void Texto(Control c, string texto) { Na(() => c.Text = texto); }

        public string Texto(Control c) { return Na(() => c.Text); }

        public string Estado() { return Texto(Form.labelStatePRISATRO); }

        public string Descricao() { return Texto(Controle<Label>(Form, "labelInfoTutorial")); }

        /// <summary>
        /// Checks before the clock, so a condition already true returns at once. Polls every 100 ms
        /// and throws TimeoutException after the limit.
        /// </summary>
        public static void Esperar(Func<bool> condicao, string oQue, int segundos = 60)
        {
            Stopwatch relogio = Stopwatch.StartNew();
            while (!condicao())
            {
                if (relogio.Elapsed.TotalSeconds > segundos) { throw new TimeoutException("Esperando: " + oQue); }
                Thread.Sleep(100);
            }
        }

        public void EsperarEstado(string estado) { Esperar(() => Estado() == estado, "estado " + estado); }

        /// <summary>Espera a conexão com a PRISATRO terminar (senha verificada e versão lida).</summary>
        public void EsperarConectada()
        {
            EsperarEstado("Conectado");
            // Reads 0.0.0 until the version has been read from the device.
            Esperar(() => Form.versaoProduto != "0.0.0", "versão do produto");
        }

        /// <summary>Espera uma janela de diálogo do tipo indicado (e, se dado, com o texto indicado).</summary>
        public T Dialogo<T>(string contem = "") where T : Form
        {
            T dialogo = null;
            // The empty default matches any dialog, because Contains("") is always true. Hidden
            // forms still listed in OpenForms are skipped.
            Esperar(() => (dialogo = Na(() => Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && TextoDe(f).Contains(contem)))) != null,
                typeof(T).Name + " " + contem);
            return dialogo;
        }

        /// <summary>Todo o texto de uma janela (título e controles).</summary>
        public static string TextoDe(Control c)
        {
            return c.Text + "\n" + string.Join("\n", c.Controls.Cast<Control>().Select(TextoDe));
        }

        /// <summary>Responde a um diálogo pelo nome do botão.</summary>
        public void Responder(Form dialogo, string botao) { Responder(dialogo, (Button)dialogo.Controls[botao]); }

        /// <summary>
        /// The click is posted, because it may run code that blocks. Closing is detected by the
        /// dialog no longer being visible.
        /// </summary>
        public void Responder(Form dialogo, Button botao)
        {
            Form.BeginInvoke(new Action(botao.PerformClick));
            Esperar(() => !dialogo.Visible, "fechar " + dialogo.Name);
        }

        /// <summary>Responde OK ao diálogo de confirmação, se vier.</summary>
        public void Confirmar() { Responder(Dialogo<MsgQuestion>(), "buttonOk"); }

        /// <summary>Responde ao diálogo de arquivo do Mono: digita o caminho e clica no botão (Save, Open ou Cancel).</summary>
        public void DialogoArquivo(string caminho, string botao)
        {
            Form dialogo = null;
            // Found by runtime type name, because the file dialog form type is not public.
            Esperar(() => (dialogo = Na(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "DialogForm" && f.Visible))) != null, "diálogo de arquivo");
            // The file name box is the only editable combo; the DropDownList one is skipped.
            Na(() => dialogo.Controls.OfType<ComboBox>().First(c => c.DropDownStyle != ComboBoxStyle.DropDownList).Text = caminho);
            Responder(dialogo, dialogo.Controls.OfType<Button>().First(b => b.Text == botao));
        }

        public void Dispose()
        {
            // A form already closed, for example by the test, needs no closing.
            if (Form.IsDisposed) { return; }
            // A janela principal de um teste que falhou fica aberta; fechá-la aqui esperaria a confirmação para sempre.
            Na(() => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != Form && !(f is ITCform)).ToList()) { f.Close(); } });
            // Other forms close first. Otherwise the exit question would be waited for behind a
            // dialog left open.
            Form.BeginInvoke(new Action(Form.Close));
            Confirmar();
            Esperar(() => Form.IsDisposed, "fechar a janela");
        }
    }

    /// <summary>
    /// A PRISATRO 4100 simulada (stubs/prisatro4100.py), com as pastas by-id e de mídias temporárias
    /// para onde os stand-ins do programa olham (VELVEBEX_BYID, VELVEBEX_MEDIA).
    /// </summary>
    public sealed class PrisatroSimulada : IDisposable
    {
        public static readonly string Raiz = RaizDoProjeto();
        public readonly string PastaById = Pasta(), PastaMidias = Pasta();
        private Process processo;
        private int prontos;

        /// <param name="opcoes">Opções da simulada; null: pastas vazias, sem dispositivo.</param>
        public PrisatroSimulada(params string[] opcoes)
        {
            // These variables are process-wide and read by the program in this same process, which
            // is why tests run one at a time.
            Environment.SetEnvironmentVariable("VELVEBEX_BYID", PastaById);
            Environment.SetEnvironmentVariable("VELVEBEX_MEDIA", PastaMidias);
            // With null opcoes the folders exist but no device appears until Iniciar.
            if (opcoes != null) { Iniciar(opcoes); }
        }

        public void Iniciar(params string[] opcoes)
        {
            // With -u, Python prints unbuffered, so each "pronto" line arrives when it is printed.
            ProcessStartInfo info = new ProcessStartInfo("python3", "-u \"" + Path.Combine(Raiz, "stubs", "prisatro4100.py") + "\" --byid-dir "
                + PastaById + " --media-dir " + PastaMidias + " " + string.Join(" ", opcoes));
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            // A preload set for the test host is not passed on to the Python process.
            info.EnvironmentVariables.Remove("LD_PRELOAD");
            // Reset on each start, so Prontos counts publications of this process only.
            prontos = 0;
            processo = Process.Start(info);
            // Output arrives on another thread, hence Interlocked.
            processo.OutputDataReceived += (s, e) => { if (e.Data != null && e.Data.StartsWith("pronto")) { Interlocked.Increment(ref prontos); } };
            processo.BeginOutputReadLine();
            Janela.Esperar(() => prontos > 0, "PRISATRO simulada pronta");
        }

        /// <summary>Quantas vezes a simulada se publicou na serial (volta após o modo drive).</summary>
        public int Prontos { get { return prontos; } }

        /// <summary>Envia um sinal ao processo (STOP: para de responder; CONT: volta).</summary>
        public void Sinal(string sinal)
        {
            // Sends through the kill command; waits for kill itself, not for the process to react.
            Process.Start("kill", "-" + sinal + " " + processo.Id).WaitForExit();
        }

        public void Parar()
        {
            if (processo == null || processo.HasExited) { return; }
            // A process held by STOP does not act on TERM until continued.
            Sinal("CONT");
            Sinal("TERM");
            // Waits at most ten seconds and does not kill it afterwards.
            processo.WaitForExit(10000);
        }

        public void Dispose()
        {
            Parar();
        }

        private static string Pasta()
        {
            string pasta = Path.Combine(Path.GetTempPath(), "velvebex-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(pasta);
            return pasta;
        }

        private static string RaizDoProjeto()
        {
            string pasta = AppDomain.CurrentDomain.BaseDirectory;
            // TrimEnd keeps a trailing slash from making GetDirectoryName return the same folder.
            // If no ancestor has the script, the walk ends in an exception at the root.
            while (!File.Exists(Path.Combine(pasta, "stubs", "prisatro4100.py"))) { pasta = Path.GetDirectoryName(pasta.TrimEnd('/')); }
            return pasta;
        }
    }
}
