namespace OBRALOR.CapaWEB
{
    partial class frmRPI
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.Salir = new System.Windows.Forms.ToolStripButton();
            this.Contenedor = new System.Windows.Forms.SplitContainer();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.comboN = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textEMail = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.Formulario750FR = new System.Windows.Forms.Button();
            this.Formulario750NM = new System.Windows.Forms.Button();
            this.Formulario752NM = new System.Windows.Forms.Button();
            this.Formulario752FR = new System.Windows.Forms.Button();
            this.Formulario754FR = new System.Windows.Forms.Button();
            this.Formulario754NM = new System.Windows.Forms.Button();
            this.Formulario751PHJ = new System.Windows.Forms.Button();
            this.Formulario753PHJ = new System.Windows.Forms.Button();
            this.Descargas = new System.Windows.Forms.Button();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.SplitPartesGestor = new System.Windows.Forms.SplitContainer();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.dtPartes = new System.Windows.Forms.DataGridView();
            this.SELECCION = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.TIPO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PARTE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_PARTE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_PARTE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_PARTICIPANTE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtGestores = new System.Windows.Forms.DataGridView();
            this.SEL_GESTOR = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.C_CLIENTE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GESTOR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.APELLIDONOMBRES = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DNI = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CASILLERO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgInmueble = new System.Windows.Forms.DataGridView();
            this.C_INMUEBLE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SEL_INMUEBLE = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.CALLE_N_DEP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LOCALIDAD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Partido = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NOMENCLATURA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PARTIDA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgTramites = new System.Windows.Forms.DataGridView();
            this.TGESTOR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TRAMITE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.INMUEBLE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FECHA_ENTREGA_O_REGISTRO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MONTO_ACORDADO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FECHA_DEVOLUCION = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MONTO_SELLADO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MONTO_DILIGENCIA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NRO_TRAMITE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OBSERVACIONT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_TRAMITE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TC_TRAMITE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TC_CLIENTE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TC_INMUEBLE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TC_PARTE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TC_PARTICIPANTE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Contenedor)).BeginInit();
            this.Contenedor.Panel1.SuspendLayout();
            this.Contenedor.Panel2.SuspendLayout();
            this.Contenedor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SplitPartesGestor)).BeginInit();
            this.SplitPartesGestor.Panel1.SuspendLayout();
            this.SplitPartesGestor.Panel2.SuspendLayout();
            this.SplitPartesGestor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtPartes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGestores)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgInmueble)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgTramites)).BeginInit();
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
            this.toolStrip1.Size = new System.Drawing.Size(1000, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // Salir
            // 
            this.Salir.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.Salir.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.Salir.Name = "Salir";
            this.Salir.Size = new System.Drawing.Size(33, 22);
            this.Salir.Text = "Salir";
            this.Salir.Click += new System.EventHandler(this.Salir_Click);
            // 
            // Contenedor
            // 
            this.Contenedor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Contenedor.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.Contenedor.Location = new System.Drawing.Point(0, 25);
            this.Contenedor.Name = "Contenedor";
            // 
            // Contenedor.Panel1
            // 
            this.Contenedor.Panel1.Controls.Add(this.pictureBox1);
            this.Contenedor.Panel1.Controls.Add(this.label1);
            this.Contenedor.Panel1.Controls.Add(this.comboN);
            this.Contenedor.Panel1.Controls.Add(this.label2);
            this.Contenedor.Panel1.Controls.Add(this.textEMail);
            this.Contenedor.Panel1.Controls.Add(this.panel1);
            // 
            // Contenedor.Panel2
            // 
            this.Contenedor.Panel2.Controls.Add(this.splitContainer2);
            this.Contenedor.Size = new System.Drawing.Size(1000, 575);
            this.Contenedor.SplitterDistance = 330;
            this.Contenedor.TabIndex = 1;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(12, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(77, 31);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 52);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(46, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Notario";
            // 
            // comboN
            // 
            this.comboN.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboN.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboN.FormattingEnabled = true;
            this.comboN.Location = new System.Drawing.Point(12, 70);
            this.comboN.Name = "comboN";
            this.comboN.Size = new System.Drawing.Size(305, 24);
            this.comboN.TabIndex = 2;
            this.comboN.SelectedIndexChanged += new System.EventHandler(this.comboN_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 104);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "E-mail";
            // 
            // textEMail
            // 
            this.textEMail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textEMail.Location = new System.Drawing.Point(12, 122);
            this.textEMail.Name = "textEMail";
            this.textEMail.Size = new System.Drawing.Size(305, 22);
            this.textEMail.TabIndex = 4;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.Formulario750FR);
            this.panel1.Controls.Add(this.Formulario750NM);
            this.panel1.Controls.Add(this.Formulario752NM);
            this.panel1.Controls.Add(this.Formulario752FR);
            this.panel1.Controls.Add(this.Formulario754FR);
            this.panel1.Controls.Add(this.Formulario754NM);
            this.panel1.Controls.Add(this.Formulario751PHJ);
            this.panel1.Controls.Add(this.Formulario753PHJ);
            this.panel1.Controls.Add(this.Descargas);
            this.panel1.Location = new System.Drawing.Point(12, 156);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(305, 304);
            this.panel1.TabIndex = 5;
            // 
            // Formulario750FR
            // 
            this.Formulario750FR.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Formulario750FR.Location = new System.Drawing.Point(0, 0);
            this.Formulario750FR.Name = "Formulario750FR";
            this.Formulario750FR.Size = new System.Drawing.Size(305, 28);
            this.Formulario750FR.TabIndex = 0;
            this.Formulario750FR.Text = "750FR";
            this.Formulario750FR.UseVisualStyleBackColor = true;
            this.Formulario750FR.Click += new System.EventHandler(this.Formulario750FR_Click);
            // 
            // Formulario750NM
            // 
            this.Formulario750NM.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Formulario750NM.Location = new System.Drawing.Point(0, 34);
            this.Formulario750NM.Name = "Formulario750NM";
            this.Formulario750NM.Size = new System.Drawing.Size(305, 28);
            this.Formulario750NM.TabIndex = 1;
            this.Formulario750NM.Text = "750NM";
            this.Formulario750NM.UseVisualStyleBackColor = true;
            this.Formulario750NM.Click += new System.EventHandler(this.Formulario750NM_Click);
            // 
            // Formulario752NM
            // 
            this.Formulario752NM.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Formulario752NM.Location = new System.Drawing.Point(0, 68);
            this.Formulario752NM.Name = "Formulario752NM";
            this.Formulario752NM.Size = new System.Drawing.Size(305, 28);
            this.Formulario752NM.TabIndex = 2;
            this.Formulario752NM.Text = "752NM";
            this.Formulario752NM.UseVisualStyleBackColor = true;
            this.Formulario752NM.Click += new System.EventHandler(this.Formulario752NM_Click);
            // 
            // Formulario752FR
            // 
            this.Formulario752FR.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Formulario752FR.Location = new System.Drawing.Point(0, 102);
            this.Formulario752FR.Name = "Formulario752FR";
            this.Formulario752FR.Size = new System.Drawing.Size(305, 28);
            this.Formulario752FR.TabIndex = 3;
            this.Formulario752FR.Text = "752FR";
            this.Formulario752FR.UseVisualStyleBackColor = true;
            this.Formulario752FR.Click += new System.EventHandler(this.Formulario752FR_Click);
            // 
            // Formulario754FR
            // 
            this.Formulario754FR.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Formulario754FR.Location = new System.Drawing.Point(0, 136);
            this.Formulario754FR.Name = "Formulario754FR";
            this.Formulario754FR.Size = new System.Drawing.Size(305, 28);
            this.Formulario754FR.TabIndex = 4;
            this.Formulario754FR.Text = "754FR";
            this.Formulario754FR.UseVisualStyleBackColor = true;
            this.Formulario754FR.Click += new System.EventHandler(this.Formulario754FR_Click);
            // 
            // Formulario754NM
            // 
            this.Formulario754NM.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Formulario754NM.Location = new System.Drawing.Point(0, 170);
            this.Formulario754NM.Name = "Formulario754NM";
            this.Formulario754NM.Size = new System.Drawing.Size(305, 28);
            this.Formulario754NM.TabIndex = 5;
            this.Formulario754NM.Text = "754NM";
            this.Formulario754NM.UseVisualStyleBackColor = true;
            this.Formulario754NM.Click += new System.EventHandler(this.Formulario754NM_Click);
            // 
            // Formulario751PHJ
            // 
            this.Formulario751PHJ.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Formulario751PHJ.Location = new System.Drawing.Point(0, 204);
            this.Formulario751PHJ.Name = "Formulario751PHJ";
            this.Formulario751PHJ.Size = new System.Drawing.Size(305, 28);
            this.Formulario751PHJ.TabIndex = 6;
            this.Formulario751PHJ.Text = "751PHJ";
            this.Formulario751PHJ.UseVisualStyleBackColor = true;
            this.Formulario751PHJ.Click += new System.EventHandler(this.Formulario751PHJ_Click);
            // 
            // Formulario753PHJ
            // 
            this.Formulario753PHJ.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Formulario753PHJ.Location = new System.Drawing.Point(0, 238);
            this.Formulario753PHJ.Name = "Formulario753PHJ";
            this.Formulario753PHJ.Size = new System.Drawing.Size(305, 28);
            this.Formulario753PHJ.TabIndex = 7;
            this.Formulario753PHJ.Text = "753PHJ";
            this.Formulario753PHJ.UseVisualStyleBackColor = true;
            this.Formulario753PHJ.Click += new System.EventHandler(this.Formulario753PHJ_Click);
            // 
            // Descargas
            // 
            this.Descargas.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Descargas.Location = new System.Drawing.Point(0, 272);
            this.Descargas.Name = "Descargas";
            this.Descargas.Size = new System.Drawing.Size(305, 28);
            this.Descargas.TabIndex = 8;
            this.Descargas.Text = "Descargas";
            this.Descargas.UseVisualStyleBackColor = true;
            this.Descargas.Click += new System.EventHandler(this.Descargas_Click);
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
            this.splitContainer2.Panel1.Controls.Add(this.SplitPartesGestor);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer1);
            this.splitContainer2.Size = new System.Drawing.Size(666, 575);
            this.splitContainer2.SplitterDistance = 180;
            this.splitContainer2.TabIndex = 0;
            // 
            // SplitPartesGestor
            // 
            this.SplitPartesGestor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SplitPartesGestor.Location = new System.Drawing.Point(0, 0);
            this.SplitPartesGestor.Name = "SplitPartesGestor";
            // 
            // SplitPartesGestor.Panel1
            // 
            this.SplitPartesGestor.Panel1.Controls.Add(this.dtPartes);
            // 
            // SplitPartesGestor.Panel2
            // 
            this.SplitPartesGestor.Panel2.Controls.Add(this.dtGestores);
            this.SplitPartesGestor.Size = new System.Drawing.Size(666, 180);
            this.SplitPartesGestor.SplitterDistance = 370;
            this.SplitPartesGestor.TabIndex = 0;
            // 
            // dtPartes
            // 
            this.dtPartes.AllowUserToAddRows = false;
            this.dtPartes.AllowUserToDeleteRows = false;
            this.dtPartes.AllowUserToResizeRows = false;
            this.dtPartes.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dtPartes.BorderStyle = System.Windows.Forms.BorderStyle.None;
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
            this.dtPartes.MultiSelect = false;
            this.dtPartes.Name = "dtPartes";
            this.dtPartes.RowHeadersVisible = false;
            this.dtPartes.Size = new System.Drawing.Size(370, 180);
            this.dtPartes.TabIndex = 0;
            this.dtPartes.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtPartes_CellContentClick);
            // 
            // SELECCION
            // 
            this.SELECCION.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.SELECCION.HeaderText = "";
            this.SELECCION.Name = "SELECCION";
            // 
            // TIPO
            // 
            this.TIPO.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.TIPO.HeaderText = "Tipo";
            this.TIPO.Name = "TIPO";
            this.TIPO.ReadOnly = true;
            // 
            // PARTE
            // 
            this.PARTE.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.PARTE.HeaderText = "Parte";
            this.PARTE.Name = "PARTE";
            this.PARTE.ReadOnly = true;
            // 
            // C_PARTE
            // 
            this.C_PARTE.HeaderText = "C_PARTE";
            this.C_PARTE.Name = "C_PARTE";
            this.C_PARTE.ReadOnly = true;
            this.C_PARTE.Visible = false;
            // 
            // ID_PARTE
            // 
            this.ID_PARTE.HeaderText = "ID_PARTE";
            this.ID_PARTE.Name = "ID_PARTE";
            this.ID_PARTE.ReadOnly = true;
            this.ID_PARTE.Visible = false;
            // 
            // ID_PARTICIPANTE
            // 
            this.ID_PARTICIPANTE.HeaderText = "ID_PARTICIPANTE";
            this.ID_PARTICIPANTE.Name = "ID_PARTICIPANTE";
            this.ID_PARTICIPANTE.ReadOnly = true;
            this.ID_PARTICIPANTE.Visible = false;
            // 
            // dtGestores
            // 
            this.dtGestores.AllowUserToAddRows = false;
            this.dtGestores.AllowUserToDeleteRows = false;
            this.dtGestores.AllowUserToResizeRows = false;
            this.dtGestores.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dtGestores.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtGestores.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dtGestores.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtGestores.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SEL_GESTOR,
            this.C_CLIENTE,
            this.GESTOR,
            this.APELLIDONOMBRES,
            this.DNI,
            this.CASILLERO});
            this.dtGestores.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtGestores.Location = new System.Drawing.Point(0, 0);
            this.dtGestores.MultiSelect = false;
            this.dtGestores.Name = "dtGestores";
            this.dtGestores.RowHeadersVisible = false;
            this.dtGestores.Size = new System.Drawing.Size(292, 180);
            this.dtGestores.TabIndex = 0;
            this.dtGestores.Visible = false;
            this.dtGestores.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtGestores_CellContentClick);
            this.dtGestores.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtGestores_CellEndEdit);
            // 
            // SEL_GESTOR
            // 
            this.SEL_GESTOR.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.SEL_GESTOR.HeaderText = "";
            this.SEL_GESTOR.Name = "SEL_GESTOR";
            // 
            // C_CLIENTE
            // 
            this.C_CLIENTE.HeaderText = "C_CLIENTE";
            this.C_CLIENTE.Name = "C_CLIENTE";
            this.C_CLIENTE.ReadOnly = true;
            this.C_CLIENTE.Visible = false;
            // 
            // GESTOR
            // 
            this.GESTOR.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.GESTOR.HeaderText = "Gestor";
            this.GESTOR.Name = "GESTOR";
            this.GESTOR.ReadOnly = true;
            // 
            // APELLIDONOMBRES
            // 
            this.APELLIDONOMBRES.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.APELLIDONOMBRES.HeaderText = "Apellido y nombres";
            this.APELLIDONOMBRES.Name = "APELLIDONOMBRES";
            this.APELLIDONOMBRES.ReadOnly = true;
            // 
            // DNI
            // 
            this.DNI.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.DNI.HeaderText = "DNI";
            this.DNI.Name = "DNI";
            this.DNI.ReadOnly = true;
            // 
            // CASILLERO
            // 
            this.CASILLERO.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.CASILLERO.HeaderText = "Casillero";
            this.CASILLERO.Name = "CASILLERO";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.dgInmueble);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.dgTramites);
            this.splitContainer1.Size = new System.Drawing.Size(666, 391);
            this.splitContainer1.SplitterDistance = 190;
            this.splitContainer1.TabIndex = 0;
            // 
            // dgInmueble
            // 
            this.dgInmueble.AllowUserToAddRows = false;
            this.dgInmueble.AllowUserToDeleteRows = false;
            this.dgInmueble.AllowUserToResizeRows = false;
            this.dgInmueble.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgInmueble.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgInmueble.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgInmueble.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgInmueble.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.C_INMUEBLE,
            this.SEL_INMUEBLE,
            this.CALLE_N_DEP,
            this.LOCALIDAD,
            this.Partido,
            this.NOMENCLATURA,
            this.PARTIDA});
            this.dgInmueble.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgInmueble.Location = new System.Drawing.Point(0, 0);
            this.dgInmueble.MultiSelect = false;
            this.dgInmueble.Name = "dgInmueble";
            this.dgInmueble.RowHeadersVisible = false;
            this.dgInmueble.Size = new System.Drawing.Size(666, 190);
            this.dgInmueble.TabIndex = 0;
            this.dgInmueble.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgInmueble_CellContentClick);
            // 
            // C_INMUEBLE
            // 
            this.C_INMUEBLE.HeaderText = "C_INMUEBLE";
            this.C_INMUEBLE.Name = "C_INMUEBLE";
            this.C_INMUEBLE.ReadOnly = true;
            this.C_INMUEBLE.Visible = false;
            // 
            // SEL_INMUEBLE
            // 
            this.SEL_INMUEBLE.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.SEL_INMUEBLE.HeaderText = "";
            this.SEL_INMUEBLE.Name = "SEL_INMUEBLE";
            // 
            // CALLE_N_DEP
            // 
            this.CALLE_N_DEP.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.CALLE_N_DEP.HeaderText = "Calle N° y piso";
            this.CALLE_N_DEP.Name = "CALLE_N_DEP";
            this.CALLE_N_DEP.ReadOnly = true;
            // 
            // LOCALIDAD
            // 
            this.LOCALIDAD.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.LOCALIDAD.HeaderText = "Localidad";
            this.LOCALIDAD.Name = "LOCALIDAD";
            this.LOCALIDAD.ReadOnly = true;
            // 
            // Partido
            // 
            this.Partido.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Partido.HeaderText = "Partido";
            this.Partido.Name = "Partido";
            this.Partido.ReadOnly = true;
            // 
            // NOMENCLATURA
            // 
            this.NOMENCLATURA.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.NOMENCLATURA.HeaderText = "Nom.catastral";
            this.NOMENCLATURA.Name = "NOMENCLATURA";
            this.NOMENCLATURA.ReadOnly = true;
            // 
            // PARTIDA
            // 
            this.PARTIDA.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.PARTIDA.HeaderText = "Partida";
            this.PARTIDA.Name = "PARTIDA";
            this.PARTIDA.ReadOnly = true;
            // 
            // dgTramites
            // 
            this.dgTramites.AllowUserToAddRows = false;
            this.dgTramites.AllowUserToDeleteRows = false;
            this.dgTramites.AllowUserToResizeRows = false;
            this.dgTramites.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgTramites.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgTramites.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgTramites.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgTramites.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.TGESTOR,
            this.TRAMITE,
            this.INMUEBLE,
            this.FECHA_ENTREGA_O_REGISTRO,
            this.MONTO_ACORDADO,
            this.FECHA_DEVOLUCION,
            this.MONTO_SELLADO,
            this.MONTO_DILIGENCIA,
            this.NRO_TRAMITE,
            this.OBSERVACIONT,
            this.ID_TRAMITE,
            this.TC_TRAMITE,
            this.TC_CLIENTE,
            this.TC_INMUEBLE,
            this.TC_PARTE,
            this.TC_PARTICIPANTE});
            this.dgTramites.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgTramites.Location = new System.Drawing.Point(0, 0);
            this.dgTramites.MultiSelect = false;
            this.dgTramites.Name = "dgTramites";
            this.dgTramites.RowHeadersVisible = false;
            this.dgTramites.Size = new System.Drawing.Size(666, 197);
            this.dgTramites.TabIndex = 0;
            // 
            // TGESTOR
            // 
            this.TGESTOR.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.TGESTOR.HeaderText = "Gestor";
            this.TGESTOR.Name = "TGESTOR";
            this.TGESTOR.ReadOnly = true;
            // 
            // TRAMITE
            // 
            this.TRAMITE.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.TRAMITE.HeaderText = "Trámite";
            this.TRAMITE.Name = "TRAMITE";
            this.TRAMITE.ReadOnly = true;
            // 
            // INMUEBLE
            // 
            this.INMUEBLE.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.INMUEBLE.HeaderText = "Inmueble / Parte";
            this.INMUEBLE.Name = "INMUEBLE";
            this.INMUEBLE.ReadOnly = true;
            // 
            // FECHA_ENTREGA_O_REGISTRO
            // 
            this.FECHA_ENTREGA_O_REGISTRO.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.FECHA_ENTREGA_O_REGISTRO.HeaderText = "Fecha registro";
            this.FECHA_ENTREGA_O_REGISTRO.Name = "FECHA_ENTREGA_O_REGISTRO";
            this.FECHA_ENTREGA_O_REGISTRO.ReadOnly = true;
            // 
            // MONTO_ACORDADO
            // 
            this.MONTO_ACORDADO.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.MONTO_ACORDADO.HeaderText = "Monto acordado";
            this.MONTO_ACORDADO.Name = "MONTO_ACORDADO";
            this.MONTO_ACORDADO.ReadOnly = true;
            // 
            // FECHA_DEVOLUCION
            // 
            this.FECHA_DEVOLUCION.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.FECHA_DEVOLUCION.HeaderText = "Fecha devolución";
            this.FECHA_DEVOLUCION.Name = "FECHA_DEVOLUCION";
            this.FECHA_DEVOLUCION.ReadOnly = true;
            // 
            // MONTO_SELLADO
            // 
            this.MONTO_SELLADO.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.MONTO_SELLADO.HeaderText = "Sellado";
            this.MONTO_SELLADO.Name = "MONTO_SELLADO";
            this.MONTO_SELLADO.ReadOnly = true;
            // 
            // MONTO_DILIGENCIA
            // 
            this.MONTO_DILIGENCIA.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.MONTO_DILIGENCIA.HeaderText = "Diligencia";
            this.MONTO_DILIGENCIA.Name = "MONTO_DILIGENCIA";
            this.MONTO_DILIGENCIA.ReadOnly = true;
            // 
            // NRO_TRAMITE
            // 
            this.NRO_TRAMITE.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.NRO_TRAMITE.HeaderText = "N° trámite";
            this.NRO_TRAMITE.Name = "NRO_TRAMITE";
            this.NRO_TRAMITE.ReadOnly = true;
            // 
            // OBSERVACIONT
            // 
            this.OBSERVACIONT.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.OBSERVACIONT.HeaderText = "Observación";
            this.OBSERVACIONT.Name = "OBSERVACIONT";
            this.OBSERVACIONT.ReadOnly = true;
            // 
            // ID_TRAMITE
            // 
            this.ID_TRAMITE.HeaderText = "ID_TRAMITE";
            this.ID_TRAMITE.Name = "ID_TRAMITE";
            this.ID_TRAMITE.ReadOnly = true;
            this.ID_TRAMITE.Visible = false;
            // 
            // TC_TRAMITE
            // 
            this.TC_TRAMITE.HeaderText = "TC_TRAMITE";
            this.TC_TRAMITE.Name = "TC_TRAMITE";
            this.TC_TRAMITE.ReadOnly = true;
            this.TC_TRAMITE.Visible = false;
            // 
            // TC_CLIENTE
            // 
            this.TC_CLIENTE.HeaderText = "TC_CLIENTE";
            this.TC_CLIENTE.Name = "TC_CLIENTE";
            this.TC_CLIENTE.ReadOnly = true;
            this.TC_CLIENTE.Visible = false;
            // 
            // TC_INMUEBLE
            // 
            this.TC_INMUEBLE.HeaderText = "TC_INMUEBLE";
            this.TC_INMUEBLE.Name = "TC_INMUEBLE";
            this.TC_INMUEBLE.ReadOnly = true;
            this.TC_INMUEBLE.Visible = false;
            // 
            // TC_PARTE
            // 
            this.TC_PARTE.HeaderText = "TC_PARTE";
            this.TC_PARTE.Name = "TC_PARTE";
            this.TC_PARTE.ReadOnly = true;
            this.TC_PARTE.Visible = false;
            // 
            // TC_PARTICIPANTE
            // 
            this.TC_PARTICIPANTE.HeaderText = "TC_PARTICIPANTE";
            this.TC_PARTICIPANTE.Name = "TC_PARTICIPANTE";
            this.TC_PARTICIPANTE.ReadOnly = true;
            this.TC_PARTICIPANTE.Visible = false;
            // 
            // frmRPI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 600);
            this.Controls.Add(this.Contenedor);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmRPI";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Formularios RPI";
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
            this.panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.SplitPartesGestor.Panel1.ResumeLayout(false);
            this.SplitPartesGestor.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SplitPartesGestor)).EndInit();
            this.SplitPartesGestor.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtPartes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGestores)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgInmueble)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgTramites)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
