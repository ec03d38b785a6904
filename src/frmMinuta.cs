/*
 * Shows one matter's parties and properties in two grids, and can open a Chrome session that logs
 * into a web portal and fills its deed import form. The constructor stores the matter code and
 * fills the notary combo. Load then reads the matter, selects its notary and fills the property
 * grid through Traer_Inmuebles and the parties grid through Cargo_Partes_Asunto. A matter code of
 * 0 hides both grids and only sets the window title from jurisdiction 1. The import button and the
 * form's closing both call Cerrar_Driver, which shares the driver field with the import.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using OBRALOR.Clases;

namespace OBRALOR.CapaWEB
{
    public partial class frmMinuta : Form
    {

        /// <summary>
        /// Matter code from the constructor, and every query in the form filters on it. A value of
        /// 0 means no matter was given: both grids are hidden and Load takes the jurisdiction-only
        /// branch.
        /// </summary>
        private int WC_Asunto = 0;

        // Variables

        private int WC_Jurisdiccion = 0;

        /// <summary>
        /// Traer_Inmuebles sets this while walking its rows and leaves it holding the first grid
        /// row's C_INMUEBLE.
        /// </summary>
        public int WC_Inmueble = 0;

        /// <summary>
        /// Set in Load from the matter's ACTO column. It stays empty when the matter code is 0.
        /// </summary>
        private string WActo = "";

        public string WEscritura = "";

        /// <summary>
        /// Description of the matter's jurisdiction, taken in Load from the joined PROVINCIAS row.
        /// </summary>
        public string WProvincia = "";

        /// <summary>
        /// Browser session created by the import button. It is null until the first import, and
        /// Cerrar_Driver shuts it before each new session and when the form closes.
        /// </summary>
        private ChromeDriver driver;

        public string WFechaEscritura;

        private string WOrganismo = "Col.Esc.Prov.Bs.As.";

        private string Provincias = "A-Salta,B-Buenos Aires,C-Capital,D-San Luis,E-Entre Ríos,F-La Rioja,G-Santiago Del Estero," +
                                    "H-Chaco,J-San Juan,K-Catamarca,L-La Pampa,M-Mendoza,N-Misiones," +
                                    "P-Formosa,Q-Neuquén,R-Rio Negro,S-Santa Fe,T-Tucumán,U-Chubut,V-Tierra Del Fuego,W-Corrientes,X-Córdoba,Y-Jujuy,Z-Santa Cruz";

        private string WError = "";

        /// <summary>
        /// Keeps the matter code and fills the notary combo with C_NOTARIO as the value and PREFIJO
        /// as the text. This runs before Load, so Load can select the matter's notary by its code.
        /// </summary>
        public frmMinuta(int C_Asunto)
        {
            InitializeComponent();
            WC_Asunto = C_Asunto;
            if (WC_Asunto == 0)
            {
                dtPartes.Visible = false;
                dgInmueble.Visible = false;
                StartPosition = FormStartPosition.CenterScreen;
            }
            // Default jurisdiction for the no-matter branch of Load. Load overwrites it when a
            // matter is loaded.
            WC_Jurisdiccion = 1;
            Varias.Cargo_Combo(comboN, "SELECT C_NOTARIO AS C_ID, PREFIJO AS DESCRIPCION FROM NOTARIOS", "NOTARIOS");
        }

        /// <summary>
        /// Reads the matter row joined to its province, keeps its jurisdiction, act and province,
        /// and selects its notary, then fills both grids. Without a matter it only reads province
        /// WC_Jurisdiccion to set the window title.
        /// </summary>
        private void frmFormWEB_Load(object sender, EventArgs e)
        {

            SqlConnection conn;
            string sqlQuery;
            SqlDataAdapter adapter;
            DataTable TableDatos;

            if (WC_Asunto != 0)
            {

                conn = new SqlConnection(Program.Variables.WBaseMG);
                sqlQuery = "SELECT * FROM ASUNTOS, PROVINCIAS WHERE ASUNTOS.C_JURISDICCION = PROVINCIAS.C_PROVINCIA AND C_ASUNTO = @C_ASUNTO";
                adapter = new SqlDataAdapter(sqlQuery, conn);
                adapter.SelectCommand.Parameters.AddWithValue("@C_ASUNTO", WC_Asunto);
                TableDatos = new DataTable();
                // Fill opens and closes a closed connection by itself, so the rows are already in
                // TableDatos at this point. If no matter matches, Rows[0] throws.
                adapter.Fill(TableDatos);
                conn.Open();
                DataRow rowAsunto = TableDatos.Rows[0];
                WC_Jurisdiccion = Convert.ToInt32(rowAsunto["C_JURISDICCION"].ToString());
                WActo = rowAsunto["ACTO"].ToString();
                WProvincia = rowAsunto["DESCRIPCION"].ToString();
                // The combo's values were bound in the constructor, so this selects the notary
                // whose C_NOTARIO equals the matter's.
                comboN.SelectedValue = Convert.ToInt32(rowAsunto["C_NOTARIO"].ToString());
                conn.Close();
                Cargo_Inmueble_Asunto();
                Cargo_Partes_Asunto();
            }
            else
            {

                conn = new SqlConnection(Program.Variables.WBaseMG);
                sqlQuery = "SELECT * FROM PROVINCIAS WHERE C_PROVINCIA = @C_PROVINCIA";
                adapter = new SqlDataAdapter(sqlQuery, conn);
                adapter.SelectCommand.Parameters.AddWithValue("@C_PROVINCIA", WC_Jurisdiccion);
                TableDatos = new DataTable();
                adapter.Fill(TableDatos);
                conn.Open();
                DataRow rowAsunto = TableDatos.Rows[0];
                // The title comes from the DESCRIPCION_J column, not from DESCRIPCION as in the
                // matter branch.
                this.Text = "Forumularios de " + rowAsunto["DESCRIPCION_J"].ToString();
                conn.Close();
            }
        }

        private void Cargo_Inmueble_Asunto()
        {

            dgInmueble.Rows.Clear();

            Traer_Inmuebles();

        }

        /// <summary>
        /// Builds one grid row per property from a query that returns one row per partida. Extra
        /// partidas of the same property are folded into that row's PARTIDA cell as extra lines.
        /// Afterwards the first row is made current and its code is stored in WC_Inmueble.
        /// </summary>
        private void Traer_Inmuebles()
        {

            dgInmueble.Rows.Clear();

            SqlConnection conn = new SqlConnection(Program.Variables.WBaseMG);

            // The LEFT JOIN keeps properties that have no partidas. For those, PARTIDA and
            // DPARTIDA are NULL, which ToString turns into empty text, so the cell holds just a
            // space.
            string sqlQuery = "select INMPBA.*, INMPBA_PARTIDAS.DESCRIPCION AS PARTIDA, T_PARTIDAS.DESCRIPCION AS DPARTIDA " +
                        " from INMPBA LEFT JOIN (INMPBA_PARTIDAS INNER JOIN T_PARTIDAS on T_PARTIDAS.C_PARTIDA = INMPBA_PARTIDAS.C_PARTIDA) ON INMPBA_PARTIDAS.C_INMUEBLE = INMPBA.C_INMUEBLE " +
                        " WHERE C_ASUNTO = @C_ASUNTO ORDER BY SUBPARCELA, INMPBA.C_INMUEBLE";
            SqlDataAdapter adapter = new SqlDataAdapter(sqlQuery, conn);
            adapter.SelectCommand.Parameters.AddWithValue("@C_ASUNTO", WC_Asunto);
            DataTable TableDatos = new DataTable();
            adapter.Fill(TableDatos);
            // With no properties the grid stays empty and WC_Inmueble keeps its previous value.
            if (TableDatos.Rows.Count == 0) return;

            // Code of the property whose grid row is being filled. A change in C_INMUEBLE starts a
            // new grid row.
            int C_InmueblePAnt = 0;
            int wRow = 0;

            // Rows grow in height so every partida line of the wrapped PARTIDA column shows, and
            // that column fills the remaining width.
            dgInmueble.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            dgInmueble.Columns["PARTIDA"].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dgInmueble.Columns["PARTIDA"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            for (int i = 0; i < TableDatos.Rows.Count; i++)
            {
                DataRow rowDatos = TableDatos.Rows[i];

                // The query returns one row per partida, joined to its property. The ORDER BY on
                // C_INMUEBLE after SUBPARCELA brings rows of one property one after another.
                WC_Inmueble = Convert.ToInt32(rowDatos["C_INMUEBLE"].ToString());

                // Example: query rows for properties 5, 5 and 7 give two grid rows. The first has
                // two partida lines and the second has one.
                if (C_InmueblePAnt != WC_Inmueble)
                {
                    wRow = dgInmueble.Rows.Add();
                    dgInmueble.Rows[wRow].Cells["SEL_INMUEBLE"].Value = false;
                    dgInmueble.Rows[wRow].Cells["C_INMUEBLE"].Value = WC_Inmueble;
                    // Street, number and floor are joined by spaces. Each part is trimmed, but an
                    // empty part still leaves its separating space.
                    dgInmueble.Rows[wRow].Cells["CALLE_N_DEP"].Value = rowDatos["CALLE"].ToString().Trim() + " " + rowDatos["NRO"].ToString().Trim() + " " + rowDatos["PISO"].ToString().Trim();
                    dgInmueble.Rows[wRow].Cells["LOCALIDAD"].Value = "";
                    dgInmueble.Rows[wRow].Cells["PARTIDO"].Value = "";
                    // Cadastral designation built as CCIRC.CSECC.CMANZ.CPARC. For example, column
                    // values 2, A, 15 and 7 give 2.A.15.7.
                    dgInmueble.Rows[wRow].Cells["NOMENCLATURA"].Value = rowDatos["CCIRC"].ToString().Trim() + "." +
                                                                             rowDatos["CSECC"].ToString().Trim() + "." +
                                                                             rowDatos["CMANZ"].ToString().Trim() + "." +
                                                                             rowDatos["CPARC"].ToString().Trim();
                    dgInmueble.Rows[wRow].Cells["PARTIDA"].Value = rowDatos["DPARTIDA"].ToString().Trim() + " " +
                                                                             rowDatos["PARTIDA"].ToString().Trim();
                    C_InmueblePAnt = WC_Inmueble;
                }
                else
                {
                    // Same property as the previous query row, so this partida is appended on a
                    // new line of the grid row added last.
                    dgInmueble.Rows[wRow].Cells["PARTIDA"].Value = dgInmueble.Rows[wRow].Cells["PARTIDA"].Value + "\n" + rowDatos["DPARTIDA"].ToString().Trim() + " " +
                                                                             rowDatos["PARTIDA"].ToString().Trim();
                }
            }

            // Row 0 must be current for the next line to read CurrentRow. The loop left
            // WC_Inmueble at the last property's code, and this resets it to the first.
            dgInmueble.CurrentCell = dgInmueble.Rows[0].Cells["SEL_INMUEBLE"];
            WC_Inmueble = Convert.ToInt32(dgInmueble.CurrentRow.Cells["C_INMUEBLE"].Value.ToString());

            conn.Close();

        }

        /// <summary>
        /// Fills the parties grid from two tables. Each PARTES row gives one grid row with
        /// ID_PARTICIPANTE 0. Each PARTICIPANTES row gives two grid rows, tagged (Inhibición) and
        /// (Cesión), with ID_PARTE 0. The non-zero ID therefore tells which table a row came from;
        /// for example, 3 parties and 2 participants make 7 rows.
        /// </summary>
        private void Cargo_Partes_Asunto()
        {

            dtPartes.Rows.Clear();

            SqlConnection conn = new SqlConnection(Program.Variables.WBaseMG);

            string sqlQuery = "SELECT PARTES.*, T_PARTES.DESCRIPCION from PARTES, T_PARTES WHERE PARTES.C_PARTE = T_PARTES.C_PARTE AND C_ASUNTO = @C_ASUNTO order by t_partes.c_parte";
            SqlDataAdapter adapter = new SqlDataAdapter(sqlQuery, conn);
            adapter.SelectCommand.Parameters.AddWithValue("@C_ASUNTO", WC_Asunto);
            DataTable TableDatos = new DataTable();
            adapter.Fill(TableDatos);

            for (int i = 0; i < TableDatos.Rows.Count; i++)
            {
                DataRow rowDatos = TableDatos.Rows[i];
                int wRow = dtPartes.Rows.Add();
                dtPartes.Rows[wRow].Cells["SELECCION"].Value = false;
                dtPartes.Rows[wRow].Cells["C_PARTE"].Value = rowDatos["C_PARTE"].ToString();
                dtPartes.Rows[wRow].Cells["TIPO"].Value = rowDatos["DESCRIPCION"].ToString();
                dtPartes.Rows[wRow].Cells["PARTE"].Value =  Varias.SacoAcentos(rowDatos["APELLIDO"].ToString()) + " " + Varias.SacoAcentos(rowDatos["NOMBRES"].ToString());
                dtPartes.Rows[wRow].Cells["ID_PARTE"].Value = rowDatos["ID_PARTE"].ToString();
                dtPartes.Rows[wRow].Cells["ID_PARTICIPANTE"].Value = 0;
            }

            // The same connection object serves the second query, and Fill opens and closes it
            // again.
            conn.Close();

            // Participantes

            sqlQuery = "SELECT PARTICIPANTES.*, T_PARTICIPANTES.DESCRIPCION from PARTICIPANTES, T_PARTICIPANTES WHERE " +
                               "PARTICIPANTES.C_TIPO_PARTICIPANTE = T_PARTICIPANTES.C_PARTICIPANTE AND C_ASUNTO = @C_ASUNTO";
            adapter = new SqlDataAdapter(sqlQuery, conn);
            adapter.SelectCommand.Parameters.AddWithValue("@C_ASUNTO", WC_Asunto);
            TableDatos = new DataTable();
            adapter.Fill(TableDatos);

            for (int i = 0; i < TableDatos.Rows.Count; i++)
            {
                DataRow rowDatos = TableDatos.Rows[i];

                int wRow = dtPartes.Rows.Add();
                dtPartes.Rows[wRow].Cells["SELECCION"].Value = false;
                // For these rows C_PARTE holds the participant's C_PARTICIPANTE value, not a
                // T_PARTES code.
                dtPartes.Rows[wRow].Cells["C_PARTE"].Value = rowDatos["C_PARTICIPANTE"].ToString();
                dtPartes.Rows[wRow].Cells["TIPO"].Value = rowDatos["DESCRIPCION"].ToString() + " (Inhibición)";
                dtPartes.Rows[wRow].Cells["PARTE"].Value = Varias.SacoAcentos(rowDatos["APELLIDO"].ToString())+ " " + Varias.SacoAcentos(rowDatos["NOMBRES"].ToString());
                dtPartes.Rows[wRow].Cells["ID_PARTE"].Value = 0;
                dtPartes.Rows[wRow].Cells["ID_PARTICIPANTE"].Value = rowDatos["ID_PARTICIPANTE"].ToString();

                wRow = dtPartes.Rows.Add();
                dtPartes.Rows[wRow].Cells["SELECCION"].Value = false;
                dtPartes.Rows[wRow].Cells["C_PARTE"].Value = rowDatos["C_PARTICIPANTE"].ToString();
                dtPartes.Rows[wRow].Cells["TIPO"].Value = rowDatos["DESCRIPCION"].ToString() + " (Cesión)";
                dtPartes.Rows[wRow].Cells["PARTE"].Value = Varias.SacoAcentos(rowDatos["APELLIDO"].ToString()) + " " + Varias.SacoAcentos(rowDatos["NOMBRES"].ToString());
                dtPartes.Rows[wRow].Cells["ID_PARTE"].Value = 0;
                dtPartes.Rows[wRow].Cells["ID_PARTICIPANTE"].Value = rowDatos["ID_PARTICIPANTE"].ToString();

            }

            conn.Close();

        }

        /// <summary>
        /// Shuts the current browser session, then sweeps the process list for a chromedriver
        /// process. It runs before every new session and when the form closes.
        /// </summary>
        private void Cerrar_Driver()
        {

            Cursor.Current = Cursors.WaitCursor;
            // When driver is null, as before the first import, these calls throw. The empty catch
            // lets the process sweep below still run.
            try
            {
                driver.Close();
                driver.Quit();

            }
            catch 
            { 
            }
            // The sweep kills only the first process named "chromedriver" and then restores the
            // cursor.
            Process[] Procesos = Process.GetProcesses();
            foreach (Process proceso in Procesos)
            {
                // A process that exits while the list is walked has no name any more; it is skipped.
                try
                {
                    // ProcessName carries no file extension, so the match is against the bare
                    // name.
                    if (proceso.ProcessName == "chromedriver")
                    {
                        proceso.Kill();
                        break;
                    }
                }
                catch (InvalidOperationException) { }
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Starts a fresh browser and opens the portal. It then reads the notary's web user and
        /// password plus the deed year and number for the matter, logs in, opens the import page
        /// and enters the year and number. A failure in the browser start, the first login or the
        /// final steps shows the same message.
        /// </summary>
        private void ImportarEscrituraSIESBA_Click(object sender, EventArgs e)
        {
            string anioEscritura = "";
            string nroEscritura = "";

            Cerrar_Driver();

            var service = ChromeDriverService.CreateDefaultService();
            // Keeps the driver's console window from appearing.
            service.HideCommandPromptWindow = true;

            try
            {
                var options = new ChromeOptions();

                driver = new ChromeDriver(service, options);
                driver.Navigate().GoToUrl("https://servicios.rpba.gov.ar/");


            }
            catch {
                MessageBox.Show("Error Ingreso a Página");
                return; }

            string Clave = "";
            string Usuario = "";

            // Credentials come from the NOTARIOS_CLAVES_WEB row of the matter's notary whose key
            // type is the literal 'RPIFD'. If no row matches, user, password, year and number stay
            // empty and the login below still runs with them.
            string sqlQuery = "SELECT USUARIO, CLAVE, ASUNTOS.FECHA AS FECHA_ESCRITURA, ASUNTOS.NUMERO AS NRO_ESCRITURA from NOTARIOS_CLAVES_WEB, ASUNTOS WHERE NOTARIOS_CLAVES_WEB.C_NOTARIO = ASUNTOS.C_NOTARIO " +
                           "AND C_CLAVE_WEB = 'RPIFD' AND C_ASUNTO = @C_ASUNTO";

            SqlConnection conn = new SqlConnection(Program.Variables.WBaseMG);
            SqlCommand command = new SqlCommand(sqlQuery, conn);
            command.Parameters.AddWithValue("@C_ASUNTO", WC_Asunto);
            SqlDataReader dataReader = null;
            conn.Open();

            dataReader = command.ExecuteReader();
            if (dataReader.HasRows)
            {
                dataReader.Read();
                Usuario = dataReader["USUARIO"].ToString();
                Clave = dataReader["CLAVE"].ToString();
                // Only the year of the deed date is sent to the portal. For example, a FECHA of
                // 14/03/2019 gives "2019". A NULL FECHA leaves the year empty.
                if (dataReader["FECHA_ESCRITURA"] != DBNull.Value)
                    anioEscritura = Convert.ToDateTime(dataReader["FECHA_ESCRITURA"].ToString()).Year.ToString();
                nroEscritura = dataReader["NRO_ESCRITURA"].ToString();

            }

            conn.Close();


            try
            {
                driver.Manage().Window.Maximize();

                // With a 10-second implicit wait, each element lookup polls for up to that long
                // before throwing. A missing field therefore lands in the catch.
                driver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(10);
                IWebElement username = driver.FindElementByName("josso_username");
                username.SendKeys(Usuario);
                IWebElement password = driver.FindElementByName("josso_password");
                password.SendKeys(Clave);
                IWebElement ingresar = driver.FindElementByName("Ingresar");
                ingresar.Click();

            }
            catch {
                MessageBox.Show("Error Ingreso a Página");
                return; }



            // A second login form, submitted with an element named enviar, is tried after the
            // first. When it does not appear, the lookups time out after 10 seconds and the empty
            // catch moves on.
            try
            {
                driver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(10);
                IWebElement username = driver.FindElementByName("josso_username");
                username.SendKeys(Usuario);
                IWebElement password = driver.FindElementByName("josso_password");
                password.SendKeys(Clave);
                IWebElement ingresar = driver.FindElementByName("enviar");
                ingresar.Click();

            }
            catch { }


            try
            {
                driver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(10);
                List<IWebElement> buttons = new List<IWebElement>();
                buttons.AddRange(driver.FindElements(By.ClassName("nombreAplicacion")));
                // The sixth element with class nombreAplicacion is clicked, then the first-cell
                // link in row 7 of the indexAplicacion table. Fewer than six matching elements
                // throws ArgumentOutOfRangeException, which the catch below handles.
                buttons[5].Click();
                driver.FindElementByXPath("//*[@id='indexAplicacion']/tbody/tr[7]/td[1]/a").Click();

                driver.FindElement(By.Name("anio")).SendKeys(anioEscritura);
                driver.FindElement(By.Name("numero")).SendKeys(nroEscritura);
                // After anio and numero are typed in, the second input inside
                // formImportarEscrituras is clicked.
                driver.FindElementByXPath("//*[@id='formImportarEscrituras']/div/input[2]").Click();

            }
            catch

            { MessageBox.Show("Error Ingreso a Página"); }

        }

        /// <summary>
        /// Makes the SEL_INMUEBLE checkbox column act as a single choice: clicking one row's box
        /// clears every other checked box. The clicked row is skipped, so its own toggle is left to
        /// the grid.
        /// </summary>
        private void dgInmueble_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

            if (dgInmueble.Columns[e.ColumnIndex].Name == "SEL_INMUEBLE")
            {
                foreach (DataGridViewRow row in dgInmueble.Rows)
                {
                    if (e.RowIndex != row.Index)
                        if (Convert.ToBoolean(row.Cells["SEL_INMUEBLE"].Value) == true)
                        {
                            row.Cells["SEL_INMUEBLE"].Value = false;
                        }
                }
            }

            // A checkbox click is still an uncommitted edit when this event fires. Committing
            // pushes the new value into the cell so Value reads it at once, and the dirty check
            // commits again if the edit is still pending.
            dgInmueble.CommitEdit(DataGridViewDataErrorContexts.Commit);
            if (dgInmueble.IsCurrentCellDirty)
            {
                dgInmueble.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }

        }

        /// <summary>
        /// Commits the checkbox edit at once, as in the property grid, but without clearing other
        /// rows, so any number of parties can stay checked.
        /// </summary>
        private void dtPartes_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

            dtPartes.CommitEdit(DataGridViewDataErrorContexts.Commit);
            if (dtPartes.IsCurrentCellDirty)
            {
                dtPartes.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }

        }

        private void comboN_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void Salir_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Closing the form also ends any browser session that an import left open.
        /// </summary>
        private void frmFormWEB_FormClosed(object sender, FormClosedEventArgs e)
        {
            Cerrar_Driver();
        }
    }
}
