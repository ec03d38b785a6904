/*
 * Loads one matter's data from the WBaseMG SQL database into four grids: properties, parties and
 * participants, gestores, and recorded procedures. It also holds a ChromeDriver field that
 * Cerrar_Driver shuts down. The constructor stores the matter code and fills the notary combo. The
 * Load handler then reads the matter row to set jurisdiction, act, province and selected notary,
 * calls the grid loaders, and finally calls Cargo_EMAIL, which depends on that notary selection.
 * With a code of zero the matter grids are hidden and only the gestor list and a province caption
 * are loaded, using the default jurisdiction set in the constructor. Each loader creates its own
 * connection and clears its grid first, so reloading replaces rows instead of appending.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using OpenQA.Selenium.Support.UI;
using System.Net.Mail;
using OpenQA.Selenium.Support;
using System.Diagnostics;

namespace OBRALOR.CapaWEB
{
    public partial class frmRPI : Form
    {
        public string WFechaEscritura;
        private int WC_Asunto = 0;
        /// <summary>
        /// Province code used for the caption lookup. The constructor sets 1, and the Load handler
        /// replaces it with the matter's C_JURISDICCION when a matter is given.
        /// </summary>
        private int WC_Jurisdiccion = 0;

        /// <summary>
        /// Overwritten by Traer_Inmuebles for every result row it reads. Once loading ends it holds
        /// the C_INMUEBLE of the first grid row, which is the row made current.
        /// </summary>
        public int WC_Inmueble = 0;
        private string WActo = "";
        public string WEscritura = "";
        public string WProvincia = "";

        private string WOrganismo = "Col.Esc.Prov.Bs.As.";
        private string Provincias = "A-Salta,B-Buenos Aires,C-Capital,D-San Luis,E-Entre Ríos,F-La Rioja,G-Santiago Del Estero,H-Chaco,J-San Juan,K-Catamarca,L-La Pampa,M-Mendoza,N-Misiones,P-Formosa,Q-Neuquén,R-Rio Negro,S-Santa Fe,T-Tucumán,U-Chubut,V-Tierra Del Fuego,W-Corrientes,X-Córdoba,Y-Jujuy,Z-Santa Cruz";

        /// <summary>
        /// Cerrar_Driver wraps Close and Quit in a catch-all, so a null or already-ended driver
        /// does not stop the process cleanup that follows.
        /// </summary>
        private ChromeDriver driver;
        private string WError = "";

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton Salir;
        private System.Windows.Forms.ComboBox comboN;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.SplitContainer Contenedor;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.DataGridView dgInmueble;
        private System.Windows.Forms.DataGridView dtPartes;
        private System.Windows.Forms.DataGridView dtGestores;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textEMail;
        private System.Windows.Forms.Button Formulario754NM;
        private System.Windows.Forms.Button Formulario754FR;
        private System.Windows.Forms.Button Formulario752FR;
        private System.Windows.Forms.Button Formulario752NM;
        private System.Windows.Forms.Button Formulario750NM;
        private System.Windows.Forms.Button Formulario750FR;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button Formulario751PHJ;
        private System.Windows.Forms.Button Formulario753PHJ;
        private System.Windows.Forms.DataGridViewCheckBoxColumn SEL_GESTOR;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_CLIENTE;
        private System.Windows.Forms.DataGridViewTextBoxColumn GESTOR;
        private System.Windows.Forms.DataGridViewTextBoxColumn APELLIDONOMBRES;
        private System.Windows.Forms.DataGridViewTextBoxColumn DNI;
        private System.Windows.Forms.DataGridViewTextBoxColumn CASILLERO;
        private System.Windows.Forms.Button Descargas;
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
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.DataGridView dgTramites;
        private System.Windows.Forms.DataGridViewTextBoxColumn TGESTOR;
        private System.Windows.Forms.DataGridViewTextBoxColumn TRAMITE;
        private System.Windows.Forms.DataGridViewTextBoxColumn INMUEBLE;
        private System.Windows.Forms.DataGridViewTextBoxColumn FECHA_ENTREGA_O_REGISTRO;
        private System.Windows.Forms.DataGridViewTextBoxColumn MONTO_ACORDADO;
        private System.Windows.Forms.DataGridViewTextBoxColumn FECHA_DEVOLUCION;
        private System.Windows.Forms.DataGridViewTextBoxColumn MONTO_SELLADO;
        private System.Windows.Forms.DataGridViewTextBoxColumn MONTO_DILIGENCIA;
        private System.Windows.Forms.DataGridViewTextBoxColumn NRO_TRAMITE;
        private System.Windows.Forms.DataGridViewTextBoxColumn OBSERVACIONT;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_TRAMITE;
        private System.Windows.Forms.DataGridViewTextBoxColumn TC_TRAMITE;
        private System.Windows.Forms.DataGridViewTextBoxColumn TC_CLIENTE;
        private System.Windows.Forms.DataGridViewTextBoxColumn TC_INMUEBLE;
        private System.Windows.Forms.DataGridViewTextBoxColumn TC_PARTE;
        private System.Windows.Forms.DataGridViewTextBoxColumn TC_PARTICIPANTE;
        private System.Windows.Forms.SplitContainer SplitPartesGestor;

        /// <summary>
        /// When the code is zero, the parts panel, parties grid and property grid are hidden and
        /// the form is centred. comboN is filled here from NOTARIOS through a query aliasing
        /// C_NOTARIO as C_ID and PREFIJO as DESCRIPCION. It must be filled before Load, because the
        /// Load handler selects the matter's notary in it and Cargo_EMAIL reads that selection.
        /// </summary>
        public frmRPI(int C_Asunto)
        {
            InitializeComponent();

            WC_Asunto = C_Asunto;
            if(WC_Asunto == 0)
            {
                SplitPartesGestor.Panel1.Visible = false;
                dtPartes.Visible = false;
                dgInmueble.Visible = false;
                this.StartPosition = FormStartPosition.CenterScreen;
            }

            WC_Jurisdiccion = 1;

            OBRALOR.Clases.Varias.Cargo_Combo(comboN, "SELECT C_NOTARIO AS C_ID, PREFIJO AS DESCRIPCION FROM NOTARIOS", "NOTARIOS");
        }

        /// <summary>
        /// Gestores are loaded first in both branches. With a matter, the joined ASUNTOS/PROVINCIAS
        /// row supplies jurisdiction, act, province name and notary, and then properties, parties
        /// and procedures are loaded in that order. Without a matter, only the caption is built.
        /// Cargo_EMAIL runs last in both cases, so it sees the notary chosen here, or whatever
        /// comboN holds after the constructor when there is no matter.
        /// </summary>
        private void frmFormWEB_Load(object sender, EventArgs e)
        {
            Traer_Gestores();

            SqlConnection myConnection;
            string mySelectQuery;
            SqlDataAdapter myCommand;
            DataTable myTable;
            DataRow myRow;

            if (WC_Asunto != 0)
            {
                myConnection = new SqlConnection(Program.Variables.WBaseMG);
                mySelectQuery = "SELECT * FROM ASUNTOS, PROVINCIAS WHERE ASUNTOS.C_JURISDICCION = PROVINCIAS.C_PROVINCIA AND C_ASUNTO = @C_ASUNTO";
                myCommand = new SqlDataAdapter(mySelectQuery, myConnection);
                myCommand.SelectCommand.Parameters.AddWithValue("@C_ASUNTO", WC_Asunto);
                myTable = new DataTable();
                myCommand.Fill(myTable);
                myConnection.Open();
                // Rows[0] requires the matter to exist with a matching province row; with an empty
                // result the indexer throws.
                myRow = myTable.Rows[0];

                WC_Jurisdiccion = Convert.ToInt32(myRow["C_JURISDICCION"].ToString());
                WActo = myRow["ACTO"].ToString();
                WProvincia = myRow["DESCRIPCION"].ToString();
                // This selection is what Cargo_EMAIL, called at the end of this handler, reads as
                // @C_NOTARIO.
                comboN.SelectedValue = Convert.ToInt32(myRow["C_NOTARIO"].ToString());

                myConnection.Close();

                // These loaders run only after jurisdiction, act and province are set, though the
                // shown loaders read only WC_Asunto.
                Cargo_Inmueble_Asunto();
                Cargo_Partes_Asunto();
                Cargo_Tramites();
            }
            else
            {
                myConnection = new SqlConnection(Program.Variables.WBaseMG);
                mySelectQuery = "SELECT * FROM PROVINCIAS WHERE C_PROVINCIA = @C_PROVINCIA";
                myCommand = new SqlDataAdapter(mySelectQuery, myConnection);
                myCommand.SelectCommand.Parameters.AddWithValue("@C_PROVINCIA", WC_Jurisdiccion);
                myTable = new DataTable();
                myCommand.Fill(myTable);
                myConnection.Open();
                myRow = myTable.Rows[0];

                // The caption comes from DESCRIPCION_J of province WC_Jurisdiccion, which is 1
                // here because there is no matter. Rows[0] throws if that province row is missing.
                this.Text = "Forumularios de " + myRow["DESCRIPCION_J"].ToString();
                myConnection.Close();
            }

            Cargo_EMAIL();
        }


        /// <summary>
        /// Puts the DESCRIPCION of the first NOTARIOS_EMAIL row for the selected notary into
        /// textEMail. When nothing matches, HasRows is false and the box keeps its current text.
        /// When a notary has several rows, only the first one read is used, in whatever order the
        /// server returns them.
        /// </summary>
        private void Cargo_EMAIL()
        {
            string mySelectQuery = "SELECT * from NOTARIOS_EMAIL WHERE C_NOTARIO = @C_NOTARIO";
            SqlConnection myConnection = new SqlConnection(Program.Variables.WBaseMG);
            SqlCommand myCommand = new SqlCommand(mySelectQuery, myConnection);
            // DBNull is used because a SqlClient parameter whose Value is null is not sent, and
            // the query would fail. A NULL compared with '=' matches no row, so the box is left
            // unchanged.
            myCommand.Parameters.AddWithValue("@C_NOTARIO", comboN.SelectedValue ?? DBNull.Value);
            SqlDataReader myReader = null;
            myConnection.Open();
            myReader = myCommand.ExecuteReader();
            if (myReader.HasRows == true)
            {
                myReader.Read();
                textEMail.Text = myReader["DESCRIPCION"].ToString();
            }
            myConnection.Close();
        }

        /// <summary>
        /// Clears the property grid and delegates to Traer_Inmuebles, which clears it again before
        /// filling, so calling either one gives the same result.
        /// </summary>
        private void Cargo_Inmueble_Asunto()
        {
            dgInmueble.Rows.Clear();

            Traer_Inmuebles();
        }

        /// <summary>
        /// Fills dgInmueble with one row per property of the matter. Each property is joined to its
        /// tax entries, so a property with several entries shows them on separate lines of one
        /// wrapped PARTIDA cell. With no result rows it returns before changing column layout or
        /// the current cell, leaving the grid empty and WC_Inmueble untouched.
        /// </summary>
        private void Traer_Inmuebles()
        {
            // primero tomo los datos del asunto
            dgInmueble.Rows.Clear();

            SqlConnection myConnection = new SqlConnection(Program.Variables.WBaseMG);
            string myQuery;
            
            // The LEFT JOIN keeps properties that have no entry. For those, DPARTIDA and PARTIDA
            // are DBNull, whose ToString is empty, so the PARTIDA cell ends up holding a single
            // space.
            myQuery = "select INMPBA.*, INMPBA_PARTIDAS.DESCRIPCION AS PARTIDA, T_PARTIDAS.DESCRIPCION AS DPARTIDA  from INMPBA LEFT JOIN (INMPBA_PARTIDAS INNER JOIN T_PARTIDAS on T_PARTIDAS.C_PARTIDA = INMPBA_PARTIDAS.C_PARTIDA) ON INMPBA_PARTIDAS.C_INMUEBLE = INMPBA.C_INMUEBLE  WHERE C_ASUNTO = @C_ASUNTO ORDER BY SUBPARCELA, INMPBA.C_INMUEBLE";
            
            SqlDataAdapter myCommand = new SqlDataAdapter(myQuery, myConnection);
            myCommand.SelectCommand.Parameters.AddWithValue("@C_ASUNTO", WC_Asunto);
            DataTable myTable = new DataTable();
            myCommand.Fill(myTable);
            if (myTable.Rows.Count == 0) 
                return;

            // Starting at zero means the first result row opens a new grid row whenever its
            // C_INMUEBLE is nonzero.
            int Aux_C_Inmueble = 0;
            int Row = 0;
            // Rows for one property arrive together because the join repeats each property once
            // per tax entry; grouping relies on consecutive C_INMUEBLE values, which the ORDER BY
            // on C_INMUEBLE after SUBPARCELA keeps adjacent.
            dgInmueble.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            // Wrapping and Fill sizing on PARTIDA, together with AllCells row sizing, let
            // newline-joined entries show as several lines, with each row made as tall as its text
            // needs.
            dgInmueble.Columns["PARTIDA"].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dgInmueble.Columns["PARTIDA"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            for (int i = 0; i < myTable.Rows.Count; i++)
            {
                DataRow myRow = myTable.Rows[i];

                WC_Inmueble = Convert.ToInt32(myRow["C_INMUEBLE"].ToString());

                if (Aux_C_Inmueble != WC_Inmueble)//para no duplicar inmuebles de acuerdo a si tiene mas de una partida
                {
                    Row = dgInmueble.Rows.Add();
                    dgInmueble.Rows[Row].Cells["SEL_INMUEBLE"].Value = false;
                    dgInmueble.Rows[Row].Cells["C_INMUEBLE"].Value = WC_Inmueble;
                    // Street, number and floor are each trimmed and joined by single spaces, so an
                    // empty floor leaves a trailing space: CALLE 'A', NRO '120', PISO '' give 'A
                    // 120 '.
                    dgInmueble.Rows[Row].Cells["CALLE_N_DEP"].Value = myRow["CALLE"].ToString().Trim() + " " + myRow["NRO"].ToString().Trim() + " " + myRow["PISO"].ToString().Trim();
                    // Locality and partido are always written blank by this loader, whatever the
                    // property row contains.
                    dgInmueble.Rows[Row].Cells["LOCALIDAD"].Value = ""; 
                    dgInmueble.Rows[Row].Cells["PARTIDO"].Value = "";

                    // Joins CCIRC, CSECC, CMANZ and CPARC with dots: '1', 'A', '12', '5' become
                    // '1.A.12.5'. SUBPARCELA is not included here, unlike the INMUEBLE text built
                    // in Cargo_Tramites.
                    dgInmueble.Rows[Row].Cells["NOMENCLATURA"].Value = myRow["CCIRC"].ToString().Trim() + "." + myRow["CSECC"].ToString().Trim() + "." + myRow["CMANZ"].ToString().Trim() + "." + myRow["CPARC"].ToString().Trim();
                    dgInmueble.Rows[Row].Cells["PARTIDA"].Value = myRow["DPARTIDA"].ToString().Trim()+" "+ myRow["PARTIDA"].ToString().Trim();
                    // Remembering the code sends later rows of the same property to the else
                    // branch. That branch appends each further entry to this row's PARTIDA cell
                    // after a newline, so two entries become 'DP1 P1\nDP2 P2'.
                    Aux_C_Inmueble = WC_Inmueble;
                }
                else
                    dgInmueble.Rows[Row].Cells["PARTIDA"].Value = dgInmueble.Rows[Row].Cells["PARTIDA"].Value + "\n" + myRow["DPARTIDA"].ToString().Trim() +" "+ myRow["PARTIDA"].ToString().Trim();
                    
            }
            // Setting CurrentCell to the first row's checkbox makes that row CurrentRow, and
            // WC_Inmueble is read from it. The early return above guarantees the row exists.
            dgInmueble.CurrentCell = dgInmueble.Rows[0].Cells["SEL_INMUEBLE"];
            WC_Inmueble = Convert.ToInt32(dgInmueble.CurrentRow.Cells["C_INMUEBLE"].Value.ToString());
            myConnection.Close();
        }

        /// <summary>
        /// Fills dtPartes with the matter's parties, ordered by party type, followed by its
        /// participants. Each participant appears twice, once tagged ' (Inhibición)' and once
        /// tagged ' (Cesión)'. Party rows carry their ID_PARTE and an ID_PARTICIPANTE of 0;
        /// participant rows carry the reverse. A zero in either column therefore tells which table
        /// a row came from. Names are APELLIDO, a space, then NOMBRES, each passed through
        /// SacoAcentos.
        /// </summary>
        private void Cargo_Partes_Asunto()
        {
            dtPartes.Rows.Clear();

            SqlConnection myConnection = new SqlConnection(Program.Variables.WBaseMG);
            string mySelectQuery = "SELECT PARTES.*, T_PARTES.DESCRIPCION from PARTES, T_PARTES WHERE PARTES.C_PARTE = T_PARTES.C_PARTE AND C_ASUNTO = @C_ASUNTO order by t_partes.c_parte";
            SqlDataAdapter myCommand = new SqlDataAdapter(mySelectQuery, myConnection);
            myCommand.SelectCommand.Parameters.AddWithValue("@C_ASUNTO", WC_Asunto);
            DataTable myTable = new DataTable();
            myCommand.Fill(myTable);

            for (int i = 0; i < myTable.Rows.Count; i++)
            {
                DataRow myRow = myTable.Rows[i];
                int Row = dtPartes.Rows.Add();
                dtPartes.Rows[Row].Cells["SELECCION"].Value = false;
                dtPartes.Rows[Row].Cells["C_PARTE"].Value = myRow["C_PARTE"].ToString();
                dtPartes.Rows[Row].Cells["TIPO"].Value = myRow["DESCRIPCION"].ToString();
                // Adding the char ' ' between two strings inserts one space, so 'APE' and 'NOM'
                // give 'APE NOM'.
                dtPartes.Rows[Row].Cells["PARTE"].Value = OBRALOR.Clases.Varias.SacoAcentos(myRow["APELLIDO"].ToString()) + ' ' + OBRALOR.Clases.Varias.SacoAcentos(myRow["NOMBRES"].ToString());
                dtPartes.Rows[Row].Cells["ID_PARTE"].Value = myRow["ID_PARTE"].ToString();
                // Zero marks the row as a party rather than a participant, matching how
                // Cargo_Tramites treats a code of 0 as absent.
                dtPartes.Rows[Row].Cells["ID_PARTICIPANTE"].Value = 0;
            }
            myConnection.Close();

            //PARTICIPANTES
             mySelectQuery = "SELECT PARTICIPANTES.*, T_PARTICIPANTES.DESCRIPCION from PARTICIPANTES, T_PARTICIPANTES WHERE PARTICIPANTES.C_TIPO_PARTICIPANTE = T_PARTICIPANTES.C_PARTICIPANTE AND C_ASUNTO = @C_ASUNTO";
            // The adapter reuses the same connection object. Fill opens a closed connection and
            // closes it again, so the connection is closed before and after each Close call.
            myCommand = new SqlDataAdapter(mySelectQuery, myConnection);
            myCommand.SelectCommand.Parameters.AddWithValue("@C_ASUNTO", WC_Asunto);
            myTable = new DataTable();
            myCommand.Fill(myTable);

            for (int i = 0; i < myTable.Rows.Count; i++)
            {
                DataRow myRow = myTable.Rows[i];
                int Row = dtPartes.Rows.Add();
                dtPartes.Rows[Row].Cells["SELECCION"].Value = false;
                // For participant rows, the C_PARTE column takes the participant's C_PARTICIPANTE
                // value, so this column mixes values from both tables.
                dtPartes.Rows[Row].Cells["C_PARTE"].Value = myRow["C_PARTICIPANTE"].ToString();

                dtPartes.Rows[Row].Cells["TIPO"].Value = myRow["DESCRIPCION"].ToString() + " (Inhibición)";
                
                dtPartes.Rows[Row].Cells["PARTE"].Value = OBRALOR.Clases.Varias.SacoAcentos(myRow["APELLIDO"].ToString()) + ' ' + OBRALOR.Clases.Varias.SacoAcentos(myRow["NOMBRES"].ToString());
                dtPartes.Rows[Row].Cells["ID_PARTE"].Value = 0; 
                dtPartes.Rows[Row].Cells["ID_PARTICIPANTE"].Value = myRow["ID_PARTICIPANTE"].ToString(); 

                // A second row for the same participant, identical except for the tag: two
                // participants yield four grid rows after all the party rows.
                Row = dtPartes.Rows.Add();
                dtPartes.Rows[Row].Cells["SELECCION"].Value = false;
                dtPartes.Rows[Row].Cells["C_PARTE"].Value = myRow["C_PARTICIPANTE"].ToString();
                dtPartes.Rows[Row].Cells["TIPO"].Value = myRow["DESCRIPCION"].ToString() + " (Cesión)";
                dtPartes.Rows[Row].Cells["PARTE"].Value = OBRALOR.Clases.Varias.SacoAcentos(myRow["APELLIDO"].ToString()) + ' ' + OBRALOR.Clases.Varias.SacoAcentos(myRow["NOMBRES"].ToString());
                dtPartes.Rows[Row].Cells["ID_PARTE"].Value = 0;
                dtPartes.Rows[Row].Cells["ID_PARTICIPANTE"].Value = myRow["ID_PARTICIPANTE"].ToString(); 
            }
            myConnection.Close();
        }

        /// <summary>
        /// Lists clients of category 3 with a positive CASILLERO in dtGestores, each unchecked,
        /// with PREFIJO shown as GESTOR. The grid is made visible only when at least one row comes
        /// back. It is never hidden here, so an empty result leaves its visibility as it was.
        /// </summary>
        private void Traer_Gestores()
        {
            dtGestores.Rows.Clear();

            SqlConnection myConnection2 = new SqlConnection(Program.Variables.WBaseMG);
            string mySelectQuery = "SELECT CLIENTES.PREFIJO, CLIENTES.C_CLIENTE,CLIENTES.APELLIDO,CLIENTES.NOMBRES, CLIENTES.CASILLERO  from CLIENTES, CLIENTES_CATEGORIAS  WHERE CLIENTES.C_CLIENTE = CLIENTES_CATEGORIAS.C_CLIENTE  AND C_CATEGORIA = 3 AND CLIENTES.CASILLERO > 0";
            
            SqlDataAdapter myCommand = new SqlDataAdapter(mySelectQuery, myConnection2);
            DataTable myTable = new DataTable();
            myCommand.Fill(myTable);
            
            if(myTable.Rows.Count > 0)
                dtGestores.Visible = true;

            for (int i = 0; i < myTable.Rows.Count; i++)
            {
                DataRow myRow = myTable.Rows[i];
                int Row = dtGestores.Rows.Add();

                dtGestores.Rows[Row].Cells["SEL_GESTOR"].Value = false;
                dtGestores.Rows[Row].Cells["C_CLIENTE"].Value = myRow["C_CLIENTE"].ToString();
                dtGestores.Rows[Row].Cells["GESTOR"].Value = OBRALOR.Clases.Varias.SacoAcentos(myRow["PREFIJO"].ToString());
                // APELLIDO and NOMBRES are trimmed, so exactly one space separates them. NOMBRES
                // passes through SacoAcentos once inside, and again as part of the combined
                // string.
                dtGestores.Rows[Row].Cells["APELLIDONOMBRES"].Value = OBRALOR.Clases.Varias.SacoAcentos(myRow["APELLIDO"].ToString().Trim() + ' ' + OBRALOR.Clases.Varias.SacoAcentos(myRow["NOMBRES"].ToString().Trim()));
                dtGestores.Rows[Row].Cells["CASILLERO"].Value = myRow["CASILLERO"].ToString();
            }
            myConnection2.Close();
        }

        /// <summary>
        /// Fills dgTramites with the matter's TRAMITES rows of CLASIFICACION 1. Gestor, procedure
        /// type, property, party and participant are left-joined, so missing links give empty text
        /// instead of dropping the procedure. Dates are shown only for years after 2000, amounts
        /// with two decimals, and the INMUEBLE column joins property nomenclature, party and
        /// participant with '/'. The ID_TRAMITE and TC_ columns keep each row's id and raw codes.
        /// </summary>
        private void Cargo_Tramites()
        {
            
            string mySelectQuery = ""; 
            dgTramites.Rows.Clear();

            SqlConnection myConnection2 = new SqlConnection(Program.Variables.WBaseMG);
            // With SQL Server's default null handling, '+' on strings yields NULL if any part is
            // NULL. A missing property therefore gives a NULL PARTIDA, which shows as empty text,
            // and the same holds for the PARTES and PARTICIPANTE names.
            mySelectQuery = "SELECT TRAMITES.*, RTRIM(LTRIM(CLIENTES.APELLIDO + ' ' + CLIENTES.NOMBRES)) AS GESTOR, CLIENTES.C_CLIENTE AS C_GESTOR, T_TRAMITE.DESCRIPCION AS TRAMITE, " +
                 " CCIRC +'.' + CSECC  +'.' + CMANZ  +'.' + CPARC + '.' + SUBPARCELA AS PARTIDA, PARTES.NOMBRES + ' ' + PARTES.APELLIDO AS PARTES, PARTICIPANTES.NOMBRES + ' ' + PARTICIPANTES.APELLIDO AS PARTICIPANTE, CLASIFICACION" +
                 " FROM TRAMITES LEFT JOIN CLIENTES ON TRAMITES.C_CLIENTE = CLIENTES.C_CLIENTE" +
                 " LEFT JOIN T_TRAMITE ON TRAMITES.C_TRAMITE = T_TRAMITE.C_TRAMITE" +
                 " LEFT JOIN INMPBA ON INMPBA.C_INMUEBLE = TRAMITES.C_INMUEBLE" +
                 " LEFT JOIN PARTES ON PARTES.ID_PARTE = TRAMITES.C_PARTE" +
                 " LEFT JOIN PARTICIPANTES ON PARTICIPANTES.ID_PARTICIPANTE = TRAMITES.C_PARTICIPANTE" +
                 " WHERE TRAMITES.C_ASUNTO = @C_ASUNTO AND CLASIFICACION = 1 ORDER BY CLASIFICACION, C_TRAMITE";
            
            
            SqlDataAdapter myCommand = new SqlDataAdapter(mySelectQuery, myConnection2);
            myCommand.SelectCommand.Parameters.AddWithValue("@C_ASUNTO", WC_Asunto);
            DataTable myTable = new DataTable();
            myCommand.Fill(myTable);
            for (int i = 0; i < myTable.Rows.Count; i++)
            {
                DataRow myRow = myTable.Rows[i];
                int Row = dgTramites.Rows.Add();
                if (myRow["GESTOR"].ToString() != null)
                    dgTramites.Rows[Row].Cells["TGESTOR"].Value = myRow["GESTOR"].ToString();
                dgTramites.Rows[Row].Cells["TRAMITE"].Value = myRow["TRAMITE"].ToString();
                DateTime Fecha;

                if (Convert.ToInt16(myRow["CLASIFICACION"].ToString()) == 2)
                {
                    Fecha = Convert.ToDateTime(myRow["FECHA_ENTREGA"].ToString());
                    // Only years after 2000 are shown, formatted as day/month/four-digit year;
                    // earlier values leave the cell empty.
                    if (Fecha.Year > 2000)
                        dgTramites.Rows[Row].Cells["FECHA_ENTREGA_O_REGISTRO"].Value = Fecha.ToString("dd/MM/yyyy");
                }
                else
                {
                    // The entry-or-registration column takes FECHA_ENTREGA for CLASIFICACION 2 and
                    // FECHA_REGISTRO otherwise.
                    Fecha = Convert.ToDateTime(myRow["FECHA_REGISTRO"].ToString());
                    if (Fecha.Year > 2000)
                        dgTramites.Rows[Row].Cells["FECHA_ENTREGA_O_REGISTRO"].Value = Fecha.ToString("dd/MM/yyyy");
                }

                // A NULL date becomes an empty string, which Convert.ToDateTime rejects with a
                // FormatException, so each date column needs a value in every row.
                Fecha = Convert.ToDateTime(myRow["FECHA_DEVOLUCION"].ToString());
                if (Fecha.Year > 2000)
                    dgTramites.Rows[Row].Cells["FECHA_DEVOLUCION"].Value = Fecha.ToString("dd/MM/yyyy");

                dgTramites.Rows[Row].Cells["INMUEBLE"].Value = "";
                // Property '1.A.12.5.0', party 'NOM APE' and participant code 0 give
                // '1.A.12.5.0/NOM APE'. A slash is added only when the cell already holds
                // non-blank text, so a row with only a participant gets no leading slash.
                if (Convert.ToInt32(myRow["C_INMUEBLE"].ToString()) != 0)
                    dgTramites.Rows[Row].Cells["INMUEBLE"].Value = myRow["PARTIDA"].ToString();

                if (Convert.ToInt32(myRow["C_PARTE"].ToString()) != 0)
                    if (dgTramites.Rows[Row].Cells["INMUEBLE"].Value.ToString().Trim() != "")
                        dgTramites.Rows[Row].Cells["INMUEBLE"].Value += "/";
                dgTramites.Rows[Row].Cells["INMUEBLE"].Value += myRow["PARTES"].ToString();

                if (Convert.ToInt32(myRow["C_PARTICIPANTE"].ToString()) != 0)
                    if (dgTramites.Rows[Row].Cells["INMUEBLE"].Value.ToString().Trim() != "")
                        dgTramites.Rows[Row].Cells["INMUEBLE"].Value += "/";
                dgTramites.Rows[Row].Cells["INMUEBLE"].Value += myRow["PARTICIPANTE"].ToString();

                // N2 uses the current culture's group and decimal separators, so 1234.5 shows as
                // 1,234.50 or 1.234,50. A NULL amount makes Convert.ToDecimal throw an
                // InvalidCastException.
                dgTramites.Rows[Row].Cells["MONTO_ACORDADO"].Value = Convert.ToDecimal(myRow["MONTO_ACORDADO"]).ToString("N2");
                dgTramites.Rows[Row].Cells["MONTO_SELLADO"].Value = Convert.ToDecimal(myRow["MONTO_SELLADO"]).ToString("N2");
                dgTramites.Rows[Row].Cells["MONTO_DILIGENCIA"].Value = Convert.ToDecimal(myRow["MONTO_DILIGENCIA"]).ToString("N2");
                
                dgTramites.Rows[Row].Cells["NRO_TRAMITE"].Value = myRow["NRO_TRAMITE"].ToString();
                dgTramites.Rows[Row].Cells["OBSERVACIONT"].Value = myRow["OBSERVACION"].ToString();
                dgTramites.Rows[Row].Cells["ID_TRAMITE"].Value = myRow["ID_TRAMITE"].ToString();
                dgTramites.Rows[Row].Cells["TC_CLIENTE"].Value = myRow["C_CLIENTE"].ToString();
                dgTramites.Rows[Row].Cells["TC_TRAMITE"].Value = myRow["C_TRAMITE"].ToString();
                dgTramites.Rows[Row].Cells["TC_INMUEBLE"].Value = myRow["C_INMUEBLE"].ToString();
                dgTramites.Rows[Row].Cells["TC_PARTE"].Value = myRow["C_PARTE"].ToString();
                dgTramites.Rows[Row].Cells["TC_PARTICIPANTE"].Value = myRow["C_PARTICIPANTE"].ToString();
            }
            myConnection2.Close();

        }

        /// <summary>
        /// Ends the browser session, ignoring any exception, then searches the running processes
        /// for one named chromedriver and kills it. That search runs even when Close or Quit
        /// throws, and the wait cursor is shown meanwhile.
        /// </summary>
        private void Cerrar_Driver()
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // Close ends the current window and Quit ends the session. Both sit inside the
                // catch-all, so a failure in Close skips Quit and goes straight to the process
                // search.
                driver.Close();
                driver.Quit();
            }
            catch { }

            Process[] procesos = Process.GetProcesses();//Busco los procesos ChromeDriver  y los finalizo:

            foreach (Process proceso in procesos)
            {
                // A process that exits while the list is walked has no name any more; it is skipped.
                try
                {
                    // ProcessName excludes the .exe extension, and the string comparison is
                    // case-sensitive, so only a process named exactly chromedriver matches.
                    if (proceso.ProcessName == "chromedriver")
                    {
                        // Only the first chromedriver process found is killed; the cursor is then
                        // restored below.
                        proceso.Kill();
                        break;
                    }
                }
                catch (InvalidOperationException) { }
            }

            Cursor.Current = Cursors.Default;
        }
    }
}
