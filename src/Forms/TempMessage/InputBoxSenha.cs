/*
 * A modal password prompt with a masked text box, a red error label, and OK and Cancel buttons.
 * The buttons are bound to DialogResult and to Enter and Escape. The caller passes the password by
 * ref and always gets back what is in the box, whichever button closed the dialog.
 */
using System;
using System.Windows.Forms;

namespace VelveBex.Forms.TempMessage
{
    /// <summary>
    /// Janela de pedido da senha geral da PRISATRO.
    /// </summary>
    public class InputBoxSenha : Form
    {
        private ITCform iTCform;

        private Label labelTexto;
        private TextBox textBoxSenha;
        private Label labelErro;
        private Button buttonOk;
        private Button buttonCancelar;

        public InputBoxSenha(ITCform _iTCform)
        {
            iTCform = _iTCform;
            InitializeComponent();
        }

        /// <summary>
        /// Exibe o pedido de senha (com a mensagem de erro, se houver) e retorna a senha digitada.
        /// </summary>
        public DialogResult InputBoxMsg(String title, String text, ref String senha, String msgErro)
        {
            this.Text = title;
            labelTexto.Text = text;
            labelErro.Text = msgErro;
            textBoxSenha.Text = senha;
            // This call blocks until the dialog closes. The main form is the owner, so
            // CenterParent places the dialog over it.
            DialogResult resultado = ShowDialog(iTCform);
            // The text is copied back even on Cancel, so the caller must check resultado before
            // trusting senha.
            senha = textBoxSenha.Text;
            return resultado;
        }

        private void InitializeComponent()
        {
            this.labelTexto = new System.Windows.Forms.Label();
            this.textBoxSenha = new System.Windows.Forms.TextBox();
            this.labelErro = new System.Windows.Forms.Label();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancelar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelTexto
            // 
            this.labelTexto.ForeColor = System.Drawing.Color.DimGray;
            this.labelTexto.Location = new System.Drawing.Point(12, 12);
            this.labelTexto.Name = "labelTexto";
            this.labelTexto.Size = new System.Drawing.Size(260, 18);
            this.labelTexto.TabIndex = 0;
            // 
            // textBoxSenha
            // 
            this.textBoxSenha.Location = new System.Drawing.Point(12, 34);
            this.textBoxSenha.Name = "textBoxSenha";
            this.textBoxSenha.PasswordChar = '*';
            this.textBoxSenha.Size = new System.Drawing.Size(260, 20);
            this.textBoxSenha.TabIndex = 1;
            // 
            // labelErro
            // 
            this.labelErro.ForeColor = System.Drawing.Color.Red;
            this.labelErro.Location = new System.Drawing.Point(12, 60);
            this.labelErro.Name = "labelErro";
            this.labelErro.Size = new System.Drawing.Size(260, 18);
            this.labelErro.TabIndex = 2;
            // 
            // buttonOk
            // 
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.Location = new System.Drawing.Point(116, 84);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 25);
            this.buttonOk.TabIndex = 3;
            this.buttonOk.Text = "OK";
            // 
            // buttonCancelar
            // 
            this.buttonCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancelar.Location = new System.Drawing.Point(197, 84);
            this.buttonCancelar.Name = "buttonCancelar";
            this.buttonCancelar.Size = new System.Drawing.Size(75, 25);
            this.buttonCancelar.TabIndex = 4;
            this.buttonCancelar.Text = "Cancelar";
            // 
            // InputBoxSenha
            // 
            this.AcceptButton = this.buttonOk;
            this.CancelButton = this.buttonCancelar;
            this.ClientSize = new System.Drawing.Size(284, 121);
            this.Controls.Add(this.labelTexto);
            this.Controls.Add(this.textBoxSenha);
            this.Controls.Add(this.labelErro);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancelar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InputBoxSenha";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
