/*
 * Lets a user pick one of a fixed list of registry request forms, then has a Chrome browser driven
 * through Selenium log into the registry portal and fill that form from a case stored in SQL
 * Server. The constructor records the case code; zero means no case and a narrow window with only
 * the form list. The Load handler builds the list and, for a real case, fills a properties grid
 * and a parties grid whose checkboxes choose what is sent. A click on a list row closes any
 * earlier browser, opens a new one held in the driver field, logs in, opens the portal link at the
 * same position as the clicked row and types the checked data into the page. Cerrar_Driver shuts
 * that same session before each new one and again when the form closes.
 */
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using OpenQA.Selenium.Support.UI;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Windows.Forms;
using OBRALOR.Clases;

namespace OBRALOR.CapaWEB
{
    public partial class frmRPIFirma : Form
    {
        public string WFechaEscritura;

        #region Declaración
        /// <summary>
        /// DataTValor is the table the form list binds to. Cargo_Botones adds it to DataSetValor
        /// and then clears the set's tables, so once loading is done the table stands alone and
        /// only the grid holds it.
        /// </summary>
        DataSet DataSetValor = new DataSet();
        DataTable DataTValor = new DataTable();
        /// <summary>
        /// The one browser session for this form. DtForms_CellClick creates it on each list click
        /// and Cerrar_Driver closes it. Until the first click it is null, and Cerrar_Driver's empty
        /// catch absorbs the failure that causes.
        /// </summary>
        ChromeDriver driver; 
        /// <summary>
        /// Case code from the constructor. It is concatenated into every case query in Load, in
        /// both grid loaders and in the click handler. Zero means no case: Load skips both grids
        /// and the window shows only the form list.
        /// </summary>
        private int WC_Asunto = 0;
        /// <summary>
        /// Province code. The constructor sets it to 1. With a case, Load replaces it with the
        /// case's C_JURISDICCION; without one, Load uses the 1 to pick the province whose
        /// description titles the window.
        /// </summary>
        private int WC_Jurisdiccion = 0;
        /// <summary>
        /// Public property code. Traer_Inmuebles overwrites it for each row it reads and finally
        /// sets it to the code in the first grid row. The checkbox clicks do not change it.
        /// </summary>
        public int WC_Inmueble = 0;
        /// <summary>
        /// Set by Load from the ACTO column of the case row, and only when a case code is given.
        /// </summary>
        private string WActo = "";
        public string WEscritura = "";
        /// <summary>
        /// Set by Load from the DESCRIPCION of the case's province row. It stays empty when the
        /// form opens without a case.
        /// </summary>
        public string WProvincia = "";

        #endregion

        #region Inicio

        /// <summary>
        /// Records the case and a default province; no database access happens until Load. Passing
        /// 0 builds the narrow, list-only layout instead of the three-grid one.
        /// </summary>
        public frmRPIFirma(int C_Asunto)
        {
            // The designer code has to run first, because the lines below resize the form and hide
            // a panel that it creates.
            this.InitializeComponent();
            if(C_Asunto == 0)
            {
                // A width of 466 is much narrower than the designer's 1247. With Panel2 hidden as
                // well, the window shows only the form list.
                this.Width = 466;
                Contenedor.Panel2.Visible = false;
                // The start position is set again after the resize; it still applies because the
                // form has not been shown yet.
                this.StartPosition = FormStartPosition.CenterScreen;
            }
            WC_Asunto = C_Asunto;
            // Default province used by Load only when there is no case. With a case it is
            // overwritten from the database before anything reads it.
            WC_Jurisdiccion = 1;
        }
        /// <summary>
        /// Cargo_Botones runs first in both modes, so the form list is bound before any database
        /// read in this handler. With a case, the properties grid is filled before the parties
        /// grid. Each loader reads WC_Asunto and fills only its own grid, so neither depends on the
        /// other.
        /// </summary>
        private void frmFormWEB_Load(object sender, EventArgs e)
        {
            Cargo_Botones();

            if(WC_Asunto != 0)
            {
                SqlConnection conexion = new SqlConnection(Program.Variables.WBaseMG);
                // Joins the case to its province through the jurisdiction code. For WC_Asunto 1234
                // the text ends in "AND C_ASUNTO = 1234", which selects that case's row together
                // with its province.
                string sql = "SELECT * FROM ASUNTOS, PROVINCIAS WHERE ASUNTOS.C_JURISDICCION = PROVINCIAS.C_PROVINCIA AND C_ASUNTO = " + WC_Asunto;
                SqlDataAdapter da2 = new SqlDataAdapter(sql, conexion);
                DataTable Dt2 = new DataTable();
                // Fill opens the connection for the query when it finds it closed and closes it
                // again afterwards, so the rows are already in Dt2 at this point.
                da2.Fill(Dt2);

                conexion.Open();
                // Only the first row is used. If the case code matches no row, Rows[0] throws, and
                // Load stops before either grid is filled.
                DataRow Padrones = Dt2.Rows[0];
                // The ToString round trip turns a NULL jurisdiction into an empty string, which
                // Convert.ToInt32 rejects with a FormatException.
                WC_Jurisdiccion = Convert.ToInt32(Padrones["C_JURISDICCION"].ToString());
                WActo = Padrones["ACTO"].ToString();
                WProvincia = Padrones["DESCRIPCION"].ToString();
                conexion.Close();
                // Both loaders clear their grid before adding rows, so calling them again replaces
                // rows rather than duplicating them.
                Cargo_Inmueble_Asunto();
                Cargo_Partes_Asunto();
            }
            else
            {
                SqlConnection conexion = new SqlConnection(Program.Variables.WBaseMG);
                // With no case, WC_Jurisdiccion still holds the constructor's 1, so this reads
                // province 1. If that row is missing, Rows[0] throws.
                string sql = "SELECT * FROM PROVINCIAS WHERE C_PROVINCIA = " + WC_Jurisdiccion;
                SqlDataAdapter da2 = new SqlDataAdapter(sql, conexion);
                DataTable Dt2 = new DataTable();
                da2.Fill(Dt2);

                conexion.Open();
                DataRow Padrones = Dt2.Rows[0];
                // The window title comes from the DESCRIPCION_J column of that province row.
                this.Text = "Forumularios de " + Padrones["DESCRIPCION_J"].ToString();
                conexion.Close();
            }
        }
        /// <summary>
        /// Builds the form catalogue and binds it to DtForms. The order of the entries is a
        /// contract with DtForms_CellClick: grid row n opens the portal link in table row n+1, so
        /// moving, adding or removing an entry changes which portal form each row opens. The method
        /// adds columns to DataTValor, so it must run only once per form; a second call would add
        /// the ID column again, which DataTable rejects.
        /// </summary>
        private void Cargo_Botones()
        {
            //Carga_TiposActo
            DataSetValor.Tables.Add(DataTValor);
            // These columns are added after the table has joined DataSetValor. The Tables.Clear
            // that follows detaches the table again, and DataTValor.Clear finds no rows to remove
            // on the first call. ID holds a 1-based position and DESC the visible title.
            DataTValor.Columns.Add("ID", typeof(int));
            DataTValor.Columns.Add("DESC", typeof(string));
            DataSetValor.Tables.Clear();
            DataTValor.Clear();

            // The entries are joined into one semicolon-delimited string and split apart below. A
            // title containing ';' would therefore become two rows and shift every later row's
            // portal link.
            string Formularios;
            Formularios = "Certificado de Dominio Inmueble  no Matriculado (Ley 2378) - Trámite Simple;";
            Formularios = Formularios + "Certificado de Dominio Inmueble no Matriculado (Ley 2378) - Trámite Urgente;";
            Formularios = Formularios + "Certificado de Dominio Inmueble Matriculado (Folio Real) - Trámite Simple;";
            Formularios = Formularios + "Certificado de Dominio Inmueble Matriculado (Folio Real) - Trámite Urgente;";
            Formularios = Formularios + "Certificado de Anotaciones Personales. Cesión de acciones y derechos hereditarios - Trámite Simple;";
            Formularios = Formularios + "Certificado de Anotaciones Personales. Cesión de acciones y derechos hereditarios - Trámite Urgente;";
            Formularios = Formularios + "Certificado de Anotaciones Personales. Inhibición Persona Humana - Trámite Simple;";
            Formularios = Formularios + "Certificado de Anotaciones Personales Inhibición Persona Humana - Trámite Urgente;";
            Formularios = Formularios + "Certificado de Anotaciones Personales Inhibición Personas Jurídicas - Trámite Simple;";
            Formularios = Formularios + "Certificado de Anotaciones Personales. Inhibición Persona Jurídica - Trámite Urgente;";
            Formularios = Formularios + "Informe de Dominio Inmueble Matriculado (Folio Real) - Trámite Simple;";
            Formularios = Formularios + "Informe de Dominio Inmueble Matriculado (Folio Real) - Trámite Urgente;";
            Formularios = Formularios + "Informe de Dominio Inmueble no Matriculado (Ley 2378) - Trámite Simple;";
            Formularios = Formularios + "Informe de Dominio Inmueble no Matriculado (Ley 2378) - Trámite Urgente;";
            Formularios = Formularios + "Informe de Anotaciones Personales. Cesión de acciones y derechos hereditarios - Trámite Simple;";
            Formularios = Formularios + "Informe de Anotaciones Personales. Cesión de acciones y derechos hereditarios - Trámite Urgente;";
            Formularios = Formularios + "Informe de Anotaciones Personales. Inhibición Persona Humana - Trámite Simple;";
            Formularios = Formularios + "Informe de Anotaciones Personales. Inhibición Persona Humana - Trámite Urgente;";
            Formularios = Formularios + "Informe de Anotaciones Personales. Inhibición Persona Jurídica - Trámite Simple;";
            Formularios = Formularios + "Informe de Anotaciones Personales. Inhibición Persona Jurídica - Trámite Urgente;";
            Formularios = Formularios + "Copia de Dominio Inmueble Matriculado (Folio Real) - Trámite Simple;";
            Formularios = Formularios + "Copia de Dominio Inmueble Matriculado (Folio Real) - Trámite Urgente;";
            Formularios = Formularios + "Copia de Dominio Inmueble no Matriculado (Ley 2378) - Trámite Simple;";
            Formularios = Formularios + "Copia de Dominio Inmueble no Matriculado (Ley 2378) - Trámite Urgente;";
            Formularios = Formularios + "Consulta al Índice de Titulares - Trámite Simple;";
            Formularios = Formularios + "Consulta al Índice de Titulares - Trámite Urgente;";
            Formularios = Formularios + "Estado de las solicitudes realizadas por número de operación o rango de fechas;";

            Char delimitador = ';';
            // Every entry, the last one included, ends in ';'; the empty string after the last one
            // is dropped, so the grid gets the 27 named forms.
            var listaFormularios = Formularios.Split(new[] { delimitador }, StringSplitOptions.RemoveEmptyEntries);

            // IDs start at 1, so each ID is one more than its grid row index: the first entry gets
            // ID 1 and row index 0.
            int consecutivo = 0;

            foreach (string nombre in listaFormularios)
            {
                consecutivo++;
                // Each row is the pair (position, title). The position is kept but hidden; the
                // click handler works from the row index instead.
                this.DataTValor.Rows.Add(consecutivo, nombre);
            }

            // DtForms has no designer columns, so binding generates them from the table: index 0
            // is ID and index 1 is DESC.
            this.DtForms.DataSource = this.DataTValor;
            // ID sizes to its content and DESC takes the remaining width. ID is then hidden, which
            // leaves only the title text visible in the list.
            this.DtForms.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.DtForms.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            this.DtForms.Columns[0].Visible = false;
            this.DtForms.Columns[1].Visible = true;
        }

        /// <summary>
        /// Entry point for the properties grid, called from Load. Traer_Inmuebles does the query
        /// and the grouping.
        /// </summary>
        private void Cargo_Inmueble_Asunto()
        {
            dgInmueble.Rows.Clear();
            Traer_Inmuebles();
        }
        /// <summary>
        /// Fills dgInmueble with one row per property of the case. The query left-joins each
        /// property to its partidas, so a property with three partidas comes back as three result
        /// rows and becomes one grid row whose PARTIDA cell holds three lines. A property with no
        /// partida still gets a row. The method ends with the first row current and that row's code
        /// in WC_Inmueble.
        /// </summary>
        private void Traer_Inmuebles()
        {
            // Clearing here as well lets the method rebuild the grid when it is called without
            // Cargo_Inmueble_Asunto.
            dgInmueble.Rows.Clear();
            SqlConnection conexion = new SqlConnection(Program.Variables.WBaseMG);
            // The LEFT JOIN keeps a property that has no partida. For such a property DPARTIDA and
            // PARTIDA are NULL, and the cell built below holds just a single space.
            string sql = "select INMPBA.*, INMPBA_PARTIDAS.DESCRIPCION AS PARTIDA, T_PARTIDAS.DESCRIPCION AS DPARTIDA  from INMPBA LEFT JOIN (INMPBA_PARTIDAS INNER JOIN T_PARTIDAS on T_PARTIDAS.C_PARTIDA = INMPBA_PARTIDAS.C_PARTIDA) ON INMPBA_PARTIDAS.C_INMUEBLE = INMPBA.C_INMUEBLE  WHERE C_ASUNTO = " + WC_Asunto + " ORDER BY SUBPARCELA, INMPBA.C_INMUEBLE";

            SqlDataAdapter da = new SqlDataAdapter(sql, conexion);
            DataTable Dt = new DataTable();
            da.Fill(Dt);

            // An empty result leaves the grid empty and returns before CurrentCell is set, so
            // WC_Inmueble keeps whatever value it had before.
            if (Dt.Rows.Count == 0) return;
            // Starts at 0, so the first result row opens a grid row unless its property code is
            // also 0. With a code of 0 no row is added, and the append branch below would then
            // index a row that does not exist.
            int InmuebleAnterior= 0;
            // Index of the grid row for the property being grouped. Rows.Add returns it, and the
            // append branch writes to it.
            int WPosic = 0;
            // Row autosizing, together with wrapping on PARTIDA, lets a multi-line PARTIDA cell
            // grow tall enough to show every partida.
            dgInmueble.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            dgInmueble.Columns["PARTIDA"].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            // PARTIDA fills whatever width the other auto-sized columns leave.
            dgInmueble.Columns["PARTIDA"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            for (int a = 0; a < Dt.Rows.Count; a++)
            {
                DataRow Padrones = Dt.Rows[a];
                // WC_Inmueble doubles as the loop's current property code. Because it goes through
                // ToString, a NULL code would fail in Convert.ToInt32.
                WC_Inmueble = Convert.ToInt32(Padrones["C_INMUEBLE"].ToString());
                // A new grid row starts only when the property code changes from the previous row.
                // The order by property code after SUBPARCELA keeps each property's rows adjacent.
                if(InmuebleAnterior != WC_Inmueble)
                {
                    // Rows.Add with no arguments appends an empty row and returns its index, and
                    // the cells are then filled one by one by column name.
                    WPosic = dgInmueble.Rows.Add();

                    // Every new row starts unchecked. The user picks properties through
                    // dgInmueble_CellContentClick.
                    dgInmueble.Rows[WPosic].Cells["SEL_INMUEBLE"].Value = false;
                    // The hidden C_INMUEBLE column keeps the key. The click handler later uses it
                    // to query INMPBA again for each checked row.
                    dgInmueble.Rows[WPosic].Cells["C_INMUEBLE"].Value = WC_Inmueble;
                    // Street, number and floor are each trimmed and joined by single spaces. CALLE
                    // "Calle", NRO "12" and an empty PISO give "Calle 12 ", with a trailing space.
                    dgInmueble.Rows[WPosic].Cells["CALLE_N_DEP"].Value = Padrones["CALLE"].ToString().Trim() + " " + Padrones["NRO"].ToString().Trim() + " " + Padrones["PISO"].ToString().Trim();
                    dgInmueble.Rows[WPosic].Cells["LOCALIDAD"].Value = "";
                    // Column lookup by name ignores case, so "PARTIDO" finds the column named
                    // Partido. Localidad and partido are left blank.
                    dgInmueble.Rows[WPosic].Cells["PARTIDO"].Value = "";
                    // Four trimmed parts joined by dots. CCIRC "II", CSECC "A", CMANZ "12" and
                    // CPARC "5" give "II.A.12.5"; an empty part leaves two dots side by side.
                    dgInmueble.Rows[WPosic].Cells["NOMENCLATURA"].Value = Padrones["CCIRC"].ToString().Trim() + "." + Padrones["CSECC"].ToString().Trim() + "." + Padrones["CMANZ"].ToString().Trim() + "." + Padrones["CPARC"].ToString().Trim();
                    // The partida type description, a space, then the partida text. For DPARTIDA
                    // "X" and PARTIDA "100" the cell starts as "X 100".
                    dgInmueble.Rows[WPosic].Cells["PARTIDA"].Value = Padrones["DPARTIDA"].ToString().Trim() + " " + Padrones["PARTIDA"].ToString().Trim(); 
                    // Remembering the code makes the following result rows for the same property
                    // take the append branch.
                    InmuebleAnterior = WC_Inmueble;
                }
                else
                {
                    // Appends the next partida on a new line, so two result rows for one property
                    // give "X 100\nY 200" in the cell.
                    dgInmueble.Rows[WPosic].Cells["PARTIDA"].Value = dgInmueble.Rows[WPosic].Cells["PARTIDA"].Value + "\n" + Padrones["DPARTIDA"].ToString().Trim() + " " + Padrones["PARTIDA"].ToString().Trim(); ;
                }
            }
            
            // Making the first row's checkbox cell current also makes that row CurrentRow, which
            // the next line reads.
            dgInmueble.CurrentCell = dgInmueble.Rows[0].Cells["SEL_INMUEBLE"];
            WC_Inmueble = Convert.ToInt32(dgInmueble.CurrentRow.Cells["C_INMUEBLE"].Value.ToString());
            conexion.Close();
        }
        /// <summary>
        /// Fills dtPartes with one row per party of the case, ordered by party type. The checkboxes
        /// start unchecked. The hidden ID_PARTE column keeps each party's key, which the click
        /// handler uses to read the full PARTES row again. PARTE holds the displayed name that the
        /// handler joins into the owner fields.
        /// </summary>
        private void Cargo_Partes_Asunto()
        {
            // Clearing first makes a repeated call replace the rows rather than append a second
            // copy.
            dtPartes.Rows.Clear();
            SqlConnection conexion = new SqlConnection(Program.Variables.WBaseMG);
            // Joins parties to their type table to get the TIPO text. A party whose C_PARTE has no
            // T_PARTES row is left out of the grid.
            string sql = "SELECT PARTES.*, T_PARTES.DESCRIPCION from PARTES, T_PARTES WHERE PARTES.C_PARTE = T_PARTES.C_PARTE AND C_ASUNTO = " + WC_Asunto + " order by t_partes.c_parte";
            SqlDataAdapter da = new SqlDataAdapter(sql, conexion);
            DataTable Dt = new DataTable();
            da.Fill(Dt);
            // Grid rows follow the query order. With no parties the loop does not run and the grid
            // stays empty.
            for (int a = 0; a < Dt.Rows.Count; a++)
            {
                DataRow Padrones = Dt.Rows[a];
                int WPosic ;
                WPosic = dtPartes.Rows.Add();
                dtPartes.Rows[WPosic].Cells["SELECCION"].Value = false;
                // C_PARTE is kept as text in a hidden column and is not sent to the portal by the
                // click handler.
                dtPartes.Rows[WPosic].Cells["C_PARTE"].Value = Padrones["C_PARTE"].ToString();
                dtPartes.Rows[WPosic].Cells["TIPO"].Value = Padrones["DESCRIPCION"].ToString();
                // Surname and names each go through Varias.SacoAcentos and are joined by one
                // space. This is the text later typed into the portal's owner fields.
                dtPartes.Rows[WPosic].Cells["PARTE"].Value = Varias.SacoAcentos(Padrones["APELLIDO"].ToString()) + " " + Varias.SacoAcentos(Padrones["NOMBRES"].ToString());
                // ID_PARTE is stored as text; the click handler passes it back as a query
                // parameter.
                dtPartes.Rows[WPosic].Cells["ID_PARTE"].Value = Padrones["ID_PARTE"].ToString();
            }
            conexion.Close();
        }
        /// <summary>
        /// Shuts the browser session held in driver, then the driver process, showing the wait
        /// cursor meanwhile. Close shuts the window and Quit ends the session. The empty catch lets
        /// this run when driver is null or the browser is already gone, as on the first list click
        /// or when closing a form that never opened a browser.
        /// </summary>
        private void Cerrar_Driver()
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                driver.Close();
                driver.Quit();
            }
            catch
            {

            }
            // This kills the first process named "chromedriver" on the machine, which may not be
            // the one this form started, and then sets the cursor back to Default.
            Process[] localByName = Process.GetProcesses();
            foreach (Process process in localByName)
            {
                // A process that exits while the list is walked has no name any more; it is skipped.
                try
                {
                    if (process.ProcessName == "chromedriver")
                    {
                        // The break stops after the first match, so at most one process is killed
                        // per call.
                        process.Kill();
                        break;
                    }
                }
                catch (InvalidOperationException) { }
            }
            Cursor.Current = Cursors.Default;
        }


        #endregion

        #region //Eventos.
        /// <summary>
        /// Makes the property checkboxes act as a single choice. A click on a SEL_INMUEBLE box
        /// clears every other checked box, and then the clicked box's new value is committed.
        /// Clicking a box that is already checked unchecks it, leaving none checked. Clicks on
        /// other columns skip the loop and only commit.
        /// </summary>
        private void dgInmueble_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if(dgInmueble.Columns[e.ColumnIndex].Name == "SEL_INMUEBLE") 
            {
                foreach (DataGridViewRow x in dgInmueble.Rows)
                {
                    // The clicked row is skipped because its value is still a pending edit, which
                    // the commit below settles.
                    if (e.RowIndex != x.Index)
                    {
                        if (Convert.ToBoolean(x.Cells["SEL_INMUEBLE"].Value))
                        {
                            x.Cells["SEL_INMUEBLE"].Value = false;
                        }
                    }
                }
            }

            // A checkbox click stays a pending edit until it is committed. Committing here writes
            // the new value to the cell at once, so the click handler reads the state the user
            // sees.
            dgInmueble.CommitEdit(DataGridViewDataErrorContexts.Commit);
            if (dgInmueble.IsCurrentCellDirty)
            {
                dgInmueble.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// Commits each party checkbox at once, as the property grid does, but clears no other
        /// boxes, so several parties can be checked. The click handler joins their names for the
        /// owner fields.
        /// </summary>
        private void dtPartes_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            dtPartes.CommitEdit(DataGridViewDataErrorContexts.Commit);
            if (dtPartes.IsCurrentCellDirty)
            {
                dtPartes.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// Closing raises FormClosed, which shuts any browser this form opened.
        /// </summary>
        private void Salir_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Runs on every way of closing the form, the Salir button included, so the browser from
        /// the last list click does not outlive the form.
        /// </summary>
        private void frmFormWEB_FormClosed(object sender, FormClosedEventArgs e)
        {
            Cerrar_Driver();
        }
        /// <summary>
        /// Runs the whole web flow for the clicked catalogue row. It closes any earlier session,
        /// starts Chrome and logs in with the stored credentials of the case's notary. It then
        /// opens the registry application, clicks the portal link in table row e.RowIndex+1 and
        /// types case data whose kind depends on the row's group. All page work and most database
        /// reads sit inside one try, so any failure shows a single message and leaves the browser
        /// where it stopped.
        /// </summary>
        private void DtForms_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Closing first keeps one browser per form. Without it, each click would leave the
            // previous window and driver running, and the driver field would lose track of them.
            Cerrar_Driver();

            // The service locates the driver executable by its default lookup.
            ChromeDriverService service = ChromeDriverService.CreateDefaultService();
            // Hides the console window that the driver executable would otherwise open next to the
            // browser.
            service.HideCommandPromptWindow = true;
            // Default options: no extra Chrome arguments are set.
            ChromeOptions options = new ChromeOptions();

            try
            {
                // The new session is stored in the field so that Cerrar_Driver can close it on the
                // next click or when the form closes.
                driver = new ChromeDriver(service, options);

                // Opens the portal's home page, where the login form is expected.
                driver.Navigate().GoToUrl("https://servicios.rpba.gov.ar/");
                string WClave = "";
                string WUsuario = "";
                // Reads the login for the case's notary under the key 'RPIFD'. If no row matches,
                // user and password stay empty, and empty text is typed into the login fields.
                string sql1 = "SELECT USUARIO, CLAVE from NOTARIOS_CLAVES_WEB, ASUNTOS WHERE NOTARIOS_CLAVES_WEB.C_NOTARIO = ASUNTOS.C_NOTARIO AND C_CLAVE_WEB = 'RPIFD' AND C_ASUNTO = " + WC_Asunto;
                
                SqlConnection conexion1 = new SqlConnection(Program.Variables.WBaseMG);
                SqlCommand SqlCommand1 = new SqlCommand(sql1, conexion1);
                SqlDataReader registro1 = null;
                conexion1.Open();
                registro1 = SqlCommand1.ExecuteReader();
                // Only the first matching row is read.
                if (registro1.HasRows == true)
                {
                    registro1.Read();
                    WUsuario = registro1["USUARIO"].ToString();
                    WClave = registro1["CLAVE"].ToString();
                }
                conexion1.Close();
                // Maximising the window makes the page lay out at full width before any element is
                // looked up.
                driver.Manage().Window.Maximize();
                // With a 10-minute implicit wait, each FindElement keeps polling for up to 10
                // minutes before it throws, which leaves time for a slow login page.
                driver.Manage().Timeouts().ImplicitWait = TimeSpan.FromMinutes(10);
                IWebElement user = driver.FindElementByName("josso_username");
                user.SendKeys(WUsuario);
                IWebElement click1 = driver.FindElementByName("josso_password");
                // The password field is clicked before anything is typed into it, then found again
                // by name and filled.
                click1.Click();
                driver.Manage().Timeouts().ImplicitWait = TimeSpan.FromMinutes(10);
                IWebElement clave = driver.FindElementByName("josso_password");
                clave.SendKeys(WClave);
                // Submitting the login form; the next navigation happens without checking whether
                // the login succeeded.
                IWebElement ingresar = driver.FindElementByName("Ingresar");
                ingresar.Click();

                // After the login form is submitted, the browser goes straight to the registry
                // application's sign-on page.
                driver.Navigate().GoToUrl("https://servicios.rpba.gov.ar/RegPropNew/signon/login.do");
                // From here on, lookups wait at most one minute, so a missing element fails after
                // a minute rather than ten.
                driver.Manage().Timeouts().ImplicitWait = TimeSpan.FromMinutes(1);
                // Enters the application through the link in the seventh row of the services
                // table. The position picks the link, not its text, so a change in the page's row
                // order changes where this goes.
                driver.FindElementByXPath("//*[@id='servicios']/tbody/tr[7]/td/span[1]/a").Click();
                // Row groups share their filling steps and differ only in which link they click.
                // Grid row n clicks tr[n+1] of the indexAplicacion table, because XPath counts
                // from 1; a click on row 4, for example, opens tr[5].
                switch (e.RowIndex)
                {
                    // Rows 0 and 1 add the case's act reasons and type the folio-year prefix. For
                    // each checked property they fill nomenclature, designation, measures and
                    // surface, and they type the checked parties' names into titularDominio1.
                    case 0:
                    case 1:

                        // The inner switch only chooses the link: row 0 clicks tr[1] and row 1
                        // clicks tr[2].
                        switch (e.RowIndex)
                        {
                            case 0:
                                driver.FindElementByXPath("//*[@id='indexAplicacion']/tbody/tr[1]/td[1]/a").Click();
                                break;
                            case 1:
                                driver.FindElementByXPath("//*[@id='indexAplicacion']/tbody/tr[2]/td[1]/a").Click();
                                break;
                        }

                        // Reads the case row again on a new connection object; the login
                        // connection was closed above.
                        sql1 = "SELECT * from ASUNTOS WHERE C_ASUNTO = " + WC_Asunto;
                        conexion1 = new SqlConnection(Program.Variables.WBaseMG);
                        SqlCommand1 = new SqlCommand(sql1, conexion1);
                        registro1 = null;
                        conexion1.Open();
                        registro1 = SqlCommand1.ExecuteReader();
                        if (registro1.HasRows == true)
                        {
                            registro1.Read();
                            
                            // ARBA1 to ARBA5 each add one reason to the portal's act list when
                            // greater than 0; zero or NULL skips that slot. The value must equal an
                            // option value of 'tiposActosSelect', or SelectByValue throws.
                            if (registro1["ARBA1"] != DBNull.Value && Convert.ToInt32(registro1["ARBA1"].ToString()) > 0)
                            {
                                SelectElement CAT= new SelectElement(driver.FindElement(By.Id("tiposActosSelect"))); 
                                CAT.SelectByValue(registro1["ARBA1"].ToString());
                                driver.FindElementByXPath("//*[@id='agregarMotivo']").Click();
                            }
                            if (registro1["ARBA2"] != DBNull.Value && Convert.ToInt32(registro1["ARBA2"].ToString()) > 0)
                            {
                                SelectElement CAT = new SelectElement(driver.FindElement(By.Id("tiposActosSelect")));
                                CAT.SelectByValue(registro1["ARBA2"].ToString());
                                driver.FindElementByXPath("//*[@id='agregarMotivo']").Click();
                            }
                            if (registro1["ARBA3"] != DBNull.Value && Convert.ToInt32(registro1["ARBA3"].ToString()) > 0)
                            {
                                SelectElement CAT = new SelectElement(driver.FindElement(By.Id("tiposActosSelect")));
                                CAT.SelectByValue(registro1["ARBA3"].ToString());
                                driver.FindElementByXPath("//*[@id='agregarMotivo']").Click();
                            }
                            if (registro1["ARBA4"] != DBNull.Value && Convert.ToInt32(registro1["ARBA4"].ToString()) > 0)
                            {
                                SelectElement CAT = new SelectElement(driver.FindElement(By.Id("tiposActosSelect")));
                                CAT.SelectByValue(registro1["ARBA4"].ToString());
                                driver.FindElementByXPath("//*[@id='agregarMotivo']").Click();
                            }
                            if (registro1["ARBA5"] != DBNull.Value && Convert.ToInt32(registro1["ARBA5"].ToString()) > 0)
                            {
                                SelectElement CAT = new SelectElement(driver.FindElement(By.Id("tiposActosSelect")));
                                CAT.SelectByValue(registro1["ARBA5"].ToString());
                                driver.FindElementByXPath("//*[@id='agregarMotivo']").Click();
                            }

                            // Builds a folio-year prefix: FOLIO 345 with a FECHA in year YYYY
                            // gives "345-YYYY-". A NULL FECHA becomes an empty string, which
                            // Convert.ToDateTime rejects, and the catch then shows the error
                            // message.
                            string FolioAnio = registro1["FOLIO"].ToString() + "-" + Convert.ToDateTime(registro1["FECHA"].ToString()).Year + "-";
                            // The prefix is typed into the folio field; the rest of that field's
                            // value is left for the user to type.
                            driver.FindElement(By.Name("inscripcionDominioFolioAnioLegajoDH")).SendKeys(FolioAnio);
                        }
                        conexion1.Close();

                        // Goes through every property row and sends only the checked ones. The
                        // property grid's click handler clears the others whenever one is checked.
                        foreach (DataGridViewRow Fila in dgInmueble.Rows)
                        {
                            if (Convert.ToBoolean(Fila.Cells["SEL_INMUEBLE"].Value))
                            {
                                // The LEFT JOIN keeps a property without a UF/UC row.
                                sql1 = "SELECT INMPBA.*, INMPBA_UF_UC.NUMERO AS UFUC FROM INMPBA LEFT JOIN INMPBA_UF_UC ON INMPBA_UF_UC.C_INMUEBLE = INMPBA.C_INMUEBLE WHERE INMPBA.C_INMUEBLE = " + Convert.ToInt32(Fila.Cells["C_INMUEBLE"].Value);
                                // Reuses conexion1, which is closed at this point, for each
                                // checked property and closes it again after each one.
                                SqlCommand1 = new SqlCommand(sql1, conexion1);
                                conexion1.Open();
                                SqlCommand1.ExecuteNonQuery();
                                registro1 = SqlCommand1.ExecuteReader();
                                if (registro1.HasRows == true)
                                {
                                    registro1.Read();
                                    // SendKeys types after any text already in a field. If more
                                    // than one property were checked, each would add its values to
                                    // the same fields.
                                    driver.FindElement(By.Name("partidoInmueble")).SendKeys(registro1["CODIGO"].ToString());
                                    // CCIRC is passed through Varias.Romano_a_Arabigo and typed in
                                    // its string form; CSECC is passed through
                                    // Varias.CamposLetras.
                                    driver.FindElement(By.Name("circunscripcion")).SendKeys(Convert.ToString(Varias.Romano_a_Arabigo(registro1["CCIRC"].ToString())));
                                    driver.FindElement(By.Name("seccion")).SendKeys(Varias.CamposLetras(registro1["CSECC"].ToString().Trim()));
                                    // Each of CHACRA, QUINTA, FRACC, CMANZ and CPARC feeds a pair
                                    // of fields. The N field gets the value through
                                    // Varias.CamposNumericos, and the L field gets it through
                                    // Varias.CamposLetras.
                                    driver.FindElement(By.Name("chacraN")).SendKeys(Varias.CamposNumericos(registro1["CHACRA"].ToString().Trim()));
                                    driver.FindElement(By.Name("chacraL")).SendKeys(Varias.CamposLetras(registro1["CHACRA"].ToString().Trim()));
                                    driver.FindElement(By.Name("quintaN")).SendKeys(Varias.CamposNumericos(registro1["QUINTA"].ToString().Trim()));
                                    driver.FindElement(By.Name("quintaL")).SendKeys(Varias.CamposLetras(registro1["QUINTA"].ToString().Trim()));
                                    driver.FindElement(By.Name("fraccionN")).SendKeys(Varias.CamposNumericos(registro1["FRACC"].ToString().Trim()));
                                    driver.FindElement(By.Name("fraccionL")).SendKeys(Varias.CamposLetras(registro1["FRACC"].ToString().Trim()));
                                    driver.FindElement(By.Name("manzanaN")).SendKeys(Varias.CamposNumericos(registro1["CMANZ"].ToString().Trim()));
                                    driver.FindElement(By.Name("manzanaL")).SendKeys(Varias.CamposLetras(registro1["CMANZ"].ToString().Trim()));
                                    driver.FindElement(By.Name("parcelaN")).SendKeys(Varias.CamposNumericos(registro1["CPARC"].ToString().Trim()));
                                    driver.FindElement(By.Name("parcelaL")).SendKeys(Varias.CamposLetras(registro1["CPARC"].ToString().Trim()));
                                    // Subparcela is typed trimmed, with no conversion.
                                    driver.FindElement(By.Name("subparcela")).SendKeys(registro1["SUBPARCELA"].ToString().Trim());
                                    string designacion = "";
                                    // Several page elements share the id 'tipoDesignacion', so
                                    // FindElements returns them in page order and the code picks
                                    // one by position. If fewer than two are found, the non-urban
                                    // branch's tipod[1] throws, and the catch shows the error.
                                    List<IWebElement> tipod = new List<IWebElement>();
                                    tipod.AddRange(driver.FindElements(By.XPath("//*[@id='tipoDesignacion']")));
                                    // C_SEGUN "1" selects the first option; any other value, empty
                                    // included, selects the second.
                                    if (registro1["C_SEGUN"].ToString().Trim() =="1") //urbano
                                    {
                                        tipod[0].Click();
                                        // Urban designation: LOTE "7" and CMANZ "12" give " Lote 7
                                        // Mza. 12", with a leading space. Empty parts are left
                                        // out.
                                        if (registro1["LOTE"].ToString().Trim() != "") designacion = designacion + " Lote " + registro1["LOTE"].ToString().Trim();
                                        if (registro1["CMANZ"].ToString().Trim() != "") designacion = designacion + " Mza. " + registro1["CMANZ"].ToString().Trim();
                                    }
                                    else
                                    {
                                        tipod[1].Click();
                                        // Other designation: DE_ACUERDO_A "10-3", CPARC "5" and
                                        // CMANZ "12" give " Plano 10-3 Parc. 5 Mza. 12". Empty
                                        // parts are left out.
                                        if (registro1["DE_ACUERDO_A"].ToString().Trim() != "") designacion = designacion + " Plano " + registro1["DE_ACUERDO_A"].ToString().Trim();
                                        if (registro1["CPARC"].ToString().Trim() != "") designacion = designacion + " Parc. " + registro1["CPARC"].ToString().Trim();
                                        if (registro1["CMANZ"].ToString().Trim() != "") designacion = designacion + " Mza. " + registro1["CMANZ"].ToString().Trim();
                                    }
                                    driver.FindElement(By.Name("designacion")).SendKeys(designacion);
                                    // Measures and surface are sent only by this row group and by
                                    // rows 12 and 13.
                                    driver.FindElement(By.Name("medidasYLinderos")).SendKeys(registro1["MEDLIN"].ToString().Trim());
                                    driver.FindElement(By.Name("superficie")).SendKeys(registro1["SUPERFICIE"].ToString().Trim());
                                }
                                conexion1.Close();
                            }
                        }
                        // Joins the names of all checked parties with ", " in grid order: checked
                        // rows "A B" and "C D" give "A B, C D". With none checked, an empty string
                        // is sent and the field is left as it was.
                        string nombres1 = "";
                        foreach (DataGridViewRow FilaParte in dtPartes.Rows)
                        {
                            if (Convert.ToBoolean(FilaParte.Cells["SELECCION"].Value))
                            {
                                if(nombres1 == "") nombres1 = FilaParte.Cells["PARTE"].Value.ToString(); else nombres1 = nombres1 + ", " + FilaParte.Cells["PARTE"].Value.ToString();
                            }
                        }
                        driver.FindElement(By.Name("titularDominio1")).SendKeys(nombres1);
                        break;
                    // Rows 2 and 3 add act reasons as rows 0 and 1 do, but without the folio-year
                    // prefix. Properties get nomenclature and designation only, the designation
                    // options are looked up under the id 'tipoDesignacionT', and the joined names
                    // go to titularesYObservaciones.
                    case 2:
                    case 3:

                        // Row 2 clicks tr[3] and row 3 clicks tr[4].
                        switch (e.RowIndex)
                        {
                            case 2:
                                driver.FindElementByXPath("//*[@id='indexAplicacion']/tbody/tr[3]/td[1]/a").Click();
                                break;
                            case 3:
                                driver.FindElementByXPath("//*[@id='indexAplicacion']/tbody/tr[4]/td[1]/a").Click();
                                break;
                        }

                        sql1 = "SELECT * from ASUNTOS WHERE C_ASUNTO = " + WC_Asunto;
                        conexion1 = new SqlConnection(Program.Variables.WBaseMG);
                        SqlCommand1 = new SqlCommand(sql1, conexion1);
                        registro1 = null;
                        conexion1.Open();
                        registro1 = SqlCommand1.ExecuteReader();
                        // The loop adds the reasons of each case row returned. Each ARBA slot
                        // follows the same rule as in rows 0 and 1: only a value greater than 0 is
                        // added.
                        while (registro1.Read())
                        {
                            if (registro1["ARBA1"] != DBNull.Value && Convert.ToInt32(registro1["ARBA1"].ToString()) > 0)
                            {
                                SelectElement CAT = new SelectElement(driver.FindElement(By.Id("tiposActosSelect")));
                                CAT.SelectByValue(registro1["ARBA1"].ToString());
                                driver.FindElementByXPath("//*[@id='agregarMotivo']").Click();
                            }
                            if (registro1["ARBA2"] != DBNull.Value && Convert.ToInt32(registro1["ARBA2"].ToString()) > 0)
                            {
                                SelectElement CAT = new SelectElement(driver.FindElement(By.Id("tiposActosSelect")));
                                CAT.SelectByValue(registro1["ARBA2"].ToString());
                                driver.FindElementByXPath("//*[@id='agregarMotivo']").Click();
                            }
                            if (registro1["ARBA3"] != DBNull.Value && Convert.ToInt32(registro1["ARBA3"].ToString()) > 0)
                            {
                                SelectElement CAT = new SelectElement(driver.FindElement(By.Id("tiposActosSelect")));
                                CAT.SelectByValue(registro1["ARBA3"].ToString());
                                driver.FindElementByXPath("//*[@id='agregarMotivo']").Click();
                            }
                            if (registro1["ARBA4"] != DBNull.Value && Convert.ToInt32(registro1["ARBA4"].ToString()) > 0)
                            {
                                SelectElement CAT = new SelectElement(driver.FindElement(By.Id("tiposActosSelect")));
                                CAT.SelectByValue(registro1["ARBA4"].ToString());
                                driver.FindElementByXPath("//*[@id='agregarMotivo']").Click();
                            }
                            if (registro1["ARBA5"] != DBNull.Value && Convert.ToInt32(registro1["ARBA5"].ToString()) > 0)
                            {
                                SelectElement CAT = new SelectElement(driver.FindElement(By.Id("tiposActosSelect")));
                                CAT.SelectByValue(registro1["ARBA5"].ToString());
                                driver.FindElementByXPath("//*[@id='agregarMotivo']").Click();
                            }
                        }
                        conexion1.Close();

                        // Same property lookup as in rows 0 and 1, but without MEDLIN and
                        // SUPERFICIE.
                        foreach (DataGridViewRow Fila in dgInmueble.Rows)
                        {
                            if (Convert.ToBoolean(Fila.Cells["SEL_INMUEBLE"].Value))
                            {
                                sql1 = "SELECT INMPBA.*, INMPBA_UF_UC.NUMERO AS UFUC FROM INMPBA LEFT JOIN INMPBA_UF_UC ON INMPBA_UF_UC.C_INMUEBLE = INMPBA.C_INMUEBLE WHERE INMPBA.C_INMUEBLE = " + Convert.ToInt32(Fila.Cells["C_INMUEBLE"].Value);
                                SqlCommand1 = new SqlCommand(sql1, conexion1);
                                conexion1.Open();
                                SqlCommand1.ExecuteNonQuery();
                                registro1 = SqlCommand1.ExecuteReader();
                                if (registro1.HasRows == true)
                                {
                                    registro1.Read();
                                    driver.FindElement(By.Name("partidoInmueble")).SendKeys(registro1["CODIGO"].ToString());
                                    driver.FindElement(By.Name("circunscripcion")).SendKeys(Convert.ToString(Varias.Romano_a_Arabigo(registro1["CCIRC"].ToString())));
                                    driver.FindElement(By.Name("seccion")).SendKeys(Varias.CamposLetras(registro1["CSECC"].ToString().Trim()));
                                    driver.FindElement(By.Name("chacraN")).SendKeys(Varias.CamposNumericos(registro1["CHACRA"].ToString().Trim()));
                                    driver.FindElement(By.Name("chacraL")).SendKeys(Varias.CamposLetras(registro1["CHACRA"].ToString().Trim()));
                                    driver.FindElement(By.Name("quintaN")).SendKeys(Varias.CamposNumericos(registro1["QUINTA"].ToString().Trim()));
                                    driver.FindElement(By.Name("quintaL")).SendKeys(Varias.CamposLetras(registro1["QUINTA"].ToString().Trim()));
                                    driver.FindElement(By.Name("fraccionN")).SendKeys(Varias.CamposNumericos(registro1["FRACC"].ToString().Trim()));
                                    driver.FindElement(By.Name("fraccionL")).SendKeys(Varias.CamposLetras(registro1["FRACC"].ToString().Trim()));
                                    driver.FindElement(By.Name("manzanaN")).SendKeys(Varias.CamposNumericos(registro1["CMANZ"].ToString().Trim()));
                                    driver.FindElement(By.Name("manzanaL")).SendKeys(Varias.CamposLetras(registro1["CMANZ"].ToString().Trim()));
                                    driver.FindElement(By.Name("parcelaN")).SendKeys(Varias.CamposNumericos(registro1["CPARC"].ToString().Trim()));
                                    driver.FindElement(By.Name("parcelaL")).SendKeys(Varias.CamposLetras(registro1["CPARC"].ToString().Trim()));
                                    driver.FindElement(By.Name("subparcela")).SendKeys(registro1["SUBPARCELA"].ToString().Trim());
                                    string designacion = "";
                                    List<IWebElement> tipod = new List<IWebElement>();
                                    // This form's designation options carry the id
                                    // 'tipoDesignacionT' instead of 'tipoDesignacion'; the same
                                    // choice by position applies.
                                    tipod.AddRange(driver.FindElements(By.XPath("//*[@id='tipoDesignacionT']")));
                                    if (registro1["C_SEGUN"].ToString().Trim() == "1") //urbano
                                    {
                                        tipod[0].Click();
                                        if (registro1["LOTE"].ToString().Trim() != "") designacion = designacion + " Lote " + registro1["LOTE"].ToString().Trim();
                                        if (registro1["CMANZ"].ToString().Trim() != "") designacion = designacion + " Mza. " + registro1["CMANZ"].ToString().Trim();
                                    }
                                    else
                                    {
                                        tipod[1].Click();
                                        if (registro1["DE_ACUERDO_A"].ToString().Trim() != "") designacion = designacion + " Plano " + registro1["DE_ACUERDO_A"].ToString().Trim();
                                        if (registro1["CPARC"].ToString().Trim() != "") designacion = designacion + " Parc. " + registro1["CPARC"].ToString().Trim();
                                        if (registro1["CMANZ"].ToString().Trim() != "") designacion = designacion + " Mza. " + registro1["CMANZ"].ToString().Trim();
                                    }
                                    driver.FindElement(By.Name("designacion")).SendKeys(designacion);
                                }
                                conexion1.Close();
                            }
                        }
                        // The same name join as in rows 0 and 1, sent to titularesYObservaciones
                        // instead.
                        string nombres = "";
                        foreach (DataGridViewRow FilaParte in dtPartes.Rows)
                        {
                            if (Convert.ToBoolean(FilaParte.Cells["SELECCION"].Value))
                            {
                                if(nombres == "")nombres = FilaParte.Cells["PARTE"].Value.ToString(); else nombres = nombres + ", " + FilaParte.Cells["PARTE"].Value.ToString();
                            }
                        }
                        driver.FindElement(By.Name("titularesYObservaciones")).SendKeys(nombres);
                        break;
                    // Rows 4 to 7 fill the person fields from the first checked party only. A
                    // physical person gets surname and names and, when linked to a client,
                    // document type, number, birth date and mother's names.
                    case 4:
                    case 5:
                    case 6:
                    case 7:

                        // Rows 4 to 7 click tr[5] to tr[8] in turn.
                        switch (e.RowIndex)
                        {
                            case 4:
                                driver.FindElementByXPath("//*[@id='indexAplicacion']/tbody/tr[5]/td[1]/a").Click();
                                break;
                            case 5:
                                driver.FindElementByXPath("//*[@id='indexAplicacion']/tbody/tr[6]/td[1]/a").Click();
                                break;
                            case 6:
                                driver.FindElementByXPath("//*[@id='indexAplicacion']/tbody/tr[7]/td[1]/a").Click();
                                break;

                            case 7:
                                driver.FindElementByXPath("//*[@id='indexAplicacion']/tbody/tr[8]/td[1]/a").Click();
                                break;
                        }

                        sql1 = "SELECT * from ASUNTOS WHERE C_ASUNTO = " + WC_Asunto;
                        conexion1 = new SqlConnection(Program.Variables.WBaseMG);
                        SqlCommand1 = new SqlCommand(sql1, conexion1);
                        registro1 = null;
                        conexion1.Open();
                        registro1 = SqlCommand1.ExecuteReader();
                        while (registro1.Read())
                        {
                        }
                        conexion1.Close();

                        // The break at the end of the checked branch stops after the first checked
                        // party, whatever kind of party it turns out to be. Unchecked rows are
                        // passed over without a query.
                        foreach (DataGridViewRow Fila in dtPartes.Rows)
                        {
                            if (Convert.ToBoolean(Fila.Cells["SELECCION"].Value))
                            {
                                sql1 = "SELECT PARTES.* FROM PARTES WHERE ID_PARTE = @ID_PARTE"; 
                                conexion1 = new SqlConnection(Program.Variables.WBaseMG);
                                SqlCommand1 = new SqlCommand(sql1, conexion1);
                                // The hidden ID_PARTE cell supplies the parameter; AddWithValue
                                // infers the parameter type from the string it is given.
                                SqlCommand1.Parameters.AddWithValue("@ID_PARTE", Fila.Cells["ID_PARTE"].Value.ToString());
                                registro1 = null;
                                conexion1.Open();
                                registro1 = SqlCommand1.ExecuteReader();
                                // A party key with no PARTES row fills nothing, and the loop still
                                // ends at the break.
                                if (registro1.HasRows == true)
                                {
                                    registro1.Read();
                                    // PERSONA_FISICA is converted from its text form. A bit column
                                    // reads as "True" or "False", while NULL gives an empty string
                                    // that Convert.ToBoolean rejects. A party that is not a
                                    // physical person fills nothing in this group.
                                    if (Convert.ToBoolean(registro1["PERSONA_FISICA"].ToString()))
                                    {
                                        // Surname and names go through Varias.SacoAcentos before
                                        // they are typed.
                                        driver.FindElement(By.Name("apellido")).SendKeys(Varias.SacoAcentos(registro1["APELLIDO"].ToString()));
                                        driver.FindElement(By.Name("nombre")).SendKeys(Varias.SacoAcentos(registro1["NOMBRES"].ToString()));
                                        // Document data exists only for parties linked to a
                                        // client. With C_CLIENTE 0, only surname and names are
                                        // sent.
                                        if(Convert.ToInt32(registro1["C_CLIENTE"].ToString()) > 0) //busco si tiene el dato registrado de DNI
                                        {
                                            // Returns one row per document of the client. The
                                            // second join matches a document type only when its
                                            // DOCUMENTO flag is 1, and sorting on that flag in
                                            // descending order puts those rows first, because SQL
                                            // Server sorts NULL lowest. The code reads only that
                                            // first row.
                                            sql1 = "SELECT T_DOCUMENTOS.C_DOCUMENTO, CLIENTES_DOCUMENTOS.DESCRIPCION AS DOCUMENTO, FEC_NAC, APELLIDO_MADRE, NOMBRES_MADRE, DGI, T_DOCUMENTOS.DOCUMENTO FROM CLIENTES LEFT JOIN CLIENTES_DOCUMENTOS ON CLIENTES_DOCUMENTOS.C_CLIENTE = CLIENTES.C_CLIENTE LEFT JOIN T_DOCUMENTOS ON T_DOCUMENTOS.C_DOCUMENTO = CLIENTES_DOCUMENTOS.C_DOCUMENTO AND DOCUMENTO = 1 WHERE CLIENTES.C_CLIENTE = @C_CLIENTE ORDER BY T_DOCUMENTOS.DOCUMENTO DESC";
                                            SqlConnection conexion2 = new SqlConnection(Program.Variables.WBaseMG);
                                            SqlCommand SqlCommand2 = new SqlCommand(sql1, conexion2);
                                            SqlCommand2.Parameters.AddWithValue("@C_CLIENTE", registro1["C_CLIENTE"].ToString());
                                            SqlDataReader registro2 = null;
                                            conexion2.Open();
                                            registro2 = SqlCommand2.ExecuteReader();
                                            if (registro2.HasRows)
                                            {
                                                registro2.Read();

                                                // The tipoDoc list has to be on the page before the
                                                // switch runs, even when no case below selects
                                                // anything.
                                                SelectElement CAT = new SelectElement(driver.FindElement(By.Id("tipoDoc")));
                                                // Maps the database document type code to an option
                                                // value of the tipoDoc list; for example, "96"
                                                // selects option "3". A code not listed, including
                                                // the NULL of an unmatched type, leaves the list
                                                // untouched.
                                                switch (registro2["C_DOCUMENTO"].ToString())
                                                {
                                                    case "96":
                                                        CAT.SelectByValue("3");
                                                        break;
                                                    case "95":
                                                        CAT.SelectByValue("4");
                                                        break;
                                                    case "94":
                                                        CAT.SelectByValue("6");
                                                        break;
                                                    case "89":
                                                        CAT.SelectByValue("7");
                                                        break;
                                                    case "91":
                                                        CAT.SelectByValue("5");
                                                        break;
                                                    case "90":
                                                        CAT.SelectByValue("2");
                                                        break;
                                                }
                                                // The result has two columns named DOCUMENTO, and
                                                // reading by name returns the first, the
                                                // CLIENTES_DOCUMENTOS.DESCRIPCION alias. Dots and
                                                // commas are stripped, so "12.345.678" is sent as
                                                // "12345678".
                                                driver.FindElement(By.Name("nroDocumento")).SendKeys(registro2["DOCUMENTO"].ToString().Replace(".","").Replace(",",""));
                                                // An empty birth date is skipped, and so is a date
                                                // whose year is 1900 or earlier.
                                                if (registro2["FEC_NAC"].ToString() != "")
                                                {
                                                    if (Convert.ToDateTime(registro2["FEC_NAC"].ToString()).Year > 1900)
                                                    {
                                                        // Day and month are sent without leading zeros, so
                                                        // day 5 is typed as "5".
                                                        driver.FindElement(By.Name("dia_nacim")).SendKeys(Convert.ToDateTime(registro2["FEC_NAC"].ToString()).Day.ToString());
                                                        driver.FindElement(By.Name("mes_nacim")).SendKeys(Convert.ToDateTime(registro2["FEC_NAC"].ToString()).Month.ToString());
                                                        driver.FindElement(By.Name("anio_nacim")).SendKeys(Convert.ToDateTime(registro2["FEC_NAC"].ToString()).Year.ToString());
                                                    }
                                                }
                                                
                                                // The mother's surname and names are sent even when
                                                // they are empty, after passing through
                                                // Varias.SacoAcentos.
                                                driver.FindElement(By.Name("apellidoMaterno")).SendKeys(Varias.SacoAcentos(registro2["APELLIDO_MADRE"].ToString()));
                                                driver.FindElement(By.Name("nombreMaterno")).SendKeys(Varias.SacoAcentos(registro2["NOMBRES_MADRE"].ToString()));
                                            }
                                            conexion2.Close();
                                        }
                                    }
                                }
                                conexion1.Close();
                                break;
                            }
                        }
                        break;
                    // Rows 8 and 9 add act reasons as rows 0 and 1 do. They then send company data
                    // from the first checked party: its name, the value of its client document
                    // with C_DOCUMENTO 80 into the cuit field, and its company type.
                    case 8:
                    case 9:
                        switch (e.RowIndex)
                        {
                            case 8:
                                driver.FindElementByXPath("//*[@id='indexAplicacion']/tbody/tr[9]/td[1]/a").Click();
                                break;
                            case 9:
                                driver.FindElementByXPath("//*[@id='indexAplicacion']/tbody/tr[10]/td[1]/a").Click();
                                break;
                        }

                        // The same case read and ARBA slot rule as in rows 0 and 1, without the
                        // folio-year prefix.
                        sql1 = "SELECT * from ASUNTOS WHERE C_ASUNTO = " + WC_Asunto;
                        conexion1 = new SqlConnection(Program.Variables.WBaseMG);
                        SqlCommand1 = new SqlCommand(sql1, conexion1);
                        registro1 = null;
                        conexion1.Open();
                        registro1 = SqlCommand1.ExecuteReader();
                        if (registro1.HasRows == true)
                        {
                            registro1.Read();
                            if (registro1["ARBA1"] != DBNull.Value && Convert.ToInt32(registro1["ARBA1"].ToString()) > 0)
                            {
                                SelectElement CAT = new SelectElement(driver.FindElement(By.Id("tiposActosSelect")));
                                CAT.SelectByValue(registro1["ARBA1"].ToString());
                                driver.FindElementByXPath("//*[@id='agregarMotivo']").Click();
                            }
                            if (registro1["ARBA2"] != DBNull.Value && Convert.ToInt32(registro1["ARBA2"].ToString()) > 0)
                            {
                                SelectElement CAT = new SelectElement(driver.FindElement(By.Id("tiposActosSelect")));
                                CAT.SelectByValue(registro1["ARBA2"].ToString());
                                driver.FindElementByXPath("//*[@id='agregarMotivo']").Click();
                            }
                            if (registro1["ARBA3"] != DBNull.Value && Convert.ToInt32(registro1["ARBA3"].ToString()) > 0)
                            {
                                SelectElement CAT = new SelectElement(driver.FindElement(By.Id("tiposActosSelect")));
                                CAT.SelectByValue(registro1["ARBA3"].ToString());
                                driver.FindElementByXPath("//*[@id='agregarMotivo']").Click();
                            }
                            if (registro1["ARBA4"] != DBNull.Value && Convert.ToInt32(registro1["ARBA4"].ToString()) > 0)
                            {
                                SelectElement CAT = new SelectElement(driver.FindElement(By.Id("tiposActosSelect")));
                                CAT.SelectByValue(registro1["ARBA4"].ToString());
                                driver.FindElementByXPath("//*[@id='agregarMotivo']").Click();
                            }
                            if (registro1["ARBA5"] != DBNull.Value && Convert.ToInt32(registro1["ARBA5"].ToString()) > 0)
                            {
                                SelectElement CAT = new SelectElement(driver.FindElement(By.Id("tiposActosSelect")));
                                CAT.SelectByValue(registro1["ARBA5"].ToString());
                                driver.FindElementByXPath("//*[@id='agregarMotivo']").Click();
                            }
                        }
                        conexion1.Close();

                        // Only the first checked party is used, and properties are not sent in
                        // this group.
                        foreach (DataGridViewRow Fila in dtPartes.Rows)
                            
                        {
                            if (Convert.ToBoolean(Fila.Cells["SELECCION"].Value))
                            {
                                sql1 = "SELECT PARTES.* FROM PARTES WHERE ID_PARTE = @ID_PARTE";
                                conexion1 = new SqlConnection(Program.Variables.WBaseMG);
                                SqlCommand1 = new SqlCommand(sql1, conexion1);
                                SqlCommand1.Parameters.AddWithValue("@ID_PARTE", Fila.Cells["ID_PARTE"].Value.ToString());
                                registro1 = null;
                                conexion1.Open();
                                registro1 = SqlCommand1.ExecuteReader();
                                if (registro1.HasRows == true)
                                {
                                    registro1.Read();
                                    // Only companies with a client record are filled. The break
                                    // stops after the first checked party, so a person checked
                                    // first ends the loop without filling anything.
                                    if (!Convert.ToBoolean(registro1["PERSONA_FISICA"].ToString()))
                                    {
                                        if(Convert.ToInt32(registro1["C_CLIENTE"].ToString()) > 0)
                                        {
                                            // The company name is taken from the APELLIDO column
                                            // of the party row.
                                            driver.FindElement(By.Name("nombreSociedad")).SendKeys(Varias.SacoAcentos(registro1["APELLIDO"].ToString()));
                                            //CUIT
                                            sql1 = "SELECT * FROM CLIENTES_DOCUMENTOS WHERE CLIENTES_DOCUMENTOS.C_CLIENTE = @C_CLIENTE AND C_DOCUMENTO = 80";
                                            SqlConnection conexion2 = new SqlConnection(Program.Variables.WBaseMG);
                                            SqlCommand SqlCommand2 = new SqlCommand(sql1, conexion2);
                                            SqlCommand2.Parameters.AddWithValue("@C_CLIENTE", registro1["C_CLIENTE"].ToString());
                                            SqlDataReader registro2 = null;
                                            conexion2.Open();
                                            registro2 = SqlCommand2.ExecuteReader();
                                            if (registro2.HasRows)
                                            {
                                                registro2.Read();

                                                // Hyphens are removed and the result is trimmed, so
                                                // "12-345-6" is sent as "123456". Only the first
                                                // matching document row is used.
                                                string CUIT = registro2["DESCRIPCION"].ToString().Replace("-", "").Trim();
                                                driver.FindElement(By.Name("cuit")).SendKeys(CUIT);
                                                // From here on, every lookup in this browser session
                                                // waits at most 10 seconds instead of one minute.
                                                driver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(10);
                                            }
                                            conexion2.Close();
                                            //TIPO SOCIETARIO
                                            sql1 = "SELECT * FROM CLIENTES_SOCIEDAD WHERE C_CLIENTE = @C_CLIENTE";
                                            // conexion2 was closed above, so it can be opened
                                            // again for the second query.
                                            SqlCommand2 = new SqlCommand(sql1, conexion2);
                                            SqlCommand2.Parameters.AddWithValue("@C_CLIENTE", registro1["C_CLIENTE"].ToString());
                                            conexion2.Open();
                                            registro2 = SqlCommand2.ExecuteReader();
                                            if (registro2.HasRows)
                                            {
                                                registro2.Read();

                                                SelectElement CAT = new SelectElement(driver.FindElement(By.Id("tipoSocietario")));
                                                // C_SOCIEDAD_RPI must equal an option value of
                                                // tipoSocietario; otherwise SelectByValue throws and
                                                // the catch shows the error.
                                                CAT.SelectByValue(registro2["C_SOCIEDAD_RPI"].ToString());
                                                driver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(10);
                                            }
                                            conexion2.Close();

                                        }
                                    }
                                }
                                conexion1.Close();
                                break;
                            }
                        }
                        break;
                    // Rows 10 and 11 send no case data and no act reasons. Each checked property
                    // gets nomenclature and designation, with the first 'tipoDesign' option always
                    // clicked before the designation choice, and the joined party names go to
                    // titularesYObservaciones.
                    case 10:
                    case 11:
                        // Row 10 clicks tr[11] and row 11 clicks tr[12].
                        switch (e.RowIndex)
                        {
                            case 10:
                                driver.FindElementByXPath("//*[@id='indexAplicacion']/tbody/tr[11]/td[1]/a").Click();
                                break;
                            case 11:
                                driver.FindElementByXPath("//*[@id='indexAplicacion']/tbody/tr[12]/td[1]/a").Click();
                                break;
                        }

                        sql1 = "SELECT * from ASUNTOS WHERE C_ASUNTO = " + WC_Asunto;
                        conexion1 = new SqlConnection(Program.Variables.WBaseMG);
                        SqlCommand1 = new SqlCommand(sql1, conexion1);
                        registro1 = null;
                        conexion1.Open();
                        registro1 = SqlCommand1.ExecuteReader();
                        if (registro1.HasRows == true)
                        {
                            registro1.Read();
                        }
                        conexion1.Close();

                        // As in rows 0 and 1, every checked property is sent, one query each.
                        foreach (DataGridViewRow Fila in dgInmueble.Rows)
                        {
                            if (Convert.ToBoolean(Fila.Cells["SEL_INMUEBLE"].Value))
                            {
                                sql1 = "SELECT INMPBA.*, INMPBA_UF_UC.NUMERO AS UFUC FROM INMPBA LEFT JOIN INMPBA_UF_UC ON INMPBA_UF_UC.C_INMUEBLE = INMPBA.C_INMUEBLE WHERE INMPBA.C_INMUEBLE = " + Convert.ToInt32(Fila.Cells["C_INMUEBLE"].Value);
                                SqlCommand1 = new SqlCommand(sql1, conexion1);
                                conexion1.Open();
                                SqlCommand1.ExecuteNonQuery();
                                registro1 = SqlCommand1.ExecuteReader();
                                if (registro1.HasRows == true)
                                {
                                    registro1.Read();
                                    driver.FindElement(By.Name("partidoInmueble")).SendKeys(registro1["CODIGO"].ToString());
                                    driver.FindElement(By.Name("circunscripcion")).SendKeys(Convert.ToString(Varias.Romano_a_Arabigo(registro1["CCIRC"].ToString())));
                                    driver.FindElement(By.Name("seccion")).SendKeys(Varias.CamposLetras(registro1["CSECC"].ToString().Trim()));
                                    driver.FindElement(By.Name("chacraN")).SendKeys(Varias.CamposNumericos(registro1["CHACRA"].ToString().Trim()));
                                    driver.FindElement(By.Name("chacraL")).SendKeys(Varias.CamposLetras(registro1["CHACRA"].ToString().Trim()));
                                    driver.FindElement(By.Name("quintaN")).SendKeys(Varias.CamposNumericos(registro1["QUINTA"].ToString().Trim()));
                                    driver.FindElement(By.Name("quintaL")).SendKeys(Varias.CamposLetras(registro1["QUINTA"].ToString().Trim()));
                                    driver.FindElement(By.Name("fraccionN")).SendKeys(Varias.CamposNumericos(registro1["FRACC"].ToString().Trim()));
                                    driver.FindElement(By.Name("fraccionL")).SendKeys(Varias.CamposLetras(registro1["FRACC"].ToString().Trim()));
                                    driver.FindElement(By.Name("manzanaN")).SendKeys(Varias.CamposNumericos(registro1["CMANZ"].ToString().Trim()));
                                    driver.FindElement(By.Name("manzanaL")).SendKeys(Varias.CamposLetras(registro1["CMANZ"].ToString().Trim()));
                                    driver.FindElement(By.Name("parcelaN")).SendKeys(Varias.CamposNumericos(registro1["CPARC"].ToString().Trim()));
                                    driver.FindElement(By.Name("parcelaL")).SendKeys(Varias.CamposLetras(registro1["CPARC"].ToString().Trim()));
                                    driver.FindElement(By.Name("subparcela")).SendKeys(registro1["SUBPARCELA"].ToString().Trim());
                                    string designacion="";
                                    List<IWebElement> tipoDesign = new List<IWebElement>();
                                    tipoDesign.AddRange(driver.FindElements(By.XPath("//*[@id='tipoDesign']")));
                                    // The first element with the id 'tipoDesign' is clicked for
                                    // every property, whatever C_SEGUN holds. If nothing matches,
                                    // tipoDesign[0] throws.
                                    tipoDesign[0].Click();
                                    List<IWebElement> tipod = new List<IWebElement>();
                                    // The designation options are then chosen by position under
                                    // 'tipoDesignacionT', as in rows 2 and 3.
                                    tipod.AddRange(driver.FindElements(By.XPath("//*[@id='tipoDesignacionT']")));
                                    if (registro1["C_SEGUN"].ToString().Trim() == "1") //urbano
                                    {
                                        tipod[0].Click();
                                        if (registro1["LOTE"].ToString().Trim() != "") designacion = designacion + " Lote " + registro1["LOTE"].ToString().Trim();
                                        if (registro1["CMANZ"].ToString().Trim() != "") designacion = designacion + " Mza. " + registro1["CMANZ"].ToString().Trim();
                                    }
                                    else
                                    {
                                        tipod[1].Click();
                                        if (registro1["DE_ACUERDO_A"].ToString().Trim() != "") designacion = designacion + " Plano " + registro1["DE_ACUERDO_A"].ToString().Trim();
                                        if (registro1["CPARC"].ToString().Trim() != "") designacion = designacion + " Parc. " + registro1["CPARC"].ToString().Trim();
                                        if (registro1["CMANZ"].ToString().Trim() != "") designacion = designacion + " Mza. " + registro1["CMANZ"].ToString().Trim();
                                    }
                                    driver.FindElement(By.Name("designacion")).SendKeys(designacion);
                                }
                                conexion1.Close();
                            }
                        }
                        string nombres2 = "";
                        foreach (DataGridViewRow FilaParte in dtPartes.Rows)
                        {
                            if (Convert.ToBoolean(FilaParte.Cells["SELECCION"].Value))
                            {
                                if(nombres2 == "") nombres2 = FilaParte.Cells["PARTE"].Value.ToString(); else nombres2 = nombres2 + ", " + FilaParte.Cells["PARTE"].Value.ToString();
                            }
                        }
                        // No measures or surface are sent in this group.
                        driver.FindElement(By.Name("titularesYObservaciones")).SendKeys(nombres2);
                        break;
                    // Rows 12 and 13 type the folio-year prefix as rows 0 and 1 do, but add no act
                    // reasons. Properties get nomenclature, designation under 'tipoDesignacion',
                    // measures and surface, and the party names go to the continuacion field.
                    case 12:
                    case 13:
                        switch (e.RowIndex)
                        {
                            case 12:
                                driver.FindElementByXPath("//*[@id='indexAplicacion']/tbody/tr[13]/td[1]/a").Click();
                                break;
                            case 13:
                                driver.FindElementByXPath("//*[@id='indexAplicacion']/tbody/tr[14]/td[1]/a").Click();
                                break;
                        }
                        // conexion1 is already closed here, and closing a closed SqlConnection
                        // does nothing.
                        conexion1.Close();

                        sql1 = "SELECT * from ASUNTOS WHERE C_ASUNTO = " + WC_Asunto;
                        conexion1 = new SqlConnection(Program.Variables.WBaseMG);
                        SqlCommand1 = new SqlCommand(sql1, conexion1);
                        registro1 = null;
                        conexion1.Open();
                        registro1 = SqlCommand1.ExecuteReader();
                        if (registro1.HasRows == true)
                        {
                            registro1.Read();
                            // Same prefix rule as in rows 0 and 1: FOLIO, a dash, the year of
                            // FECHA, then a trailing dash.
                            string FolioAnio = registro1["FOLIO"].ToString() + "-" + Convert.ToDateTime(registro1["FECHA"].ToString()).Year + "-";
                            driver.FindElement(By.Name("inscripcionDominioFolioAnioLegajoDH")).SendKeys(FolioAnio);
                        }
                        conexion1.Close();

                        foreach (DataGridViewRow Fila in dgInmueble.Rows)
                        {
                            if (Convert.ToBoolean(Fila.Cells["SEL_INMUEBLE"].Value))
                            {
                                sql1 = "SELECT INMPBA.*, INMPBA_UF_UC.NUMERO AS UFUC FROM INMPBA LEFT JOIN INMPBA_UF_UC ON INMPBA_UF_UC.C_INMUEBLE = INMPBA.C_INMUEBLE WHERE INMPBA.C_INMUEBLE = " + Convert.ToInt32(Fila.Cells["C_INMUEBLE"].Value);
                                SqlCommand1 = new SqlCommand(sql1, conexion1);
                                conexion1.Open();
                                SqlCommand1.ExecuteNonQuery();
                                registro1 = SqlCommand1.ExecuteReader();
                                if (registro1.HasRows == true)
                                {
                                    registro1.Read();
                                    driver.FindElement(By.Name("partidoInmueble")).SendKeys(registro1["CODIGO"].ToString());
                                    driver.FindElement(By.Name("circunscripcion")).SendKeys(Convert.ToString(Varias.Romano_a_Arabigo(registro1["CCIRC"].ToString())));
                                    driver.FindElement(By.Name("seccion")).SendKeys(Varias.CamposLetras(registro1["CSECC"].ToString().Trim()));
                                    driver.FindElement(By.Name("chacraN")).SendKeys(Varias.CamposNumericos(registro1["CHACRA"].ToString().Trim()));
                                    driver.FindElement(By.Name("chacraL")).SendKeys(Varias.CamposLetras(registro1["CHACRA"].ToString().Trim()));
                                    driver.FindElement(By.Name("quintaN")).SendKeys(Varias.CamposNumericos(registro1["QUINTA"].ToString().Trim()));
                                    driver.FindElement(By.Name("quintaL")).SendKeys(Varias.CamposLetras(registro1["QUINTA"].ToString().Trim()));
                                    driver.FindElement(By.Name("fraccionN")).SendKeys(Varias.CamposNumericos(registro1["FRACC"].ToString().Trim()));
                                    driver.FindElement(By.Name("fraccionL")).SendKeys(Varias.CamposLetras(registro1["FRACC"].ToString().Trim()));
                                    driver.FindElement(By.Name("manzanaN")).SendKeys(Varias.CamposNumericos(registro1["CMANZ"].ToString().Trim()));
                                    driver.FindElement(By.Name("manzanaL")).SendKeys(Varias.CamposLetras(registro1["CMANZ"].ToString().Trim()));
                                    driver.FindElement(By.Name("parcelaN")).SendKeys(Varias.CamposNumericos(registro1["CPARC"].ToString().Trim()));
                                    driver.FindElement(By.Name("parcelaL")).SendKeys(Varias.CamposLetras(registro1["CPARC"].ToString().Trim()));
                                    driver.FindElement(By.Name("subparcela")).SendKeys(registro1["SUBPARCELA"].ToString().Trim());
                                    string designacion = "";
                                    List<IWebElement> tipod = new List<IWebElement>();
                                    // Same positional choice as rows 0 and 1: the first
                                    // 'tipoDesignacion' option for C_SEGUN "1", otherwise the
                                    // second.
                                    tipod.AddRange(driver.FindElements(By.XPath("//*[@id='tipoDesignacion']")));
                                    if (registro1["C_SEGUN"].ToString().Trim() == "1") //urbano
                                    {
                                        tipod[0].Click();
                                        if (registro1["LOTE"].ToString().Trim() != "") designacion = designacion + " Lote " + registro1["LOTE"].ToString().Trim();
                                        if (registro1["CMANZ"].ToString().Trim() != "") designacion = designacion + " Mza. " + registro1["CMANZ"].ToString().Trim();
                                    }
                                    else
                                    {
                                        tipod[1].Click();
                                        if (registro1["DE_ACUERDO_A"].ToString().Trim() != "") designacion = designacion + " Plano " + registro1["DE_ACUERDO_A"].ToString().Trim();
                                        if (registro1["CPARC"].ToString().Trim() != "") designacion = designacion + " Parc. " + registro1["CPARC"].ToString().Trim();
                                        if (registro1["CMANZ"].ToString().Trim() != "") designacion = designacion + " Mza. " + registro1["CMANZ"].ToString().Trim();
                                    }
                                    driver.FindElement(By.Name("designacion")).SendKeys(designacion);
                                    driver.FindElement(By.Name("medidasYLinderos")).SendKeys(registro1["MEDLIN"].ToString().Trim());
                                    driver.FindElement(By.Name("superficie")).SendKeys(registro1["SUPERFICIE"].ToString().Trim());
                                }
                                conexion1.Close();
                            }
                        }
                        string nombres3 = "";
                        foreach (DataGridViewRow FilaParte in dtPartes.Rows)
                        {
                            if (Convert.ToBoolean(FilaParte.Cells["SELECCION"].Value))
                            {
                                if(nombres3 == "") nombres3 = FilaParte.Cells["PARTE"].Value.ToString(); else nombres3 = nombres3 + ", " + FilaParte.Cells["PARTE"].Value.ToString();
                            }
                        }
                        // In this group the names go to 'continuacion', not to the owner fields
                        // that the other groups use.
                        driver.FindElement(By.Name("continuacion")).SendKeys(nombres3);
                        break;
                    // Rows 14 to 17 do the same person filling as rows 4 to 7: the first checked
                    // party, and only if it is a physical person. They do not read the case row
                    // first.
                    case 14:
                    case 15:
                    case 16:
                    case 17:
                        // Rows 14 to 17 click tr[15] to tr[18] in turn.
                        switch (e.RowIndex)
                        {
                            case 14:
                                driver.FindElementByXPath("//*[@id='indexAplicacion']/tbody/tr[15]/td[1]/a").Click();
                                break;
                            case 15:
                                driver.FindElementByXPath("//*[@id='indexAplicacion']/tbody/tr[16]/td[1]/a").Click();
                                break;
                            case 16:
                                driver.FindElementByXPath("//*[@id='indexAplicacion']/tbody/tr[17]/td[1]/a").Click();
                                break;
                            case 17:
                                driver.FindElementByXPath("//*[@id='indexAplicacion']/tbody/tr[18]/td[1]/a").Click();
                                break;
                        }
                        conexion1.Close();

                        // The break at the end of the checked branch ends the loop after the first
                        // checked party.
                        foreach (DataGridViewRow Fila in dtPartes.Rows)
                        {
                            if (Convert.ToBoolean(Fila.Cells["SELECCION"].Value))
                            {
                                sql1 = "SELECT PARTES.* FROM PARTES WHERE ID_PARTE = @ID_PARTE";
                                conexion1 = new SqlConnection(Program.Variables.WBaseMG);
                                SqlCommand1 = new SqlCommand(sql1, conexion1);
                                SqlCommand1.Parameters.AddWithValue("@ID_PARTE", Fila.Cells["ID_PARTE"].Value.ToString());
                                registro1 = null;
                                conexion1.Open();
                                registro1 = SqlCommand1.ExecuteReader();
                                if (registro1.HasRows == true)
                                {
                                    registro1.Read();
                                    // A company as the first checked party fills nothing here,
                                    // because the break follows regardless.
                                    if (Convert.ToBoolean(registro1["PERSONA_FISICA"].ToString()))
                                    {
                                        driver.FindElement(By.Name("apellido")).SendKeys(Varias.SacoAcentos(registro1["APELLIDO"].ToString()));
                                        driver.FindElement(By.Name("nombre")).SendKeys(Varias.SacoAcentos(registro1["NOMBRES"].ToString()));
                                        if (Convert.ToInt32(registro1["C_CLIENTE"].ToString()) > 0) //busco si tiene el dato registrado de DNI
                                        {
                                            // The same client document query as in rows 4 to 7: a
                                            // type whose flag is 1 sorts first, and only that row
                                            // is read.
                                            sql1 = "SELECT T_DOCUMENTOS.C_DOCUMENTO, CLIENTES_DOCUMENTOS.DESCRIPCION AS DOCUMENTO, FEC_NAC, APELLIDO_MADRE, NOMBRES_MADRE, DGI, T_DOCUMENTOS.DOCUMENTO FROM CLIENTES LEFT JOIN CLIENTES_DOCUMENTOS ON CLIENTES_DOCUMENTOS.C_CLIENTE = CLIENTES.C_CLIENTE LEFT JOIN T_DOCUMENTOS ON T_DOCUMENTOS.C_DOCUMENTO = CLIENTES_DOCUMENTOS.C_DOCUMENTO AND DOCUMENTO = 1 WHERE CLIENTES.C_CLIENTE = @C_CLIENTE ORDER BY T_DOCUMENTOS.DOCUMENTO DESC";
                                            SqlConnection conexion2 = new SqlConnection(Program.Variables.WBaseMG);
                                            SqlCommand SqlCommand2 = new SqlCommand(sql1, conexion2);
                                            SqlCommand2.Parameters.AddWithValue("@C_CLIENTE", registro1["C_CLIENTE"].ToString());
                                            SqlDataReader registro2 = null;
                                            conexion2.Open();
                                            registro2 = SqlCommand2.ExecuteReader();
                                            if (registro2.HasRows)
                                            {
                                                registro2.Read();

                                                SelectElement CAT = new SelectElement(driver.FindElement(By.Id("tipoDoc")));
                                                // The same code-to-option mapping as in rows 4 to 7;
                                                // an unlisted code selects nothing.
                                                switch (registro2["C_DOCUMENTO"].ToString())
                                                {
                                                    case "96":
                                                        CAT.SelectByValue("3");
                                                        break;
                                                    case "95":
                                                        CAT.SelectByValue("4");
                                                        break;
                                                    case "94":
                                                        CAT.SelectByValue("6");
                                                        break;
                                                    case "89":
                                                        CAT.SelectByValue("7");
                                                        break;
                                                    case "91":
                                                        CAT.SelectByValue("5");
                                                        break;
                                                    case "90":
                                                        CAT.SelectByValue("2");
                                                        break;
                                                }
                                                // Dots and commas are removed from the first
                                                // DOCUMENTO column, the document description.
                                                driver.FindElement(By.Name("nroDocumento")).SendKeys(registro2["DOCUMENTO"].ToString().Replace(".", "").Replace(",", ""));
                                                // Birth date rules as in rows 4 to 7: empty dates,
                                                // and years of 1900 or earlier, are skipped.
                                                if (registro2["FEC_NAC"].ToString() != "")
                                                {
                                                    if (Convert.ToDateTime(registro2["FEC_NAC"].ToString()).Year > 1900)
                                                    {
                                                        driver.FindElement(By.Name("dia_nacim")).SendKeys(Convert.ToDateTime(registro2["FEC_NAC"].ToString()).Day.ToString());
                                                        driver.FindElement(By.Name("mes_nacim")).SendKeys(Convert.ToDateTime(registro2["FEC_NAC"].ToString()).Month.ToString());
                                                        driver.FindElement(By.Name("anio_nacim")).SendKeys(Convert.ToDateTime(registro2["FEC_NAC"].ToString()).Year.ToString());
                                                    }
                                                }
                                                driver.FindElement(By.Name("apellidoMaterno")).SendKeys(Varias.SacoAcentos(registro2["APELLIDO_MADRE"].ToString()));
                                                driver.FindElement(By.Name("nombreMaterno")).SendKeys(Varias.SacoAcentos(registro2["NOMBRES_MADRE"].ToString()));
                                            }
                                            conexion2.Close();
                                        }
                                    }
                                }
                                conexion1.Close();
                                break;
                            }
                        }
                        break;
                    // Rows 18 and 19 send the company name, then the company type, then the
                    // document with C_DOCUMENTO 80 into cuit. This is the reverse of the order
                    // used in rows 8 and 9.
                    case 18:
                    case 19:
                        switch (e.RowIndex)
                        {
                            case 18:
                                driver.FindElementByXPath("//*[@id='indexAplicacion']/tbody/tr[19]/td[1]/a").Click();
                                break;
                            case 19:
                                driver.FindElementByXPath("//*[@id='indexAplicacion']/tbody/tr[20]/td[1]/a").Click();
                                break;
                        }
                        // Another close of an already closed connection, which has no effect.
                        conexion1.Close();
                        // It takes the first checked party that is not a physical person, and the
                        // break stops after that one. If none match, nothing is filled.
                        foreach (DataGridViewRow Fila in dtPartes.Rows)
                        {
                            // Unlike the other party loops, this one queries each row before
                            // testing its checkbox, so every party up to the first match costs one
                            // query.
                            sql1 = "SELECT PARTES.* FROM PARTES WHERE ID_PARTE = @ID_PARTE";
                            conexion1 = new SqlConnection(Program.Variables.WBaseMG);
                            SqlCommand1 = new SqlCommand(sql1, conexion1);
                            // Every row, checked or not, must have an ID_PARTE value, because
                            // Value.ToString runs before the checkbox is tested.
                            SqlCommand1.Parameters.AddWithValue("@ID_PARTE", Fila.Cells["ID_PARTE"].Value.ToString());
                            registro1 = null;
                            conexion1.Open();
                            registro1 = SqlCommand1.ExecuteReader();
                            if (registro1.HasRows == true)
                            {
                                registro1.Read();
                                // Unlike rows 8 and 9, there is no C_CLIENTE > 0 test here; with
                                // C_CLIENTE 0, the two client queries simply run with 0 as their
                                // key.
                                if (Convert.ToBoolean(Fila.Cells["SELECCION"].Value) && !Convert.ToBoolean(registro1["PERSONA_FISICA"].ToString()))
                                {
                                    // The company name comes from APELLIDO, after
                                    // Varias.SacoAcentos.
                                    driver.FindElement(By.Name("nombreSociedad")).SendKeys(Varias.SacoAcentos(registro1["APELLIDO"].ToString()));

                                    sql1 = "SELECT * FROM CLIENTES_SOCIEDAD WHERE C_CLIENTE = @C_CLIENTE";
                                    SqlConnection conexion2 = new SqlConnection(Program.Variables.WBaseMG);
                                    SqlCommand SqlCommand2 = new SqlCommand(sql1, conexion2);
                                    SqlCommand2.Parameters.AddWithValue("@C_CLIENTE", registro1["C_CLIENTE"].ToString());
                                    SqlDataReader registro2 = null;
                                    conexion2.Open();
                                    registro2 = SqlCommand2.ExecuteReader();
                                    if (registro2.HasRows)
                                    {
                                        registro2.Read();
                                        SelectElement CAT = new SelectElement(driver.FindElement(By.Id("tipoSocietario")));
                                        // C_SOCIEDAD_RPI must match an option value of
                                        // tipoSocietario, or SelectByValue throws.
                                        CAT.SelectByValue(registro2["C_SOCIEDAD_RPI"].ToString());
                                        //CUIT
                                    }
                                    // Closing the reader frees the still-open conexion2 so the
                                    // next command can run on it. SqlConnection refuses a new
                                    // command while a reader is open unless multiple active result
                                    // sets are enabled.
                                    registro2.Close();
                                    sql1 = "SELECT * FROM CLIENTES_DOCUMENTOS WHERE CLIENTES_DOCUMENTOS.C_CLIENTE = @C_CLIENTE AND C_DOCUMENTO = 80";
                                    SqlCommand2 = new SqlCommand(sql1, conexion2);
                                    SqlCommand2.Parameters.AddWithValue("@C_CLIENTE", registro1["C_CLIENTE"].ToString());
                                    registro2 = null;
                                    registro2 = SqlCommand2.ExecuteReader();
                                    if (registro2.HasRows)
                                    {
                                        registro2.Read();
                                        // Hyphens are removed and the result trimmed, as in rows 8
                                        // and 9.
                                        string CUIT = registro2["DESCRIPCION"].ToString().Replace("-", "").Trim();
                                        driver.FindElement(By.Name("cuit")).SendKeys(CUIT);
                                    }
                                    // Closing the connection also closes the second reader.
                                    conexion2.Close();
                                    break;
                                }
                            }
                            conexion1.Close();
                        }
                        // When the break leaves the loop, the close inside the loop is skipped;
                        // this call closes conexion1 on that path.
                        conexion1.Close();
                        break;
                    // Rows 20 to 23 send nomenclature and designation for a checked property, with
                    // the same 'tipoDesign' and 'tipoDesignacionT' clicks as rows 10 and 11. No
                    // case data and no party names are sent.
                    case 20:
                    case 21:
                    case 22:
                    case 23:
                        // Rows 20 to 23 click tr[21] to tr[24] in turn.
                        switch (e.RowIndex)
                        {
                            case 20:
                                driver.FindElementByXPath("//*[@id='indexAplicacion']/tbody/tr[21]/td[1]/a").Click();
                                break;
                            case 21:
                                driver.FindElementByXPath("//*[@id='indexAplicacion']/tbody/tr[22]/td[1]/a").Click();
                                break;
                            case 22:
                                driver.FindElementByXPath("//*[@id='indexAplicacion']/tbody/tr[23]/td[1]/a").Click();
                                break;
                            case 23:
                                driver.FindElementByXPath("//*[@id='indexAplicacion']/tbody/tr[24]/td[1]/a").Click();
                                break;
                        }
                        // conexion1 is closed already; the property loop below opens it for each
                        // checked row.
                        conexion1.Close();

                        foreach (DataGridViewRow Fila in dgInmueble.Rows)
                        {
                            if (Convert.ToBoolean(Fila.Cells["SEL_INMUEBLE"].Value))
                            {
                                sql1 = "SELECT INMPBA.*, INMPBA_UF_UC.NUMERO AS UFUC FROM INMPBA LEFT JOIN INMPBA_UF_UC ON INMPBA_UF_UC.C_INMUEBLE = INMPBA.C_INMUEBLE WHERE INMPBA.C_INMUEBLE = " + Convert.ToInt32(Fila.Cells["C_INMUEBLE"].Value);
                                SqlCommand1 = new SqlCommand(sql1, conexion1);
                                conexion1.Open();
                                SqlCommand1.ExecuteNonQuery();
                                registro1 = SqlCommand1.ExecuteReader();
                                if (registro1.HasRows == true)
                                {
                                    registro1.Read();
                                    driver.FindElement(By.Name("partidoInmueble")).SendKeys(registro1["CODIGO"].ToString());
                                    driver.FindElement(By.Name("circunscripcion")).SendKeys(Convert.ToString(Varias.Romano_a_Arabigo(registro1["CCIRC"].ToString())));
                                    driver.FindElement(By.Name("seccion")).SendKeys(Varias.CamposLetras(registro1["CSECC"].ToString().Trim()));
                                    driver.FindElement(By.Name("chacraN")).SendKeys(Varias.CamposNumericos(registro1["CHACRA"].ToString().Trim()));
                                    driver.FindElement(By.Name("chacraL")).SendKeys(Varias.CamposLetras(registro1["CHACRA"].ToString().Trim()));
                                    driver.FindElement(By.Name("quintaN")).SendKeys(Varias.CamposNumericos(registro1["QUINTA"].ToString().Trim()));
                                    driver.FindElement(By.Name("quintaL")).SendKeys(Varias.CamposLetras(registro1["QUINTA"].ToString().Trim()));
                                    driver.FindElement(By.Name("fraccionN")).SendKeys(Varias.CamposNumericos(registro1["FRACC"].ToString().Trim()));
                                    driver.FindElement(By.Name("fraccionL")).SendKeys(Varias.CamposLetras(registro1["FRACC"].ToString().Trim()));
                                    driver.FindElement(By.Name("manzanaN")).SendKeys(Varias.CamposNumericos(registro1["CMANZ"].ToString().Trim()));
                                    driver.FindElement(By.Name("manzanaL")).SendKeys(Varias.CamposLetras(registro1["CMANZ"].ToString().Trim()));
                                    driver.FindElement(By.Name("parcelaN")).SendKeys(Varias.CamposNumericos(registro1["CPARC"].ToString().Trim()));
                                    driver.FindElement(By.Name("parcelaL")).SendKeys(Varias.CamposLetras(registro1["CPARC"].ToString().Trim()));
                                    driver.FindElement(By.Name("subparcela")).SendKeys(registro1["SUBPARCELA"].ToString().Trim());
                                    
                                    string designacion = "";
                                    List<IWebElement> tipoDesign = new List<IWebElement>();
                                    tipoDesign.AddRange(driver.FindElements(By.XPath("//*[@id='tipoDesign']")));
                                    // As in rows 10 and 11, the first 'tipoDesign' option is
                                    // clicked before the designation choice.
                                    tipoDesign[0].Click();
                                    List<IWebElement> tipod = new List<IWebElement>();
                                    tipod.AddRange(driver.FindElements(By.XPath("//*[@id='tipoDesignacionT']")));
                                    if (registro1["C_SEGUN"].ToString().Trim() == "1") //urbano
                                    {
                                        tipod[0].Click();
                                        if (registro1["LOTE"].ToString().Trim() != "") designacion = designacion + " Lote " + registro1["LOTE"].ToString().Trim();
                                        if (registro1["CMANZ"].ToString().Trim() != "") designacion = designacion + " Mza. " + registro1["CMANZ"].ToString().Trim();
                                    }
                                    else
                                    {
                                        tipod[1].Click();
                                        if (registro1["DE_ACUERDO_A"].ToString().Trim() != "") designacion = designacion + " Plano " + registro1["DE_ACUERDO_A"].ToString().Trim();
                                        if (registro1["CPARC"].ToString().Trim() != "") designacion = designacion + " Parc. " + registro1["CPARC"].ToString().Trim();
                                        if (registro1["CMANZ"].ToString().Trim() != "") designacion = designacion + " Mza. " + registro1["CMANZ"].ToString().Trim();
                                    }
                                    driver.FindElement(By.Name("designacion")).SendKeys(designacion);
                                    // Only the first checked property is sent, because this break
                                    // leaves the property loop.
                                    conexion1.Close();
                                    break;
                                }
                            }
                            // Reached only for unchecked rows, or when a checked property has no
                            // INMPBA row; the close then has no effect or ends that lookup.
                            conexion1.Close();
                        }
                        break;
                    // Rows 24 and 25 send only the nomenclature fields of a checked property, down
                    // to subparcela.
                    case 24:
                    case 25:
                        // Row 24 clicks tr[25] and row 25 clicks tr[26].
                        switch (e.RowIndex)
                        {
                            case 24:
                                driver.FindElementByXPath("//*[@id='indexAplicacion']/tbody/tr[25]/td[1]/a").Click();
                                break;
                            case 25:
                                driver.FindElementByXPath("//*[@id='indexAplicacion']/tbody/tr[26]/td[1]/a").Click();
                                break;
                        }
                        conexion1.Close();

                        foreach (DataGridViewRow Fila in dgInmueble.Rows)
                        {
                            if (Convert.ToBoolean(Fila.Cells["SEL_INMUEBLE"].Value))
                            {
                                sql1 = "SELECT INMPBA.*, INMPBA_UF_UC.NUMERO AS UFUC FROM INMPBA LEFT JOIN INMPBA_UF_UC ON INMPBA_UF_UC.C_INMUEBLE = INMPBA.C_INMUEBLE WHERE INMPBA.C_INMUEBLE = " + Convert.ToInt32(Fila.Cells["C_INMUEBLE"].Value);
                                SqlCommand1 = new SqlCommand(sql1, conexion1);
                                conexion1.Open();
                                SqlCommand1.ExecuteNonQuery();
                                registro1 = SqlCommand1.ExecuteReader();
                                // A checked property with no INMPBA row fills nothing, and the
                                // loop moves on to the next checked row.
                                if (registro1.HasRows == true)
                                {
                                    registro1.Read();
                                    driver.FindElement(By.Name("partidoInmueble")).SendKeys(registro1["CODIGO"].ToString());
                                    driver.FindElement(By.Name("circunscripcion")).SendKeys(Convert.ToString(Varias.Romano_a_Arabigo(registro1["CCIRC"].ToString())));
                                    driver.FindElement(By.Name("seccion")).SendKeys(Varias.CamposLetras(registro1["CSECC"].ToString().Trim()));
                                    driver.FindElement(By.Name("chacraN")).SendKeys(Varias.CamposNumericos(registro1["CHACRA"].ToString().Trim()));
                                    driver.FindElement(By.Name("chacraL")).SendKeys(Varias.CamposLetras(registro1["CHACRA"].ToString().Trim()));
                                    driver.FindElement(By.Name("quintaN")).SendKeys(Varias.CamposNumericos(registro1["QUINTA"].ToString().Trim()));
                                    driver.FindElement(By.Name("quintaL")).SendKeys(Varias.CamposLetras(registro1["QUINTA"].ToString().Trim()));
                                    driver.FindElement(By.Name("fraccionN")).SendKeys(Varias.CamposNumericos(registro1["FRACC"].ToString().Trim()));
                                    driver.FindElement(By.Name("fraccionL")).SendKeys(Varias.CamposLetras(registro1["FRACC"].ToString().Trim()));
                                    driver.FindElement(By.Name("manzanaN")).SendKeys(Varias.CamposNumericos(registro1["CMANZ"].ToString().Trim()));
                                    driver.FindElement(By.Name("manzanaL")).SendKeys(Varias.CamposLetras(registro1["CMANZ"].ToString().Trim()));
                                    driver.FindElement(By.Name("parcelaN")).SendKeys(Varias.CamposNumericos(registro1["CPARC"].ToString().Trim()));
                                    driver.FindElement(By.Name("parcelaL")).SendKeys(Varias.CamposLetras(registro1["CPARC"].ToString().Trim()));
                                    driver.FindElement(By.Name("subparcela")).SendKeys(registro1["SUBPARCELA"].ToString().Trim());

                                    // As above, only the first checked property is filled, and
                                    // these forms take nomenclature only.
                                    conexion1.Close();
                                    break;
                                }
                            }
                            conexion1.Close();
                        }
                        break;
                    // Row 26, the last entry, opens its link and fills nothing, which leaves the
                    // page to the user.
                    case 26:
                        switch (e.RowIndex)
                        {
                            case 26:
                                driver.FindElementByXPath("//*[@id='indexAplicacion']/tbody/tr[27]/td[1]/a").Click();
                                break;
                        }
                        break;
                }

            }
            catch
            {
                // Any exception in the flow ends up here, whether from a lookup that outlasts its
                // wait, a failed conversion or a failed query. The browser stays open at the step
                // reached and is closed by the next list click or by closing the form.
                MessageBox.Show("Error de Carga Página");
            }

        }

        /// <summary>
        /// Wired to the list's content clicks but empty; all handling of a list click runs in
        /// DtForms_CellClick.
        /// </summary>
        private void DtForms_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }
        #endregion
    }
}
