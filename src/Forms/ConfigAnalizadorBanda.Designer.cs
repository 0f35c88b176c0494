using System.Windows.Forms;


namespace VelveBex.Forms
{
    partial class ConfigAnalizadorBanda
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
      
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonLerDados = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.timerAnalisador = new System.Windows.Forms.Timer(this.components);
            this.panelTextBox1 = new VelveBex.PanelTextBox();
            this.labelOperadora = new System.Windows.Forms.Label();
            this.panelTextBoxPotencia = new VelveBex.PanelTextBox();
            this.labelPotencia = new System.Windows.Forms.Label();
            this.panelTextBoxBandaFreq = new VelveBex.PanelTextBox();
            this.labelBandaFreq = new System.Windows.Forms.Label();
            this.linePanel1 = new VelveBex.LinePanel();
            this.panel.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panelTextBox1.SuspendLayout();
            this.panelTextBoxPotencia.SuspendLayout();
            this.panelTextBoxBandaFreq.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel.AutoScroll = true;
            this.panel.Controls.Add(this.groupBox1);
            this.panel.Location = new System.Drawing.Point(4, 4);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(559, 207);
            this.panel.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left
            | System.Windows.Forms.AnchorStyles.Right;
            this.groupBox1.Controls.Add(this.panelTextBox1);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.progressBar);
            this.groupBox1.Controls.Add(this.panelTextBoxPotencia);
            this.groupBox1.Controls.Add(this.panelTextBoxBandaFreq);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.buttonLerDados);
            this.groupBox1.Controls.Add(this.linePanel1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.ForeColor = System.Drawing.Color.Gray;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(559, 207);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.DimGray;
            this.label5.Location = new System.Drawing.Point(200, 75);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(77, 16);
            this.label5.TabIndex = 32;
            this.label5.Text = "Operadora:";
            // 
            // progressBar
            // 
            this.progressBar.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.progressBar.Location = new System.Drawing.Point(23, 180);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(506, 14);
            this.progressBar.TabIndex = 31;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.DimGray;
            this.label3.Location = new System.Drawing.Point(200, 106);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(79, 16);
            this.label3.TabIndex = 26;
            this.label3.Text = "Frequência:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.DimGray;
            this.label1.Location = new System.Drawing.Point(200, 137);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(102, 16);
            this.label1.TabIndex = 25;
            this.label1.Text = "Potência (dbm):";
            // 
            // buttonLerDados
            // 
            this.buttonLerDados.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.buttonLerDados.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(222)))), ((int)(((byte)(222)))));
            this.buttonLerDados.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.buttonLerDados.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.buttonLerDados.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonLerDados.Font = new System.Drawing.Font("Segoe UI", 16F);
            this.buttonLerDados.ForeColor = System.Drawing.Color.DimGray;
            this.buttonLerDados.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonLerDados.Location = new System.Drawing.Point(23, 73);
            this.buttonLerDados.Name = "buttonLerDados";
            this.buttonLerDados.Size = new System.Drawing.Size(127, 82);
            this.buttonLerDados.TabIndex = 24;
            this.buttonLerDados.TabStop = false;
            this.buttonLerDados.Text = "Ler dados";
            this.buttonLerDados.UseVisualStyleBackColor = false;
            this.buttonLerDados.Click += new System.EventHandler(this.buttonLerDados_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.DimGray;
            this.label2.Location = new System.Drawing.Point(9, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(156, 16);
            this.label2.TabIndex = 15;
            this.label2.Text = "Interface Celular PRISATRO4100";
            // 
            // timerAnalisador
            // 
            this.timerAnalisador.Tick += new System.EventHandler(this.timerAnalisador_Tick);
            // 
            // panelTextBox1
            // 
            this.panelTextBox1.BackColor = System.Drawing.Color.White;
            this.panelTextBox1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.panelTextBox1.Controls.Add(this.labelOperadora);
            this.panelTextBox1.Location = new System.Drawing.Point(316, 72);
            this.panelTextBox1.Name = "panelTextBox1";
            this.panelTextBox1.Size = new System.Drawing.Size(213, 22);
            this.panelTextBox1.TabIndex = 33;
            // 
            // labelOperadora
            // 
            this.labelOperadora.AutoSize = true;
            this.labelOperadora.BackColor = System.Drawing.Color.White;
            this.labelOperadora.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelOperadora.ForeColor = System.Drawing.Color.Gray;
            this.labelOperadora.Location = new System.Drawing.Point(8, 3);
            this.labelOperadora.Name = "labelOperadora";
            this.labelOperadora.Size = new System.Drawing.Size(0, 16);
            this.labelOperadora.TabIndex = 20;
            // 
            // panelTextBoxPotencia
            // 
            this.panelTextBoxPotencia.BackColor = System.Drawing.Color.White;
            this.panelTextBoxPotencia.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.panelTextBoxPotencia.Controls.Add(this.labelPotencia);
            this.panelTextBoxPotencia.Location = new System.Drawing.Point(316, 134);
            this.panelTextBoxPotencia.Name = "panelTextBoxPotencia";
            this.panelTextBoxPotencia.Size = new System.Drawing.Size(213, 22);
            this.panelTextBoxPotencia.TabIndex = 29;
            // 
            // labelPotencia
            // 
            this.labelPotencia.AutoSize = true;
            this.labelPotencia.BackColor = System.Drawing.Color.White;
            this.labelPotencia.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPotencia.ForeColor = System.Drawing.Color.Gray;
            this.labelPotencia.Location = new System.Drawing.Point(8, 3);
            this.labelPotencia.Name = "labelPotencia";
            this.labelPotencia.Size = new System.Drawing.Size(0, 16);
            this.labelPotencia.TabIndex = 20;
            // 
            // panelTextBoxBandaFreq
            // 
            this.panelTextBoxBandaFreq.BackColor = System.Drawing.Color.White;
            this.panelTextBoxBandaFreq.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.panelTextBoxBandaFreq.Controls.Add(this.labelBandaFreq);
            this.panelTextBoxBandaFreq.Location = new System.Drawing.Point(316, 103);
            this.panelTextBoxBandaFreq.Name = "panelTextBoxBandaFreq";
            this.panelTextBoxBandaFreq.Size = new System.Drawing.Size(213, 22);
            this.panelTextBoxBandaFreq.TabIndex = 30;
            // 
            // labelBandaFreq
            // 
            this.labelBandaFreq.AutoSize = true;
            this.labelBandaFreq.BackColor = System.Drawing.Color.White;
            this.labelBandaFreq.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelBandaFreq.ForeColor = System.Drawing.Color.Gray;
            this.labelBandaFreq.Location = new System.Drawing.Point(8, 3);
            this.labelBandaFreq.Name = "labelBandaFreq";
            this.labelBandaFreq.Size = new System.Drawing.Size(0, 16);
            this.labelBandaFreq.TabIndex = 20;
            // 
            // linePanel1
            // 
            this.linePanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.linePanel1.Border3DStyle = System.Windows.Forms.Border3DStyle.Raised;
            this.linePanel1.BorderSide = System.Windows.Forms.Border3DSide.Top;
            this.linePanel1.Location = new System.Drawing.Point(12, 39);
            this.linePanel1.Name = "linePanel1";
            this.linePanel1.Size = new System.Drawing.Size(535, 10);
            this.linePanel1.TabIndex = 23;
            // 
            // ConfigAnalizadorBanda
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel);
            this.Name = "ConfigAnalizadorBanda";
            this.Size = new System.Drawing.Size(566, 214);
            this.panel.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panelTextBox1.ResumeLayout(false);
            this.panelTextBox1.PerformLayout();
            this.panelTextBoxPotencia.ResumeLayout(false);
            this.panelTextBoxPotencia.PerformLayout();
            this.panelTextBoxBandaFreq.ResumeLayout(false);
            this.panelTextBoxBandaFreq.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2;
        private VelveBex.LinePanel linePanel1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonLerDados;
        private VelveBex.PanelTextBox panelTextBoxPotencia;
        private VelveBex.PanelTextBox panelTextBoxBandaFreq;
        private System.Windows.Forms.Label labelPotencia;
        private System.Windows.Forms.Label labelBandaFreq;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Timer timerAnalisador;
        private VelveBex.PanelTextBox panelTextBox1;
        private System.Windows.Forms.Label labelOperadora;
        private System.Windows.Forms.Label label5;
    }
}
