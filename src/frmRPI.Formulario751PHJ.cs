/*
 * Fills one registry web form from local data through Selenium. It first checks that no more than
 * one party is ticked in dtPartes, then opens a new Chrome session and types the e-mail, notary,
 * matter, agent and party data. Values go from grid rows and SQL Server queries on
 * Program.Variables.WBaseMG straight into page elements, which are found by name or id. It shares
 * state with the rest of frmRPI through the driver field, WOrganismo, Provincias and WC_Asunto.
 * The steps follow the form's own order: requester data, motive, agent box, form kind and then the
 * party.
 */
namespace OBRALOR.CapaWEB
{
    using System;
    using System.Data.SqlClient;
    using System.Windows.Forms;
    using OpenQA.Selenium;
    using OpenQA.Selenium.Chrome;
    using OpenQA.Selenium.Support.UI;
    using OBRALOR.Clases;
    

    public partial class frmRPI : Form
    {
        /// <summary>
        /// Fills the registry's online inhibition/assignment form in a fresh Chrome session from
        /// the notary, the matter, the checked agent and the one checked party. Any exception ends
        /// the fill with a page load message, and the browser keeps what was typed so far.
        /// </summary>
        private void Formulario751PHJ_Click(object sender, EventArgs e)
        {
            // WTI records the form kind, and only two values are used: 2 clicks the inhi option
            // and 10 clicks the cesion option. It starts at 2, so a checked party whose TIPO lacks
            // "Cesión" gets the inhibition form, and so does a run with no party checked.
            int WTI = 2;
            int WSelecc = 0;
            // Counts the ticked rows. Convert.ToBoolean turns a null cell value into false, so a
            // row whose checkbox was never touched counts as unticked.
            foreach (DataGridViewRow fila in dtPartes.Rows)
            {
                if (Convert.ToBoolean(fila.Cells["SELECCION"].Value) == true)
                {
                    WSelecc = WSelecc + 1;
                }
            }
            // Two or more ticked parties stop here, before any browser work. Zero ticked parties
            // still go on, and in that case every party field on the page is left blank.
            if (WSelecc > 1)
            {
                MessageBox.Show("Debe seleccionar una sola Parte", "Mensaje de Partes seleccionadas");
                return;
            }
            // At most one row can be ticked at this point, so the break leaves the loop as soon as
            // the only ticked row is known to be an assignment.
            foreach (DataGridViewRow fila in dtPartes.Rows)
            {
                if (Convert.ToBoolean(fila.Cells["SELECCION"].Value) == true)
                {
                    // "Cesión" anywhere in TIPO, its very start included, makes it an assignment.
                    if (fila.Cells["TIPO"].Value.ToString().IndexOf("Cesión",0) >= 0)
                    {
                        WTI = 10;
                        break;                     
                    }
                }
            }
            // Cerrar_Driver runs before a new ChromeDriver is assigned to the shared driver field,
            // so each click starts from a fresh browser session.
            Cerrar_Driver();
            ChromeDriverService service = ChromeDriverService.CreateDefaultService();          
            // Hides the console window that chromedriver would otherwise open next to the form.
            service.HideCommandPromptWindow = true;
            ChromeOptions options = new ChromeOptions();
            // Everything from the browser start to the last party field is inside this try. An
            // error at any step leaves the page partly filled and shows only the generic message
            // in the catch.
            try
            {
                driver = new ChromeDriver(service, options);
                driver.Navigate().GoToUrl("http://www.rpba.gov.ar/formularios/751PHJ.php");
                // The same address from textEMail is typed once into each of the two e-mail
                // fields.
                driver.FindElement(By.Name("email")).SendKeys(textEMail.Text);
                driver.FindElement(By.Name("email2")).SendKeys(textEMail.Text);
                driver.FindElement(By.Name("organismo")).SendKeys("");
                driver.FindElement(By.Name("casillero")).SendKeys("");

                // The join with PROVINCIAS adds DESCRIPCION, which is the name of the notary's
                // jurisdiction. The loop over Provincias below uses it to pick provinciaauto. If
                // comboN has no selection, the parameter is DBNull, no row matches, and the
                // requester block is skipped.
                string WSQL = "SELECT NOTARIOS.*, PROVINCIAS.DESCRIPCION from NOTARIOS, PROVINCIAS WHERE C_NOTARIO = @C_NOTARIO AND NOTARIOS.JURISDICCION = PROVINCIAS.C_PROVINCIA";
                SqlConnection conexionSQL = new SqlConnection(Program.Variables.WBaseMG);
                SqlCommand comandoSQL = new SqlCommand(WSQL, conexionSQL);
                comandoSQL.Parameters.AddWithValue("@C_NOTARIO", comboN.SelectedValue ?? DBNull.Value);
                SqlDataReader registroSQL = null;
                SqlConnection conexionSQL2 = null;
                SqlCommand comandoSQL2 = null;
                SqlDataReader registroSQL2 = null;
                SelectElement element = null;
                conexionSQL.Open();
                registroSQL = comandoSQL.ExecuteReader();
                // Only the first notary row is read. When no row matches, organismo, the requester
                // names, carnet, registro and the three requester lists keep their defaults.
                if (registroSQL.HasRows)
                {
                    registroSQL.Read();
                    driver.FindElement(By.Name("organismo")).SendKeys(WOrganismo);
                    driver.FindElement(By.Name("nombre")).SendKeys(Varias.SacoAcentos(registroSQL["NOMBRES"].ToString()));
                    driver.FindElement(By.Name("apellido")).SendKeys(Varias.SacoAcentos(registroSQL["APELLIDO"].ToString()));
                    driver.FindElement(By.Name("carnetsoli")).SendKeys(registroSQL["CARNET"].ToString());
                    driver.FindElement(By.Name("registro")).SendKeys(registroSQL["C_REGISTRO"].ToString());
                    element = new SelectElement(driver.FindElement(By.Id("partidosoli")));
                    // C_PARTIDO_NOTARIAL is used directly as the option value of partidosoli. A
                    // value with no matching option makes SelectByValue throw, and that ends the
                    // fill through the catch.
                    element.SelectByValue(registroSQL["C_PARTIDO_NOTARIAL"].ToString());
                    char split = ',';
                    // Provincias is a comma-separated list. The first entry that contains the
                    // jurisdiction name supplies its first character as the provinciaauto option
                    // value. The match is a case-sensitive substring test, and if no entry
                    // matches, the list is left unchanged.
                    string[] words = Provincias.Split(split);

                    foreach (var word in words)
                    {
                        if (word.Contains(registroSQL["DESCRIPCION"].ToString()))
                        {
                            element = new SelectElement(driver.FindElement(By.Id("provinciaauto")));
                            element.SelectByValue(word.Substring(0,1));
                            break;
                        }
                    }

                    element = new SelectElement(driver.FindElement(By.Id("tituaut")));
                    // C_CONDICION equal to 4 selects option T, and any other number selects A. A
                    // NULL condition turns into an empty string, which Convert.ToInt32 cannot
                    // parse, so the fill stops in the catch.
                    if (Convert.ToInt32(registroSQL["C_CONDICION"].ToString()) == 4)
                        element.SelectByValue("T");
                    else element.SelectByValue("A");
                }
                // Closing the connection also ends the open notary reader. The variables are then
                // reused for the matter query.
                conexionSQL.Close();
                // The matter row is chosen by WC_Asunto, which is placed into the SQL text itself
                // rather than passed as a parameter.
                WSQL = "SELECT * from ASUNTOS WHERE C_ASUNTO = " + WC_Asunto;
                conexionSQL = new SqlConnection(Program.Variables.WBaseMG);
                comandoSQL = new SqlCommand(WSQL, conexionSQL);
                registroSQL = null;
                conexionSQL.Open();
                registroSQL = comandoSQL.ExecuteReader();
                if (registroSQL.HasRows)
                {
                    registroSQL.Read();
                    // ARBA1 holds the registry's reason value; NULL, zero or less leaves the motivos
                    // list untouched.
                    if (registroSQL["ARBA1"] != DBNull.Value && Convert.ToInt32(registroSQL["ARBA1"].ToString()) > 0)
                    {
                        element = new SelectElement(driver.FindElement(By.Id("motivos")));
                        element.SelectByValue(registroSQL["ARBA1"].ToString());
                    }
                }
                conexionSQL.Close();

                // Gestores
                if (dtGestores.Visible == true)
                {
                    foreach (DataGridViewRow fila in dtGestores.Rows)
                    {
                        if (Convert.ToBoolean(fila.Cells["SEL_GESTOR"].Value) == true)
                        {
                            driver.FindElement(By.Name("casillero")).SendKeys(fila.Cells["CASILLERO"].Value.ToString());
                        }
                    }
                }
                // The form-kind option is clicked after the requester, motive and agent fields and
                // before any party field is typed.
                if (WTI == 2)
                    driver.FindElement(By.XPath("//*[@id='inhi']" )).Click();
                else driver.FindElement(By.XPath("//*[@id='cesion']")).Click();

                //Partes
                foreach (DataGridViewRow fila in dtPartes.Rows)
                {
                    if (Convert.ToBoolean(fila.Cells["SELECCION"].Value) == true)
                    {
                        // A nonzero ID_PARTE reads the party from PARTES. Otherwise a nonzero
                        // ID_PARTICIPANTE reads it from PARTICIPANTES. A row with both ids at zero
                        // types nothing, and so does a row whose id finds no record.
                        if (Convert.ToInt32(fila.Cells["ID_PARTE"].Value.ToString()) != 0)
                        {
                            WSQL = "SELECT * FROM PARTES WHERE ID_PARTE = @ID_PARTE";
                            conexionSQL = new SqlConnection(Program.Variables.WBaseMG);
                            comandoSQL = new SqlCommand(WSQL, conexionSQL);
                            comandoSQL.Parameters.AddWithValue("@ID_PARTE", fila.Cells["ID_PARTE"].Value.ToString());
                            registroSQL = null;
                            conexionSQL.Open();
                            registroSQL = comandoSQL.ExecuteReader();
                            if (registroSQL.HasRows)
                            {
                                registroSQL.Read();
                                // PERSONA_FISICA is turned into text and parsed as a boolean. True
                                // fills the per1 person block with surname and names. False fills
                                // the perj company block and puts APELLIDO into nombreSociedad.
                                if (Convert.ToBoolean(registroSQL["PERSONA_FISICA"].ToString()) == true)
                                {
                                    driver.FindElement(By.Name("per1")).Click();
                                    driver.FindElement(By.Name("apelli1")).SendKeys(Varias.SacoAcentos(registroSQL["APELLIDO"].ToString()));
                                    driver.FindElement(By.Name("nomb1")).SendKeys(Varias.SacoAcentos(registroSQL["NOMBRES"].ToString()));
                                    // The document, birth date and mother's name fields are looked
                                    // up only when the party is linked to a client with a positive
                                    // C_CLIENTE. Otherwise only the surname and names are typed.
                                    if (Convert.ToInt32(registroSQL["C_CLIENTE"].ToString()) > 0)
                                    {
                                        // The LEFT JOINs keep the client row even without
                                        // documents, and the DOCUMENTO = 1 condition on
                                        // T_DOCUMENTOS restricts the type code to those flagged as
                                        // an identity document. If the client has several
                                        // documents only the first row read is used; the DESC
                                        // order puts identity documents first.
                                        WSQL = "SELECT T_DOCUMENTOS.C_DOCUMENTO, CLIENTES_DOCUMENTOS.DESCRIPCION AS DOCUMENTO, FEC_NAC, APELLIDO_MADRE, NOMBRES_MADRE, DGI FROM CLIENTES " +
                                               "LEFT JOIN CLIENTES_DOCUMENTOS ON CLIENTES_DOCUMENTOS.C_CLIENTE = CLIENTES.C_CLIENTE " +
                                               "LEFT JOIN T_DOCUMENTOS ON T_DOCUMENTOS.C_DOCUMENTO = CLIENTES_DOCUMENTOS.C_DOCUMENTO AND DOCUMENTO = 1 " +
                                               "WHERE CLIENTES.C_CLIENTE = @C_CLIENTE ORDER BY T_DOCUMENTOS.DOCUMENTO DESC";
                                        conexionSQL2 = new SqlConnection(Program.Variables.WBaseMG);
                                        comandoSQL2 = new SqlCommand(WSQL, conexionSQL2);
                                        comandoSQL2.Parameters.AddWithValue("@C_CLIENTE", registroSQL["C_CLIENTE"]);
                                        registroSQL2 = null;
                                        conexionSQL2.Open();
                                        registroSQL2 = comandoSQL2.ExecuteReader();
                                        if (registroSQL2.HasRows)
                                        {
                                            registroSQL2.Read();
                                            element = new SelectElement(driver.FindElement(By.Id("tipoDoc1")));
                                            // Maps the client's C_DOCUMENTO to a tipoDoc1 option
                                            // value for the six codes listed. Any other code,
                                            // including the NULL that the LEFT JOIN gives when
                                            // there is no flagged document, leaves the list
                                            // unchanged. The number is still typed in that case.
                                            switch (registroSQL2["C_DOCUMENTO"].ToString())
                                            {
                                                case "96":
                                                    element.SelectByValue("3");
                                                    break;
                                                case "90":
                                                    element.SelectByValue("2");
                                                    break;
                                                case "95":
                                                    element.SelectByValue("4");
                                                    break;
                                                case "94":
                                                    element.SelectByValue("6");
                                                    break;
                                                case "89":
                                                    element.SelectByValue("7");
                                                    break;
                                                case "91":
                                                    element.SelectByValue("5");
                                                    break;
                                            }
                                            // Dots and commas are removed from the document number
                                            // before typing, so "12.345.678" is sent as 12345678.
                                            driver.FindElement(By.Name("nroDocumento1")).SendKeys(registroSQL2["DOCUMENTO"].ToString().Replace(".","").Replace(",",""));
                                            if (registroSQL2["FEC_NAC"] != DBNull.Value)
                                            {
                                                // Birth dates in 1900 or earlier are not typed. Day
                                                // and month are sent without leading zeros, so 5
                                                // March 1980 goes in as 5, 3 and 1980 in the three
                                                // fields.
                                                if (Convert.ToDateTime(registroSQL2["FEC_NAC"].ToString()).Year > 1900)
                                                {
                                                    driver.FindElement(By.Name("dia_nacim1")).SendKeys(Convert.ToDateTime(registroSQL2["FEC_NAC"].ToString()).Day.ToString());
                                                    driver.FindElement(By.Name("mes_nacim1")).SendKeys(Convert.ToDateTime(registroSQL2["FEC_NAC"].ToString()).Month.ToString());
                                                    driver.FindElement(By.Name("anio_nacim1")).SendKeys(Convert.ToDateTime(registroSQL2["FEC_NAC"].ToString()).Year.ToString());
                                                }
                                            }
                                            // The mother's surname and names are typed even if
                                            // they are NULL, because DBNull converts to text
                                            // without throwing.
                                            driver.FindElement(By.Name("apellidoMaterno1")).SendKeys(Varias.SacoAcentos(registroSQL2["APELLIDO_MADRE"].ToString()));
                                            driver.FindElement(By.Name("nombreMaterno1")).SendKeys(Varias.SacoAcentos(registroSQL2["NOMBRES_MADRE"].ToString()));
                                        }
                                        // Closing conexionSQL2 also ends registroSQL2 before the
                                        // outer connection is closed for this row.
                                        conexionSQL2.Close();
                                    }
                                }
                                else
                                {
                                    driver.FindElement(By.Name("perj")).Click();
                                    driver.FindElement(By.Name("nombreSociedad")).SendKeys(Varias.SacoAcentos(registroSQL["APELLIDO"].ToString()));
                                    // C_SOCIEDAD_RPI from the client's company record is used as
                                    // is as the idTipoSocietario option value. If there is no
                                    // record, the list keeps its default.
                                    WSQL = "SELECT * FROM CLIENTES_SOCIEDAD WHERE C_CLIENTE = @C_CLIENTE";
                                    conexionSQL2 = new SqlConnection(Program.Variables.WBaseMG);
                                    comandoSQL2 = new SqlCommand(WSQL, conexionSQL2);
                                    comandoSQL2.Parameters.AddWithValue("@C_CLIENTE", registroSQL["C_CLIENTE"]);
                                    registroSQL2 = null;
                                    conexionSQL2.Open();
                                    registroSQL2 = comandoSQL2.ExecuteReader();
                                    if (registroSQL2.HasRows)
                                    {
                                        registroSQL2.Read();
                                        element = new SelectElement(driver.FindElement(By.Id("idTipoSocietario")));
                                        element.SelectByValue(registroSQL2["C_SOCIEDAD_RPI"].ToString());
                                    }
                                    // The next command reuses conexionSQL2, so this reader is
                                    // closed first. A connection cannot run a second command while
                                    // its reader is still open unless multiple active result sets
                                    // are enabled.
                                    registroSQL2.Close();
                                    // Only a client document with type code 80 fills the three
                                    // cuit fields. If the client has none, those fields stay
                                    // empty.
                                    WSQL = "SELECT * FROM CLIENTES_DOCUMENTOS WHERE CLIENTES_DOCUMENTOS.C_CLIENTE = @C_CLIENTE AND C_DOCUMENTO = 80";
                                    comandoSQL2 = new SqlCommand(WSQL, conexionSQL2);
                                    comandoSQL2.Parameters.AddWithValue("@C_CLIENTE", registroSQL["C_CLIENTE"]);
                                    registroSQL2 = null;
                                    registroSQL2 = comandoSQL2.ExecuteReader();
                                    if (registroSQL2.HasRows)
                                    {
                                        registroSQL2.Read();
                                        // After removing dashes the value must have at least 11
                                        // characters, split 2-8-1; for example "30-12345678-9"
                                        // becomes "30", "12345678" and "9". A shorter value makes
                                        // Substring throw, which the outer catch reports.
                                        string T = registroSQL2["DESCRIPCION"].ToString().Replace("-", "").Trim();
                                        driver.FindElement(By.Name("cuit1")).SendKeys(T.Substring(0, 2));
                                        driver.FindElement(By.Name("cuit2")).SendKeys(T.Substring(2, 8));
                                        driver.FindElement(By.Name("cuit3")).SendKeys(T.Substring(10, 1));
                                    }
                                    conexionSQL2.Close();
                                }
                            }
                            // Closes the party connection opened for this row, and with it the
                            // PARTES reader.
                            conexionSQL.Close();
                        }
                        else
                        {
                            // The participant path has only a person block: it always clicks per1
                            // and never fills the company fields. It then uses the same client
                            // document lookup and the same document code mapping as the party
                            // path.
                            if (Convert.ToInt32(fila.Cells["ID_PARTICIPANTE"].Value.ToString()) != 0)
                            {
                                WSQL = "SELECT * FROM PARTICIPANTES WHERE ID_PARTICIPANTE = @ID_PARTICIPANTE";
                                conexionSQL = new SqlConnection(Program.Variables.WBaseMG);
                                comandoSQL = new SqlCommand(WSQL, conexionSQL);
                                comandoSQL.Parameters.AddWithValue("@ID_PARTICIPANTE", fila.Cells["ID_PARTICIPANTE"].Value.ToString());
                                registroSQL = null;
                                conexionSQL.Open();
                                registroSQL = comandoSQL.ExecuteReader();
                                if (registroSQL.HasRows)
                                {
                                    registroSQL.Read();
                                    driver.FindElement(By.Name("per1")).Click();
                                    driver.FindElement(By.Name("apelli1")).SendKeys(Varias.SacoAcentos(registroSQL["APELLIDO"].ToString()));
                                    driver.FindElement(By.Name("nomb1")).SendKeys(Varias.SacoAcentos(registroSQL["NOMBRES"].ToString()));
                                    // A participant with a positive C_CLIENTE also gets its
                                    // identity document, birth date and mother's name filled. A
                                    // participant without one gets only surname and names.
                                    if (Convert.ToInt32(registroSQL["C_CLIENTE"].ToString()) > 0)
                                    {
                                        WSQL = "SELECT T_DOCUMENTOS.C_DOCUMENTO, CLIENTES_DOCUMENTOS.DESCRIPCION AS DOCUMENTO, FEC_NAC, APELLIDO_MADRE, NOMBRES_MADRE, DGI FROM CLIENTES " +
                                               "LEFT JOIN CLIENTES_DOCUMENTOS ON CLIENTES_DOCUMENTOS.C_CLIENTE = CLIENTES.C_CLIENTE " +
                                               "LEFT JOIN T_DOCUMENTOS ON T_DOCUMENTOS.C_DOCUMENTO = CLIENTES_DOCUMENTOS.C_DOCUMENTO AND DOCUMENTO = 1 " +
                                               "WHERE CLIENTES.C_CLIENTE = @C_CLIENTE ORDER BY T_DOCUMENTOS.DOCUMENTO DESC";
                                        conexionSQL2 = new SqlConnection(Program.Variables.WBaseMG);
                                        comandoSQL2 = new SqlCommand(WSQL, conexionSQL2);
                                        comandoSQL2.Parameters.AddWithValue("@C_CLIENTE", registroSQL["C_CLIENTE"]);
                                        registroSQL2 = null;
                                        conexionSQL2.Open();
                                        registroSQL2 = comandoSQL2.ExecuteReader();
                                        if (registroSQL2.HasRows)
                                        {
                                            registroSQL2.Read();
                                            element = new SelectElement(driver.FindElement(By.Id("tipoDoc1")));
                                            switch (registroSQL2["C_DOCUMENTO"].ToString())
                                            {
                                                case "96":
                                                    element.SelectByValue("3");
                                                    break;
                                                case "90":
                                                    element.SelectByValue("2");
                                                    break;
                                                case "95":
                                                    element.SelectByValue("4");
                                                    break;
                                                case "94":
                                                    element.SelectByValue("6");
                                                    break;
                                                case "89":
                                                    element.SelectByValue("7");
                                                    break;
                                                case "91":
                                                    element.SelectByValue("5");
                                                    break;
                                            }
                                            driver.FindElement(By.Name("nroDocumento1")).SendKeys(registroSQL2["DOCUMENTO"].ToString().Replace(".", "").Replace(",", ""));
                                            if (registroSQL2["FEC_NAC"] != DBNull.Value)
                                            {
                                                if (Convert.ToDateTime(registroSQL2["FEC_NAC"].ToString()).Year > 1900)
                                                {
                                                    driver.FindElement(By.Name("dia_nacim1")).SendKeys(Convert.ToDateTime(registroSQL2["FEC_NAC"].ToString()).Day.ToString());
                                                    driver.FindElement(By.Name("mes_nacim1")).SendKeys(Convert.ToDateTime(registroSQL2["FEC_NAC"].ToString()).Month.ToString());
                                                    driver.FindElement(By.Name("anio_nacim1")).SendKeys(Convert.ToDateTime(registroSQL2["FEC_NAC"].ToString()).Year.ToString());
                                                }
                                            }
                                            driver.FindElement(By.Name("apellidoMaterno1")).SendKeys(Varias.SacoAcentos(registroSQL2["APELLIDO_MADRE"].ToString()));
                                            driver.FindElement(By.Name("nombreMaterno1")).SendKeys(Varias.SacoAcentos(registroSQL2["NOMBRES_MADRE"].ToString()));
                                        }
                                        conexionSQL2.Close();
                                    }
                                }
                                conexionSQL.Close();
                            }
                        }
                    }
                }
            }
            catch
            {
                // The message gives no detail about which step failed. The browser started above
                // stays open with whatever had been typed before the failure.
                MessageBox.Show("Error de Carga Página");
            }
        }
    }
}
