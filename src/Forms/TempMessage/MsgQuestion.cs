/*
 * A modal OK/Cancel confirmation. The result comes from the buttons' DialogResult values, with
 * Enter mapped to OK and Escape to Cancel. The window is centered on the screen rather than on its
 * owner.
 */
using System;
using System.Windows.Forms;

namespace VelveBex.Forms.TempMessage
{
    /// <summary>
    /// Janela de confirmação (OK / Cancelar).
    /// </summary>
    public class MsgQuestion : Form
    {
        private Form owner;

        private Label labelTexto;
        private Button buttonOk;
        private Button buttonCancelar;

        public MsgQuestion(Form _owner)
        {
            owner = _owner;
            InitializeComponent();
        }

        /// <summary>
        /// Exibe a pergunta e retorna a escolha do usuário.
        /// </summary>
        public DialogResult InputBoxMsg(String title, String text)
        {
            this.Text = title;
            labelTexto.Text = text;
            // This blocks until the user chooses. Closing the window from its title bar also
            // returns Cancel.
            return ShowDialog(owner);
        }

        private void InitializeComponent()
        {
            this.labelTexto = new System.Windows.Forms.Label();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancelar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelTexto
            // 
            this.labelTexto.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.labelTexto.ForeColor = System.Drawing.Color.DimGray;
            this.labelTexto.Location = new System.Drawing.Point(12, 12);
            this.labelTexto.Name = "labelTexto";
            this.labelTexto.Size = new System.Drawing.Size(356, 100);
            this.labelTexto.TabIndex = 0;
            // 
            // buttonOk
            // 
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.Location = new System.Drawing.Point(212, 120);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 25);
            this.buttonOk.TabIndex = 1;
            this.buttonOk.Text = "OK";
            // 
            // buttonCancelar
            // 
            this.buttonCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancelar.Location = new System.Drawing.Point(293, 120);
            this.buttonCancelar.Name = "buttonCancelar";
            this.buttonCancelar.Size = new System.Drawing.Size(75, 25);
            this.buttonCancelar.TabIndex = 2;
            this.buttonCancelar.Text = "Cancelar";
            // 
            // MsgQuestion
            // 
            this.AcceptButton = this.buttonOk;
            this.CancelButton = this.buttonCancelar;
            this.ClientSize = new System.Drawing.Size(380, 157);
            this.Controls.Add(this.labelTexto);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancelar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MsgQuestion";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }
    }
}
