namespace OBRALOR.CapaWEB
{
    partial class frmMinuta
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMinuta));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.Salir = new System.Windows.Forms.ToolStripButton();
            this.comboN = new System.Windows.Forms.ComboBox();
            this.Contenedor = new System.Windows.Forms.SplitContainer();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.ImportarEscrituraSIESBA = new System.Windows.Forms.Button();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.dtPartes = new System.Windows.Forms.DataGridView();
            this.SELECCION = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.TIPO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PARTE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_PARTE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_PARTE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_PARTICIPANTE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgInmueble = new System.Windows.Forms.DataGridView();
            this.C_INMUEBLE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SEL_INMUEBLE = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.CALLE_N_DEP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LOCALIDAD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Partido = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NOMENCLATURA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PARTIDA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Contenedor)).BeginInit();
            this.Contenedor.Panel1.SuspendLayout();
            this.Contenedor.Panel2.SuspendLayout();
            this.Contenedor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtPartes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgInmueble)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Salir});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.toolStrip1.Size = new System.Drawing.Size(1129, 39);
            this.toolStrip1.TabIndex = 32;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // Salir
            // 
            this.Salir.Image = ((System.Drawing.Image)(resources.GetObject("Salir.Image")));
            this.Salir.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.Salir.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Salir.Name = "Salir";
            this.Salir.Size = new System.Drawing.Size(65, 36);
            this.Salir.Text = "&Salir";
            this.Salir.Click += new System.EventHandler(this.Salir_Click);
            // 
            // comboN
            // 
            this.comboN.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboN.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboN.FormattingEnabled = true;
            this.comboN.Location = new System.Drawing.Point(82, 15);
            this.comboN.Name = "comboN";
            this.comboN.Size = new System.Drawing.Size(373, 24);
            this.comboN.TabIndex = 33;
            this.comboN.SelectedIndexChanged += new System.EventHandler(this.comboN_SelectedIndexChanged);
            // 
            // Contenedor
            // 
            this.Contenedor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Contenedor.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.Contenedor.Location = new System.Drawing.Point(0, 39);
            this.Contenedor.Name = "Contenedor";
            // 
            // Contenedor.Panel1
            // 
            this.Contenedor.Panel1.Controls.Add(this.pictureBox1);
            this.Contenedor.Panel1.Controls.Add(this.ImportarEscrituraSIESBA);
            // 
            // Contenedor.Panel2
            // 
            this.Contenedor.Panel2.Controls.Add(this.splitContainer2);
            this.Contenedor.Size = new System.Drawing.Size(1129, 582);
            this.Contenedor.SplitterDistance = 328;
            this.Contenedor.TabIndex = 37;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(12, 16);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(77, 31);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 45;
            this.pictureBox1.TabStop = false;
            // 
            // ImportarEscrituraSIESBA
            // 
            this.ImportarEscrituraSIESBA.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.ImportarEscrituraSIESBA.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ImportarEscrituraSIESBA.ForeColor = System.Drawing.Color.Black;
            this.ImportarEscrituraSIESBA.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ImportarEscrituraSIESBA.Location = new System.Drawing.Point(12, 53);
            this.ImportarEscrituraSIESBA.Name = "ImportarEscrituraSIESBA";
            this.ImportarEscrituraSIESBA.Size = new System.Drawing.Size(301, 26);
            this.ImportarEscrituraSIESBA.TabIndex = 39;
            this.ImportarEscrituraSIESBA.Text = "Importar Escrituras SIESBA(Imp Esc)";
            this.ImportarEscrituraSIESBA.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ImportarEscrituraSIESBA.UseVisualStyleBackColor = false;
            this.ImportarEscrituraSIESBA.Click += new System.EventHandler(this.ImportarEscrituraSIESBA_Click);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.dtPartes);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.dgInmueble);
            this.splitContainer2.Size = new System.Drawing.Size(797, 582);
            this.splitContainer2.SplitterDistance = 327;
            this.splitContainer2.TabIndex = 0;
            // 
            // dtPartes
            // 
            this.dtPartes.AllowUserToAddRows = false;
            this.dtPartes.AllowUserToResizeRows = false;
            this.dtPartes.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dtPartes.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dtPartes.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtPartes.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dtPartes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtPartes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SELECCION,
            this.TIPO,
            this.PARTE,
            this.C_PARTE,
            this.ID_PARTE,
            this.ID_PARTICIPANTE});
            this.dtPartes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtPartes.Location = new System.Drawing.Point(0, 0);
            this.dtPartes.Name = "dtPartes";
            this.dtPartes.RowHeadersVisible = false;
            this.dtPartes.Size = new System.Drawing.Size(797, 327);
            this.dtPartes.TabIndex = 14;
            this.dtPartes.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtPartes_CellContentClick);
            // 
            // SELECCION
            // 
            this.SELECCION.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.SELECCION.HeaderText = "";
            this.SELECCION.Name = "SELECCION";
            this.SELECCION.Width = 5;
            // 
            // TIPO
            // 
            this.TIPO.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.TIPO.HeaderText = "Tipo";
            this.TIPO.Name = "TIPO";
            this.TIPO.Width = 61;
            // 
            // PARTE
            // 
            this.PARTE.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.PARTE.FillWeight = 200F;
            this.PARTE.HeaderText = "Parte";
            this.PARTE.Name = "PARTE";
            this.PARTE.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.PARTE.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // C_PARTE
            // 
            this.C_PARTE.HeaderText = "C_PARTE";
            this.C_PARTE.Name = "C_PARTE";
            this.C_PARTE.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.C_PARTE.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.C_PARTE.Visible = false;
            // 
            // ID_PARTE
            // 
            this.ID_PARTE.HeaderText = "ID_PARTE";
            this.ID_PARTE.Name = "ID_PARTE";
            this.ID_PARTE.Visible = false;
            // 
            // ID_PARTICIPANTE
            // 
            this.ID_PARTICIPANTE.HeaderText = "ID_PARTICIPANTE";
            this.ID_PARTICIPANTE.Name = "ID_PARTICIPANTE";
            this.ID_PARTICIPANTE.Visible = false;
            // 
            // dgInmueble
            // 
            this.dgInmueble.AllowUserToAddRows = false;
            this.dgInmueble.AllowUserToDeleteRows = false;
            this.dgInmueble.AllowUserToResizeColumns = false;
            this.dgInmueble.AllowUserToResizeRows = false;
            this.dgInmueble.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgInmueble.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgInmueble.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgInmueble.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgInmueble.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgInmueble.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.C_INMUEBLE,
            this.SEL_INMUEBLE,
            this.CALLE_N_DEP,
            this.LOCALIDAD,
            this.Partido,
            this.NOMENCLATURA,
            this.PARTIDA});
            this.dgInmueble.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgInmueble.GridColor = System.Drawing.SystemColors.Window;
            this.dgInmueble.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.dgInmueble.Location = new System.Drawing.Point(0, 0);
            this.dgInmueble.MultiSelect = false;
            this.dgInmueble.Name = "dgInmueble";
            this.dgInmueble.RowHeadersVisible = false;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.ForestGreen;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
            this.dgInmueble.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgInmueble.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgInmueble.Size = new System.Drawing.Size(797, 251);
            this.dgInmueble.TabIndex = 17;
            this.dgInmueble.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgInmueble_CellContentClick);
            // 
            // C_INMUEBLE
            // 
            this.C_INMUEBLE.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.C_INMUEBLE.HeaderText = "C_INMUEBLE";
            this.C_INMUEBLE.Name = "C_INMUEBLE";
            this.C_INMUEBLE.Visible = false;
            // 
            // SEL_INMUEBLE
            // 
            this.SEL_INMUEBLE.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.SEL_INMUEBLE.HeaderText = "";
            this.SEL_INMUEBLE.Name = "SEL_INMUEBLE";
            this.SEL_INMUEBLE.Width = 5;
            // 
            // CALLE_N_DEP
            // 
            this.CALLE_N_DEP.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.CALLE_N_DEP.HeaderText = "Calle N° y piso";
            this.CALLE_N_DEP.Name = "CALLE_N_DEP";
            this.CALLE_N_DEP.ReadOnly = true;
            this.CALLE_N_DEP.Width = 120;
            // 
            // LOCALIDAD
            // 
            this.LOCALIDAD.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.LOCALIDAD.HeaderText = "Localidad";
            this.LOCALIDAD.Name = "LOCALIDAD";
            this.LOCALIDAD.ReadOnly = true;
            this.LOCALIDAD.Width = 93;
            // 
            // Partido
            // 
            this.Partido.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Partido.HeaderText = "Partido";
            this.Partido.Name = "Partido";
            this.Partido.ReadOnly = true;
            this.Partido.Width = 76;
            // 
            // NOMENCLATURA
            // 
            this.NOMENCLATURA.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.NOMENCLATURA.FillWeight = 130F;
            this.NOMENCLATURA.HeaderText = "Nom.catastral";
            this.NOMENCLATURA.Name = "NOMENCLATURA";
            this.NOMENCLATURA.ReadOnly = true;
            this.NOMENCLATURA.Width = 116;
            // 
            // PARTIDA
            // 
            this.PARTIDA.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.PARTIDA.FillWeight = 130F;
            this.PARTIDA.HeaderText = "Partida";
            this.PARTIDA.Name = "PARTIDA";
            this.PARTIDA.ReadOnly = true;
            this.PARTIDA.Width = 76;
            // 
            // frmMinuta
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1129, 621);
            this.Controls.Add(this.Contenedor);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.comboN);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMinuta";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Minuta de inscripción";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmFormWEB_FormClosed);
            this.Load += new System.EventHandler(this.frmFormWEB_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.Contenedor.Panel1.ResumeLayout(false);
            this.Contenedor.Panel1.PerformLayout();
            this.Contenedor.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Contenedor)).EndInit();
            this.Contenedor.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtPartes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgInmueble)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton Salir;
        private System.Windows.Forms.ComboBox comboN;
        private System.Windows.Forms.SplitContainer Contenedor;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.DataGridView dgInmueble;
        private System.Windows.Forms.DataGridView dtPartes;
        private System.Windows.Forms.Button ImportarEscrituraSIESBA;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_INMUEBLE;
        private System.Windows.Forms.DataGridViewCheckBoxColumn SEL_INMUEBLE;
        private System.Windows.Forms.DataGridViewTextBoxColumn CALLE_N_DEP;
        private System.Windows.Forms.DataGridViewTextBoxColumn LOCALIDAD;
        private System.Windows.Forms.DataGridViewTextBoxColumn Partido;
        private System.Windows.Forms.DataGridViewTextBoxColumn NOMENCLATURA;
        private System.Windows.Forms.DataGridViewTextBoxColumn PARTIDA;
        private System.Windows.Forms.DataGridViewCheckBoxColumn SELECCION;
        private System.Windows.Forms.DataGridViewTextBoxColumn TIPO;
        private System.Windows.Forms.DataGridViewTextBoxColumn PARTE;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_PARTE;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_PARTE;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_PARTICIPANTE;
    }
}
