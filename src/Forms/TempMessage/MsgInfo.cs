/*
 * A modal message window for info, wait or error messages. The main form from the constructor
 * supplies the loading image and is also used for thread marshalling: each public method checks
 * iTCform.InvokeRequired and, if needed, re-runs itself on the form's thread. showMessage fills in
 * the labels, starts the exit timer if asked, then blocks in ShowDialog. The OK button, the timer
 * tick and code calls all close the window through closeOk.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VelveBex.Forms.TempMessage
{
    /// <summary>
    /// Janela de mensagem temporária (informação, espera ou erro) exibida sobre a janela principal.
    /// </summary>
    public class MsgInfo : Form
    {
        private ITCform iTCform;

        private System.ComponentModel.IContainer components;
        private Label labelTitulo;
        private Label labelTexto;
        private Label labelLoading;
        private Button buttonOk;
        private System.Windows.Forms.Timer timerSaida;

        public MsgInfo(ITCform _iTCform)
        {
            iTCform = _iTCform;
            InitializeComponent();
            labelLoading.Image = iTCform.loadingImg;
        }

        /// <summary>
        /// Exibe a mensagem e aguarda o seu fechamento (pelo usuário, pelo tempo ou pelo programa).
        /// </summary>
        /// <param name="seconds">Tempo de exibição em segundos (0: até ser fechada).</param>
        /// <param name="loading">Mensagem de espera: exibe a imagem de "Loading" e não o botão OK.</param>
        public void showMessage(String title, String text, int seconds, bool topMost, bool loading)
        {
            // BeginInvoke does not wait, so a background caller returns immediately while the
            // dialog opens on the UI thread. A UI-thread caller instead blocks in ShowDialog.
            if (iTCform.InvokeRequired) //Chamada de outra thread: exibida na thread da janela principal.
            {
                iTCform.BeginInvoke(new Action<String, String, int, bool, bool>(showMessage), title, text, seconds, topMost, loading);
                return;
            }
            labelTitulo.Text = title;
            labelTexto.Text = text;
            labelLoading.Visible = loading;
            buttonOk.Visible = !loading;
            TopMost = topMost;
            // Zero or a negative value leaves the timer off, so the window stays open until OK or
            // closeOk. For example, seconds = 3 closes it after 3000 ms.
            if (seconds > 0)
            {
                // The timer is armed before ShowDialog because ShowDialog blocks. Its Tick is then
                // processed by the dialog's message loop.
                exitIn(seconds);
            }
            ShowDialog();
        }

        /// <summary>
        /// Fecha a mensagem após o tempo indicado.
        /// </summary>
        public void exitIn(int seconds)
        {
            // Unlike showMessage, this uses Invoke, so a background caller waits until the timer
            // has been rearmed.
            if (iTCform.InvokeRequired)
            {
                iTCform.Invoke(new Action<int>(exitIn), seconds);
                return;
            }
            // Stopping before setting Interval restarts any running countdown from its full
            // length. For example, exitIn(5) gives a fresh 5000 ms.
            timerSaida.Stop();
            timerSaida.Interval = seconds * 1000;
            timerSaida.Start();
        }

        /// <summary>
        /// Substitui o texto da mensagem (ex.: resultado de uma operação em espera).
        /// </summary>
        public void updateMsg(String text, Color color)
        {
            if (iTCform.InvokeRequired)
            {
                iTCform.Invoke(new Action<String, Color>(updateMsg), text, color);
                return;
            }
            labelTexto.Text = text;
            labelTexto.ForeColor = color;
            // This turns a wait message into a normal one: the loading image is hidden and OK
            // appears, so the user can close it.
            labelLoading.Visible = false;
            buttonOk.Visible = true;
        }

        public void closeOk()
        {
            if (iTCform.InvokeRequired)
            {
                iTCform.Invoke(new Action(closeOk));
                return;
            }
            // The timer is stopped first so that no later Tick calls Close on an already closed
            // window.
            timerSaida.Stop();
            Close();
        }

        /// <summary>
        /// This fires at most once per countdown, because closeOk stops the timer.
        /// </summary>
        private void timerSaida_Tick(object sender, EventArgs e)
        {
            closeOk();
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            closeOk();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelTitulo = new System.Windows.Forms.Label();
            this.labelTexto = new System.Windows.Forms.Label();
            this.labelLoading = new System.Windows.Forms.Label();
            this.buttonOk = new System.Windows.Forms.Button();
            this.timerSaida = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // labelTitulo
            // 
            this.labelTitulo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.labelTitulo.ForeColor = System.Drawing.Color.DimGray;
            this.labelTitulo.Location = new System.Drawing.Point(12, 9);
            this.labelTitulo.Name = "labelTitulo";
            this.labelTitulo.Size = new System.Drawing.Size(356, 22);
            this.labelTitulo.TabIndex = 0;
            // 
            // labelTexto
            // 
            this.labelTexto.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.labelTexto.ForeColor = System.Drawing.Color.DimGray;
            this.labelTexto.Location = new System.Drawing.Point(12, 40);
            this.labelTexto.Name = "labelTexto";
            this.labelTexto.Size = new System.Drawing.Size(356, 90);
            this.labelTexto.TabIndex = 1;
            // 
            // labelLoading
            // 
            this.labelLoading.Location = new System.Drawing.Point(320, 130);
            this.labelLoading.Name = "labelLoading";
            this.labelLoading.Size = new System.Drawing.Size(48, 32);
            this.labelLoading.TabIndex = 2;
            // 
            // buttonOk
            // 
            this.buttonOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonOk.ForeColor = System.Drawing.Color.DimGray;
            this.buttonOk.Location = new System.Drawing.Point(293, 135);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 25);
            this.buttonOk.TabIndex = 3;
            this.buttonOk.Text = "OK";
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // timerSaida
            // 
            this.timerSaida.Tick += new System.EventHandler(this.timerSaida_Tick);
            // 
            // MsgInfo
            // 
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(380, 170);
            this.Controls.Add(this.labelTitulo);
            this.Controls.Add(this.labelTexto);
            this.Controls.Add(this.labelLoading);
            this.Controls.Add(this.buttonOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MsgInfo";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PRISATRO 4100";
            this.ResumeLayout(false);
        }
    }
}
