/*
 * Shows and edits four lists of 25 prefixes or numbers, a whitelist and a blacklist each for
 * originated and received calls, together with one enable flag per list, all held in
 * iTCform.baseDadosPrincipal. The constructor builds the controls, fills them with loadData,
 * unlocks editing and then attaches two handlers to each grid. Typing in a grid is limited to
 * digits and backspace, and each committed cell edit is written straight into the matching array
 * slot. getData copies only the four check-box states back, because the list contents are already
 * in sync. Both loadData and getData move themselves onto the UI thread when called from another
 * thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VelveBex.Forms
{
    /// <summary>
    /// Classe da interface do usuário - Configurar - Configura-se listas de permissão e proibição.
    /// </summary>
    public class ConfigWhiteBlacklist : UserControl
    {
        //Objetos principais
        ITCform iTCform; //!< Objeto da classe principal da interface do usuário.

        #region Construtor

        /// <summary>
        /// Construtor da classe ConfigWhiteBlacklist
        /// </summary>
        /// <param name="_iTCform">Recebe o objeto referente à classe principal da interface do usuário.
        /// Faz passagem de referência.</param>
        public ConfigWhiteBlacklist(ITCform _iTCform)
        {
            //Add variáveis
            iTCform = _iTCform;
            //Inicializa components
            InitializeComponent();
            //Carrega os dados na interface gráfica
            loadData();
            //Permitir Edição
            permitirEdicao(true);
            //Add event para restringir a edição a dígitos
            this.dataGridViewWhitelistOrig.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(dataGridView1_EditingControlShowing);
            //Add event para detectar mudanças nas listas
            this.dataGridViewWhitelistOrig.CellValueChanged += new DataGridViewCellEventHandler(DataGridView1_CellValueChanged);
            //Add event para restringir a edição a dígitos
            this.dataGridViewWhitelistRec.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(dataGridView1_EditingControlShowing);
            //Add event para detectar mudanças nas listas
            this.dataGridViewWhitelistRec.CellValueChanged += new DataGridViewCellEventHandler(DataGridView1_CellValueChanged);
            //Add event para restringir a edição a dígitos
            this.dataGridViewBlacklistRec.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(dataGridView1_EditingControlShowing);
            //Add event para detectar mudanças nas listas
            this.dataGridViewBlacklistRec.CellValueChanged += new DataGridViewCellEventHandler(DataGridView1_CellValueChanged);
            //Add event para restringir a edição a dígitos
            this.dataGridViewBlacklistOrig.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(dataGridView1_EditingControlShowing);
            //Add event para detectar mudanças nas listas
            this.dataGridViewBlacklistOrig.CellValueChanged += new DataGridViewCellEventHandler(DataGridView1_CellValueChanged);
        }
        #endregion

        //Bloquear a edição de configurações
        /// <summary>
        /// Método que permite um grupo específico de comandos estar acessível ou não.
        /// </summary> 
        /// <param name="state">Parâmetro que indica quais recursos estão bloqueados e quais estão liberados 
        /// para serem acessado. True (Libera recursos). False(bloqueia os recursos).</param>
        public void permitirEdicao(bool state)
        {
            //Campos fixo
            posicao1.ReadOnly = true;
            // The position columns of all four grids stay read-only whatever state is passed,
            // because each row's label is fixed by loadData and must stay tied to its array slot.
            posicao2.ReadOnly = true;
            posicao3.ReadOnly = true;
            posicao4.ReadOnly = true;

            // True unlocks the number column of every grid and all four enable check boxes, and
            // false locks them again. The grids' CellValueChanged handlers stay attached in both
            // cases.
            if (state)
            {
                numero1.ReadOnly = false;
                numero2.ReadOnly = false;
                numero3.ReadOnly = false;
                numero4.ReadOnly = false;
                checkBoxWhitelistOrig.Enabled = true;
                checkBoxWhitelistRec.Enabled = true;
                checkBoxBlacklistOrig.Enabled = true;
                checkBoxBlacklistRec.Enabled = true;
            }
            else
            {
                numero1.ReadOnly = true;
                numero2.ReadOnly = true;
                numero3.ReadOnly = true;
                numero4.ReadOnly = true;
                checkBoxWhitelistOrig.Enabled = false;
                checkBoxWhitelistRec.Enabled = false;
                checkBoxBlacklistOrig.Enabled = false;
                checkBoxBlacklistRec.Enabled = false;
            }
        }

        #region Metodos de leitura e gravação em campos da Interface

        /// <summary>
        /// Método para ler os dados que estão na base de dados Principal, e apresentar na Interface do Usuário.
        /// </summary>
        public void loadData()
        {
            // Off the UI thread, Invoke runs this same method synchronously on the control's
            // thread and the caller waits. The else branch then does the real work there.
            if (this.InvokeRequired) //O controlador é atualizado em outra thread.
            {
                this.Invoke(new Action(loadData));
            }
            else
            {
                //Whitelist Originadas
                if (iTCform.baseDadosPrincipal.whitelistOrig_estado == true)
                {
                    checkBoxWhitelistOrig.CheckState = CheckState.Checked;
                }
                else
                {
                    checkBoxWhitelistOrig.CheckState = CheckState.Unchecked;
                }
                //Whitelist Recebidas
                if (iTCform.baseDadosPrincipal.whitelistRec_estado == true)
                {
                    checkBoxWhitelistRec.CheckState = CheckState.Checked;
                }
                else
                {
                    checkBoxWhitelistRec.CheckState = CheckState.Unchecked;
                }
                //Blacklist Originadas
                if (iTCform.baseDadosPrincipal.blacklistOrig_estado == true)
                {
                    checkBoxBlacklistOrig.CheckState = CheckState.Checked;
                }
                else
                {
                    checkBoxBlacklistOrig.CheckState = CheckState.Unchecked;
                }
                //Blacklist Recebidas
                if (iTCform.baseDadosPrincipal.blacklistRec_estado == true)
                {
                    checkBoxBlacklistRec.CheckState = CheckState.Checked;
                }
                else
                {
                    checkBoxBlacklistRec.CheckState = CheckState.Unchecked;
                }

                //Linhas que vão receber os valores da base de dados
                this.dataGridViewWhitelistOrig.Rows.Clear();
                // Clearing all four grids first keeps repeated calls from adding a second set of
                // rows, so each grid ends with exactly 25 rows.
                this.dataGridViewWhitelistRec.Rows.Clear();
                this.dataGridViewBlacklistOrig.Rows.Clear();
                this.dataGridViewBlacklistRec.Rows.Clear();
                //Percorrer todos os 25 valores da whitelist e blacklist
                for (int posicao = 0; posicao < 25; posicao++)
                {
                    //Adiciona valores na interface
                    dataGridViewWhitelistOrig.Rows.Add((posicao + 431).ToString(), iTCform.baseDadosPrincipal.whitelistOrig_listaNumeros[posicao]);
                    // Row i gets the label base plus i and the value list[i]. With posicao 0 the
                    // labels are 431, 531, 811 and 911, and with posicao 24 they are 455, 555, 835
                    // and 935. Each list array must hold at least 25 entries. This row order is
                    // what lets DataGridView1_CellValueChanged use RowIndex directly as the array
                    // index.
                    dataGridViewWhitelistRec.Rows.Add((posicao + 531).ToString(), iTCform.baseDadosPrincipal.whitelistRec_listaNumeros[posicao]);
                    dataGridViewBlacklistOrig.Rows.Add((posicao + 811).ToString(), iTCform.baseDadosPrincipal.blacklistOrig_listaNumeros[posicao]);
                    dataGridViewBlacklistRec.Rows.Add((posicao + 911).ToString(), iTCform.baseDadosPrincipal.blacklistRec_listaNumeros[posicao]);
                }
            }
        }

        /// <summary>
        /// Método para pegar os dados da Interface do Usuário e gravar na base de dados principal. 
        /// </summary>
        public void getData()
        {
            // Only the four enable flags are written back here. The number lists are not read from
            // the grids, because DataGridView1_CellValueChanged has already copied every edit as
            // it happened.
            if (this.InvokeRequired) //O controlador é atualizado em outra thread.
            {
                this.Invoke(new Action(getData));
            }
            else
            {
                //Whitelist Originadas
                if (checkBoxWhitelistOrig.CheckState == CheckState.Checked)
                {
                    iTCform.baseDadosPrincipal.whitelistOrig_estado = true;
                }
                else
                {
                    iTCform.baseDadosPrincipal.whitelistOrig_estado = false;
                }
                //Whitelist Recebidas
                if (checkBoxWhitelistRec.CheckState == CheckState.Checked)
                {
                    iTCform.baseDadosPrincipal.whitelistRec_estado = true;
                }
                else
                {
                    iTCform.baseDadosPrincipal.whitelistRec_estado = false;
                }
                //Blacklist Originadas
                if (checkBoxBlacklistOrig.CheckState == CheckState.Checked)
                {
                    iTCform.baseDadosPrincipal.blacklistOrig_estado = true;
                }
                else
                {
                    iTCform.baseDadosPrincipal.blacklistOrig_estado = false;
                }
                //Blacklist Recebidas
                if (checkBoxBlacklistRec.CheckState == CheckState.Checked)
                {
                    iTCform.baseDadosPrincipal.blacklistRec_estado = true;
                }
                else
                {
                    iTCform.baseDadosPrincipal.blacklistRec_estado = false;
                }
            }
        }
        #endregion

        #region Eventos
        /// <summary>
        /// Evento de alteração no DataGridView. Faz com que todos os caracteres sejam números. 
        /// </summary>
        /// <param name="sender">Algumas informações sobre evento.</param>
        /// <param name="e">Algumas informações sobre evento.</param>
        private void dataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            //Controle de edição de texto
            if (e.Control is TextBox)
            {
                TextBox tb = e.Control as TextBox;
                //Somente dígitos
                tb.KeyPress -= new KeyPressEventHandler(tb_KeyPress);
                tb.KeyPress += new KeyPressEventHandler(tb_KeyPress);
            }
        }

        /// <summary>
        /// Evento de DataGridView, faz com que todos os caracteres sejam números.
        /// </summary>
        /// <param name="sender">Algumas informações sobre evento.</param>
        /// <param name="e">Algumas informações sobre evento.</param>
        private void tb_KeyPress(object sender, KeyPressEventArgs e)
        {
            //Se não for dígito e não for backspace atribui TRUE, o próprio componente proíbe a tecla.
            //Tecla backspace é 8.
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8)
            {
                // Marking the key as handled stops the TextBox from inserting it, so letters,
                // spaces and signs are dropped while digits and backspace get through. For
                // example, typing 1a2 leaves 12 in the cell.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Atualizar Array de listas de proibição e permissão. 
        /// </summary>
        /// <param name="sender">Algumas informações sobre evento.</param>
        /// <param name="e">Algumas informações sobre evento.</param>
        private void DataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            //Quando o usuário alterar uma célula do DataGridView, será passado a informação para o array dessa lista.
            DataGridView meuDataGridView = sender as DataGridView;
            // Writes the grid name and the changed row to the console on every committed edit.
            System.Console.WriteLine("DataGridView: " + meuDataGridView.Name);
            System.Console.WriteLine("LinhaAlterada: " + e.RowIndex);

            // Edits are routed by the Name string. nameof gives the field name, which matches only
            // because InitializeComponent sets each grid's Name to that same text. If a field and
            // its Name stop matching, edits fall to the default branch and are lost.
            switch (meuDataGridView.Name)
            {
                case nameof(dataGridViewWhitelistOrig):
                    {
                        // RowIndex maps straight to the array index, since loadData adds rows 0 to
                        // 24 in order, sorting is off and users cannot add or delete rows.
                        // Cells[1] is the number column. A cleared cell has a null Value and is
                        // stored as an empty string, so this handler never writes null into a
                        // slot.
                        if (dataGridViewWhitelistOrig.Rows[e.RowIndex].Cells[1].Value != null)
                        {
                            //Mudar valor de prefixo
                            iTCform.baseDadosPrincipal.whitelistOrig_listaNumeros[e.RowIndex] = dataGridViewWhitelistOrig.Rows[e.RowIndex].Cells[1].Value.ToString();
                        }
                        else
                        {
                            //Mudar valor de prefixo
                            iTCform.baseDadosPrincipal.whitelistOrig_listaNumeros[e.RowIndex] = "";
                        }
                        break;
                    }
                case nameof(dataGridViewWhitelistRec):
                    {
                        // Same mapping for the received-call whitelist: the value from row
                        // RowIndex goes to slot RowIndex, and an empty cell becomes an empty
                        // string.
                        if (dataGridViewWhitelistRec.Rows[e.RowIndex].Cells[1].Value != null)
                        {
                            //Mudar valor de prefixo
                            iTCform.baseDadosPrincipal.whitelistRec_listaNumeros[e.RowIndex] = dataGridViewWhitelistRec.Rows[e.RowIndex].Cells[1].Value.ToString();
                        }
                        else
                        {
                            //Mudar valor de prefixo
                            iTCform.baseDadosPrincipal.whitelistRec_listaNumeros[e.RowIndex] = "";
                        }
                        break;
                    }
                case nameof(dataGridViewBlacklistOrig):
                    {
                        // Same mapping for the originated-call blacklist array.
                        if (dataGridViewBlacklistOrig.Rows[e.RowIndex].Cells[1].Value != null)
                        {
                            //Mudar valor de prefixo
                            iTCform.baseDadosPrincipal.blacklistOrig_listaNumeros[e.RowIndex] = dataGridViewBlacklistOrig.Rows[e.RowIndex].Cells[1].Value.ToString();
                        }
                        else
                        {
                            //Mudar valor de prefixo
                            iTCform.baseDadosPrincipal.blacklistOrig_listaNumeros[e.RowIndex] = "";
                        }
                        break;
                    }
                case nameof(dataGridViewBlacklistRec):
                    {
                        // Same mapping for the received-call blacklist array.
                        if (dataGridViewBlacklistRec.Rows[e.RowIndex].Cells[1].Value != null)
                        {
                            //Mudar valor de prefixo
                            iTCform.baseDadosPrincipal.blacklistRec_listaNumeros[e.RowIndex] = dataGridViewBlacklistRec.Rows[e.RowIndex].Cells[1].Value.ToString();
                        }
                        else
                        {
                            //Mudar valor de prefixo
                            iTCform.baseDadosPrincipal.blacklistRec_listaNumeros[e.RowIndex] = "";
                        }
                        break;
                    }
                // A sender whose name matches none of the four grids is ignored, and no list
                // changes.
                default:
                    {
                        break;
                    }
            }

        }
        #endregion

        #region Generated by editor
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // components stays null unless designer code creates it, so the check skips that case.
            // Child controls are released through base.Dispose.
            if( disposing && components != null ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            this.panel = new System.Windows.Forms.Panel();
            this.groupBoxBlackList = new System.Windows.Forms.GroupBox();
            this.linePanel4 = new VelveBex.LinePanel();
            this.linePanel3 = new VelveBex.LinePanel();
            this.dataGridViewBlacklistRec = new System.Windows.Forms.DataGridView();
            this.posicao4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.numero4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.checkBoxBlacklistRec = new System.Windows.Forms.CheckBox();
            this.dataGridViewBlacklistOrig = new System.Windows.Forms.DataGridView();
            this.posicao3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.numero3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.checkBoxBlacklistOrig = new System.Windows.Forms.CheckBox();
            this.groupBoxWhitelist = new System.Windows.Forms.GroupBox();
            this.linePanel2 = new VelveBex.LinePanel();
            this.linePanel1 = new VelveBex.LinePanel();
            this.dataGridViewWhitelistRec = new System.Windows.Forms.DataGridView();
            this.posicao2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.numero2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.checkBoxWhitelistRec = new System.Windows.Forms.CheckBox();
            this.dataGridViewWhitelistOrig = new System.Windows.Forms.DataGridView();
            this.posicao1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.numero1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.checkBoxWhitelistOrig = new System.Windows.Forms.CheckBox();
            this.panel.SuspendLayout();
            this.groupBoxBlackList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBlacklistRec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBlacklistOrig)).BeginInit();
            this.groupBoxWhitelist.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewWhitelistRec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewWhitelistOrig)).BeginInit();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel.AutoScroll = true;
            this.panel.Controls.Add(this.groupBoxBlackList);
            this.panel.Controls.Add(this.groupBoxWhitelist);
            this.panel.Location = new System.Drawing.Point(4, 4);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(581, 303);
            this.panel.TabIndex = 0;
            // 
            // groupBoxBlackList
            // 
            this.groupBoxBlackList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxBlackList.Controls.Add(this.linePanel4);
            this.groupBoxBlackList.Controls.Add(this.linePanel3);
            this.groupBoxBlackList.Controls.Add(this.dataGridViewBlacklistRec);
            this.groupBoxBlackList.Controls.Add(this.checkBoxBlacklistRec);
            this.groupBoxBlackList.Controls.Add(this.dataGridViewBlacklistOrig);
            this.groupBoxBlackList.Controls.Add(this.checkBoxBlacklistOrig);
            this.groupBoxBlackList.ForeColor = System.Drawing.Color.Gray;
            this.groupBoxBlackList.Location = new System.Drawing.Point(0, 500);
            this.groupBoxBlackList.Name = "groupBoxBlackList";
            this.groupBoxBlackList.Size = new System.Drawing.Size(545, 484);
            this.groupBoxBlackList.TabIndex = 7;
            this.groupBoxBlackList.TabStop = false;
            this.groupBoxBlackList.Text = "Blacklist";
            // 
            // linePanel4
            // 
            this.linePanel4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.linePanel4.Border3DStyle = System.Windows.Forms.Border3DStyle.Raised;
            this.linePanel4.BorderSide = System.Windows.Forms.Border3DSide.Top;
            this.linePanel4.Location = new System.Drawing.Point(12, 281);
            this.linePanel4.Name = "linePanel4";
            this.linePanel4.Size = new System.Drawing.Size(520, 10);
            this.linePanel4.TabIndex = 25;
            // 
            // linePanel3
            // 
            this.linePanel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.linePanel3.Border3DStyle = System.Windows.Forms.Border3DStyle.Raised;
            this.linePanel3.BorderSide = System.Windows.Forms.Border3DSide.Top;
            this.linePanel3.Location = new System.Drawing.Point(14, 45);
            this.linePanel3.Name = "linePanel3";
            this.linePanel3.Size = new System.Drawing.Size(520, 10);
            this.linePanel3.TabIndex = 24;
            // 
            // dataGridViewBlacklistRec
            // 
            this.dataGridViewBlacklistRec.AllowUserToAddRows = false;
            this.dataGridViewBlacklistRec.AllowUserToDeleteRows = false;
            this.dataGridViewBlacklistRec.AllowUserToResizeColumns = false;
            this.dataGridViewBlacklistRec.AllowUserToResizeRows = false;
            this.dataGridViewBlacklistRec.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewBlacklistRec.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewBlacklistRec.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewBlacklistRec.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewBlacklistRec.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dataGridViewBlacklistRec.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBlacklistRec.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.posicao4,
            this.numero4});
            this.dataGridViewBlacklistRec.Cursor = System.Windows.Forms.Cursors.Arrow;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Gray;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewBlacklistRec.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewBlacklistRec.EnableHeadersVisualStyles = false;
            this.dataGridViewBlacklistRec.GridColor = System.Drawing.Color.Silver;
            this.dataGridViewBlacklistRec.Location = new System.Drawing.Point(12, 292);
            this.dataGridViewBlacklistRec.MultiSelect = false;
            this.dataGridViewBlacklistRec.Name = "dataGridViewBlacklistRec";
            this.dataGridViewBlacklistRec.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dataGridViewBlacklistRec.RowHeadersVisible = false;
            this.dataGridViewBlacklistRec.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewBlacklistRec.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;
            this.dataGridViewBlacklistRec.RowTemplate.Height = 20;
            this.dataGridViewBlacklistRec.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewBlacklistRec.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridViewBlacklistRec.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewBlacklistRec.ShowEditingIcon = false;
            this.dataGridViewBlacklistRec.Size = new System.Drawing.Size(521, 177);
            this.dataGridViewBlacklistRec.TabIndex = 6;
            // 
            // posicao4
            // 
            this.posicao4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.posicao4.FillWeight = 101.5228F;
            this.posicao4.HeaderText = "Posição";
            this.posicao4.MaxInputLength = 10;
            this.posicao4.Name = "posicao4";
            this.posicao4.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.posicao4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // numero4
            // 
            this.numero4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.numero4.FillWeight = 98.47716F;
            this.numero4.HeaderText = "Prefixo/Número";
            this.numero4.MaxInputLength = 20;
            this.numero4.Name = "numero4";
            this.numero4.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.numero4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.numero4.ToolTipText = "Digite o Prefixo";
            // 
            // checkBoxBlacklistRec
            // 
            this.checkBoxBlacklistRec.AutoSize = true;
            this.checkBoxBlacklistRec.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBoxBlacklistRec.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxBlacklistRec.ForeColor = System.Drawing.Color.DimGray;
            this.checkBoxBlacklistRec.Location = new System.Drawing.Point(14, 261);
            this.checkBoxBlacklistRec.Name = "checkBoxBlacklistRec";
            this.checkBoxBlacklistRec.Size = new System.Drawing.Size(285, 20);
            this.checkBoxBlacklistRec.TabIndex = 5;
            this.checkBoxBlacklistRec.Text = "Habilitar Blacklist de Chamadas Recebidas";
            this.checkBoxBlacklistRec.UseVisualStyleBackColor = true;
            // 
            // dataGridViewBlacklistOrig
            // 
            this.dataGridViewBlacklistOrig.AllowUserToAddRows = false;
            this.dataGridViewBlacklistOrig.AllowUserToDeleteRows = false;
            this.dataGridViewBlacklistOrig.AllowUserToResizeColumns = false;
            this.dataGridViewBlacklistOrig.AllowUserToResizeRows = false;
            this.dataGridViewBlacklistOrig.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewBlacklistOrig.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewBlacklistOrig.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewBlacklistOrig.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewBlacklistOrig.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dataGridViewBlacklistOrig.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBlacklistOrig.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.posicao3,
            this.numero3});
            this.dataGridViewBlacklistOrig.Cursor = System.Windows.Forms.Cursors.Arrow;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Gray;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewBlacklistOrig.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewBlacklistOrig.EnableHeadersVisualStyles = false;
            this.dataGridViewBlacklistOrig.GridColor = System.Drawing.Color.Silver;
            this.dataGridViewBlacklistOrig.Location = new System.Drawing.Point(13, 58);
            this.dataGridViewBlacklistOrig.MultiSelect = false;
            this.dataGridViewBlacklistOrig.Name = "dataGridViewBlacklistOrig";
            this.dataGridViewBlacklistOrig.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dataGridViewBlacklistOrig.RowHeadersVisible = false;
            this.dataGridViewBlacklistOrig.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewBlacklistOrig.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;
            this.dataGridViewBlacklistOrig.RowTemplate.Height = 20;
            this.dataGridViewBlacklistOrig.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewBlacklistOrig.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridViewBlacklistOrig.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewBlacklistOrig.ShowEditingIcon = false;
            this.dataGridViewBlacklistOrig.Size = new System.Drawing.Size(521, 177);
            this.dataGridViewBlacklistOrig.TabIndex = 4;
            // 
            // posicao3
            // 
            this.posicao3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.posicao3.FillWeight = 101.5228F;
            this.posicao3.HeaderText = "Posição";
            this.posicao3.MaxInputLength = 10;
            this.posicao3.Name = "posicao3";
            this.posicao3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.posicao3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // numero3
            // 
            this.numero3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.numero3.FillWeight = 98.47716F;
            this.numero3.HeaderText = "Prefixo/Número";
            this.numero3.MaxInputLength = 20;
            this.numero3.Name = "numero3";
            this.numero3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.numero3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.numero3.ToolTipText = "Digite o Prefixo";
            // 
            // checkBoxBlacklistOrig
            // 
            this.checkBoxBlacklistOrig.AutoSize = true;
            this.checkBoxBlacklistOrig.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBoxBlacklistOrig.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxBlacklistOrig.ForeColor = System.Drawing.Color.DimGray;
            this.checkBoxBlacklistOrig.Location = new System.Drawing.Point(14, 25);
            this.checkBoxBlacklistOrig.Name = "checkBoxBlacklistOrig";
            this.checkBoxBlacklistOrig.Size = new System.Drawing.Size(284, 20);
            this.checkBoxBlacklistOrig.TabIndex = 0;
            this.checkBoxBlacklistOrig.Text = "Habilitar Blacklist de Chamadas Originadas";
            this.checkBoxBlacklistOrig.UseVisualStyleBackColor = true;
            // 
            // groupBoxWhitelist
            // 
            this.groupBoxWhitelist.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxWhitelist.Controls.Add(this.linePanel2);
            this.groupBoxWhitelist.Controls.Add(this.linePanel1);
            this.groupBoxWhitelist.Controls.Add(this.dataGridViewWhitelistRec);
            this.groupBoxWhitelist.Controls.Add(this.checkBoxWhitelistRec);
            this.groupBoxWhitelist.Controls.Add(this.dataGridViewWhitelistOrig);
            this.groupBoxWhitelist.Controls.Add(this.checkBoxWhitelistOrig);
            this.groupBoxWhitelist.ForeColor = System.Drawing.Color.Gray;
            this.groupBoxWhitelist.Location = new System.Drawing.Point(0, 0);
            this.groupBoxWhitelist.Name = "groupBoxWhitelist";
            this.groupBoxWhitelist.Size = new System.Drawing.Size(545, 482);
            this.groupBoxWhitelist.TabIndex = 0;
            this.groupBoxWhitelist.TabStop = false;
            this.groupBoxWhitelist.Text = "Whitelist";
            // 
            // linePanel2
            // 
            this.linePanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.linePanel2.Border3DStyle = System.Windows.Forms.Border3DStyle.Raised;
            this.linePanel2.BorderSide = System.Windows.Forms.Border3DSide.Top;
            this.linePanel2.Location = new System.Drawing.Point(14, 281);
            this.linePanel2.Name = "linePanel2";
            this.linePanel2.Size = new System.Drawing.Size(520, 10);
            this.linePanel2.TabIndex = 24;
            // 
            // linePanel1
            // 
            this.linePanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.linePanel1.Border3DStyle = System.Windows.Forms.Border3DStyle.Raised;
            this.linePanel1.BorderSide = System.Windows.Forms.Border3DSide.Top;
            this.linePanel1.Location = new System.Drawing.Point(14, 45);
            this.linePanel1.Name = "linePanel1";
            this.linePanel1.Size = new System.Drawing.Size(520, 10);
            this.linePanel1.TabIndex = 23;
            // 
            // dataGridViewWhitelistRec
            // 
            this.dataGridViewWhitelistRec.AllowUserToAddRows = false;
            this.dataGridViewWhitelistRec.AllowUserToDeleteRows = false;
            this.dataGridViewWhitelistRec.AllowUserToResizeColumns = false;
            this.dataGridViewWhitelistRec.AllowUserToResizeRows = false;
            this.dataGridViewWhitelistRec.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewWhitelistRec.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewWhitelistRec.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewWhitelistRec.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewWhitelistRec.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dataGridViewWhitelistRec.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewWhitelistRec.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.posicao2,
            this.numero2});
            this.dataGridViewWhitelistRec.Cursor = System.Windows.Forms.Cursors.Arrow;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Gray;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewWhitelistRec.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewWhitelistRec.EnableHeadersVisualStyles = false;
            this.dataGridViewWhitelistRec.GridColor = System.Drawing.Color.Silver;
            this.dataGridViewWhitelistRec.Location = new System.Drawing.Point(12, 292);
            this.dataGridViewWhitelistRec.MultiSelect = false;
            this.dataGridViewWhitelistRec.Name = "dataGridViewWhitelistRec";
            this.dataGridViewWhitelistRec.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dataGridViewWhitelistRec.RowHeadersVisible = false;
            this.dataGridViewWhitelistRec.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewWhitelistRec.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;
            this.dataGridViewWhitelistRec.RowTemplate.Height = 20;
            this.dataGridViewWhitelistRec.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewWhitelistRec.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridViewWhitelistRec.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewWhitelistRec.ShowEditingIcon = false;
            this.dataGridViewWhitelistRec.Size = new System.Drawing.Size(521, 177);
            this.dataGridViewWhitelistRec.TabIndex = 6;
            // 
            // posicao2
            // 
            this.posicao2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.posicao2.FillWeight = 101.5228F;
            this.posicao2.HeaderText = "Posição";
            this.posicao2.MaxInputLength = 10;
            this.posicao2.Name = "posicao2";
            this.posicao2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.posicao2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // numero2
            // 
            this.numero2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.numero2.FillWeight = 98.47716F;
            this.numero2.HeaderText = "Prefixo/Número";
            this.numero2.MaxInputLength = 20;
            this.numero2.Name = "numero2";
            this.numero2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.numero2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.numero2.ToolTipText = "Digite o Prefixo";
            // 
            // checkBoxWhitelistRec
            // 
            this.checkBoxWhitelistRec.AutoSize = true;
            this.checkBoxWhitelistRec.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBoxWhitelistRec.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxWhitelistRec.ForeColor = System.Drawing.Color.DimGray;
            this.checkBoxWhitelistRec.Location = new System.Drawing.Point(14, 261);
            this.checkBoxWhitelistRec.Name = "checkBoxWhitelistRec";
            this.checkBoxWhitelistRec.Size = new System.Drawing.Size(285, 20);
            this.checkBoxWhitelistRec.TabIndex = 5;
            this.checkBoxWhitelistRec.Text = "Habilitar Whitelist de Chamadas Recebidas";
            this.checkBoxWhitelistRec.UseVisualStyleBackColor = true;
            // 
            // dataGridViewWhitelistOrig
            // 
            this.dataGridViewWhitelistOrig.AllowUserToAddRows = false;
            this.dataGridViewWhitelistOrig.AllowUserToDeleteRows = false;
            this.dataGridViewWhitelistOrig.AllowUserToResizeColumns = false;
            this.dataGridViewWhitelistOrig.AllowUserToResizeRows = false;
            this.dataGridViewWhitelistOrig.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewWhitelistOrig.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewWhitelistOrig.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewWhitelistOrig.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewWhitelistOrig.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dataGridViewWhitelistOrig.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewWhitelistOrig.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.posicao1,
            this.numero1});
            this.dataGridViewWhitelistOrig.Cursor = System.Windows.Forms.Cursors.Arrow;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Gray;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewWhitelistOrig.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewWhitelistOrig.EnableHeadersVisualStyles = false;
            this.dataGridViewWhitelistOrig.GridColor = System.Drawing.Color.Silver;
            this.dataGridViewWhitelistOrig.Location = new System.Drawing.Point(13, 58);
            this.dataGridViewWhitelistOrig.MultiSelect = false;
            this.dataGridViewWhitelistOrig.Name = "dataGridViewWhitelistOrig";
            this.dataGridViewWhitelistOrig.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dataGridViewWhitelistOrig.RowHeadersVisible = false;
            this.dataGridViewWhitelistOrig.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewWhitelistOrig.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;
            this.dataGridViewWhitelistOrig.RowTemplate.Height = 20;
            this.dataGridViewWhitelistOrig.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewWhitelistOrig.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridViewWhitelistOrig.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewWhitelistOrig.ShowEditingIcon = false;
            this.dataGridViewWhitelistOrig.Size = new System.Drawing.Size(521, 177);
            this.dataGridViewWhitelistOrig.TabIndex = 4;
            // 
            // posicao1
            // 
            this.posicao1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.posicao1.FillWeight = 101.5228F;
            this.posicao1.HeaderText = "Posição";
            this.posicao1.MaxInputLength = 10;
            this.posicao1.Name = "posicao1";
            this.posicao1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.posicao1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // numero1
            // 
            this.numero1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.numero1.FillWeight = 98.47716F;
            this.numero1.HeaderText = "Prefixo/Número";
            this.numero1.MaxInputLength = 20;
            this.numero1.Name = "numero1";
            this.numero1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.numero1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.numero1.ToolTipText = "Digite o Prefixo";
            // 
            // checkBoxWhitelistOrig
            // 
            this.checkBoxWhitelistOrig.AutoSize = true;
            this.checkBoxWhitelistOrig.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBoxWhitelistOrig.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxWhitelistOrig.ForeColor = System.Drawing.Color.DimGray;
            this.checkBoxWhitelistOrig.Location = new System.Drawing.Point(14, 25);
            this.checkBoxWhitelistOrig.Name = "checkBoxWhitelistOrig";
            this.checkBoxWhitelistOrig.Size = new System.Drawing.Size(284, 20);
            this.checkBoxWhitelistOrig.TabIndex = 0;
            this.checkBoxWhitelistOrig.Text = "Habilitar Whitelist de Chamadas Originadas";
            this.checkBoxWhitelistOrig.UseVisualStyleBackColor = true;
            // 
            // ConfigWhiteBlacklist
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel);
            this.Name = "ConfigWhiteBlacklist";
            this.Size = new System.Drawing.Size(585, 310);
            this.panel.ResumeLayout(false);
            this.groupBoxBlackList.ResumeLayout(false);
            this.groupBoxBlackList.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBlacklistRec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBlacklistOrig)).EndInit();
            this.groupBoxWhitelist.ResumeLayout(false);
            this.groupBoxWhitelist.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewWhitelistRec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewWhitelistOrig)).EndInit();
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Scrolling container for both group boxes. AutoScroll lets the user reach the 482-high
        /// whitelist group and the blacklist group placed at y 500 inside this 303-high panel.
        /// </summary>
        private System.Windows.Forms.Panel panel;
        private System.Windows.Forms.GroupBox groupBoxWhitelist;
        private System.Windows.Forms.CheckBox checkBoxWhitelistOrig;
        /// <summary>
        /// Grid filled from whitelistOrig_listaNumeros, with labels starting at 431. Its edits are
        /// written back into that array.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridViewWhitelistOrig;
        /// <summary>
        /// Grid filled from whitelistRec_listaNumeros, with labels starting at 531.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridViewWhitelistRec;
        private System.Windows.Forms.CheckBox checkBoxWhitelistRec;
        private System.Windows.Forms.GroupBox groupBoxBlackList;
        /// <summary>
        /// Grid filled from blacklistRec_listaNumeros, with labels starting at 911.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridViewBlacklistRec;
        private System.Windows.Forms.CheckBox checkBoxBlacklistRec;
        /// <summary>
        /// Grid filled from blacklistOrig_listaNumeros, with labels starting at 811.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridViewBlacklistOrig;
        private System.Windows.Forms.CheckBox checkBoxBlacklistOrig;
        private VelveBex.LinePanel linePanel4;
        private VelveBex.LinePanel linePanel3;
        private VelveBex.LinePanel linePanel2;
        private VelveBex.LinePanel linePanel1;
        /// <summary>
        /// posicao1 to posicao4 are column 0 of each grid and hold the fixed label. permitirEdicao
        /// always keeps them read-only.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn posicao4;
        /// <summary>
        /// numero1 to numero4 are column 1, read as Cells[1] when copying edits back.
        /// MaxInputLength limits them to 20 characters, and permitirEdicao switches them between
        /// editable and read-only.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn numero4;
        private System.Windows.Forms.DataGridViewTextBoxColumn posicao3;
        private System.Windows.Forms.DataGridViewTextBoxColumn numero3;
        private System.Windows.Forms.DataGridViewTextBoxColumn posicao2;
        private System.Windows.Forms.DataGridViewTextBoxColumn numero2;
        private System.Windows.Forms.DataGridViewTextBoxColumn posicao1;
        private System.Windows.Forms.DataGridViewTextBoxColumn numero1;
        #endregion
    }
}
