namespace OBRALOR.CapaWEB
{
    partial class frmRPIFirma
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRPIFirma));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.Salir = new System.Windows.Forms.ToolStripButton();
            this.Contenedor = new System.Windows.Forms.SplitContainer();
            this.DtForms = new System.Windows.Forms.DataGridView();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.dtPartes = new System.Windows.Forms.DataGridView();
            this.SELECCION = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.TIPO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PARTE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_PARTE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_PARTE = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            ((System.ComponentModel.ISupportInitialize)(this.DtForms)).BeginInit();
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
            this.toolStrip1.Size = new System.Drawing.Size(1247, 39);
            this.toolStrip1.TabIndex = 32;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // Salir
            // 
            this.Salir.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.Salir.Image = ((System.Drawing.Image)(resources.GetObject("Salir.Image")));
            this.Salir.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.Salir.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Salir.Name = "Salir";
            this.Salir.Size = new System.Drawing.Size(65, 36);
            this.Salir.Text = "&Salir";
            this.Salir.Click += new System.EventHandler(this.Salir_Click);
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
            this.Contenedor.Panel1.Controls.Add(this.DtForms);
            // 
            // Contenedor.Panel2
            // 
            this.Contenedor.Panel2.Controls.Add(this.splitContainer2);
            this.Contenedor.Size = new System.Drawing.Size(1247, 486);
            this.Contenedor.SplitterDistance = 521;
            this.Contenedor.TabIndex = 37;
            // 
            // DtForms
            // 
            this.DtForms.AllowUserToAddRows = false;
            this.DtForms.AllowUserToResizeRows = false;
            this.DtForms.BackgroundColor = System.Drawing.SystemColors.Window;
            this.DtForms.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.DtForms.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DtForms.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.DtForms.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DtForms.ColumnHeadersVisible = false;
            this.DtForms.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DtForms.Location = new System.Drawing.Point(0, 0);
            this.DtForms.Name = "DtForms";
            this.DtForms.RowHeadersVisible = false;
            this.DtForms.Size = new System.Drawing.Size(521, 486);
            this.DtForms.TabIndex = 49;
            this.DtForms.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DtForms_CellClick);
            this.DtForms.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DtForms_CellContentClick);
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
            this.splitContainer2.Size = new System.Drawing.Size(722, 486);
            this.splitContainer2.SplitterDistance = 232;
            this.splitContainer2.TabIndex = 0;
            // 
            // dtPartes
            // 
            this.dtPartes.AllowUserToAddRows = false;
            this.dtPartes.AllowUserToResizeRows = false;
            this.dtPartes.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dtPartes.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dtPartes.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtPartes.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dtPartes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtPartes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SELECCION,
            this.TIPO,
            this.PARTE,
            this.C_PARTE,
            this.ID_PARTE});
            this.dtPartes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtPartes.Location = new System.Drawing.Point(0, 0);
            this.dtPartes.Name = "dtPartes";
            this.dtPartes.RowHeadersVisible = false;
            this.dtPartes.Size = new System.Drawing.Size(722, 232);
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
            // dgInmueble
            // 
            this.dgInmueble.AllowUserToAddRows = false;
            this.dgInmueble.AllowUserToDeleteRows = false;
            this.dgInmueble.AllowUserToResizeColumns = false;
            this.dgInmueble.AllowUserToResizeRows = false;
            this.dgInmueble.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgInmueble.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgInmueble.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgInmueble.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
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
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.ForestGreen;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.White;
            this.dgInmueble.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgInmueble.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgInmueble.Size = new System.Drawing.Size(722, 250);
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
            // frmRPIFirma
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1247, 525);
            this.Controls.Add(this.Contenedor);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmRPIFirma";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Formularios WEB RPI Firma";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmFormWEB_FormClosed);
            this.Load += new System.EventHandler(this.frmFormWEB_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.Contenedor.Panel1.ResumeLayout(false);
            this.Contenedor.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Contenedor)).EndInit();
            this.Contenedor.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DtForms)).EndInit();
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
        private System.Windows.Forms.SplitContainer Contenedor;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.DataGridView dgInmueble;
        private System.Windows.Forms.DataGridView dtPartes;
        private System.Windows.Forms.DataGridViewCheckBoxColumn SELECCION;
        private System.Windows.Forms.DataGridViewTextBoxColumn TIPO;
        private System.Windows.Forms.DataGridViewTextBoxColumn PARTE;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_PARTE;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_PARTE;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_INMUEBLE;
        private System.Windows.Forms.DataGridViewCheckBoxColumn SEL_INMUEBLE;
        private System.Windows.Forms.DataGridViewTextBoxColumn CALLE_N_DEP;
        private System.Windows.Forms.DataGridViewTextBoxColumn LOCALIDAD;
        private System.Windows.Forms.DataGridViewTextBoxColumn Partido;
        private System.Windows.Forms.DataGridViewTextBoxColumn NOMENCLATURA;
        private System.Windows.Forms.DataGridViewTextBoxColumn PARTIDA;
        private System.Windows.Forms.DataGridView DtForms;
    }
}
