/*
 * Two button handlers each drive a Chrome browser through Selenium to pre-fill a registry request
 * form on a web page, using rows from the SQL database and the ticks in the form's grids. Both
 * follow the same path: start a new driver with a hidden console, open the form page, type the
 * email, then read the chosen notary, the subject's reason codes, the ticked agents, the ticked
 * properties and the ticked parties, and type each into a named page field. They share the driver
 * field, the WError step label, the connection string in Program.Variables.WBaseMG and form-level
 * values such as WOrganismo, Provincias and WC_Asunto. Any failure falls into one catch, which
 * reports the last step label set. Neither handler submits the page or quits the driver, so the
 * filled page stays open for the user.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using OBRALOR.Clases;
using System.Data.SqlClient;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using OpenQA.Selenium.Support.UI;

namespace OBRALOR.CapaWEB
{
    partial class frmRPI
    {
        /// <summary>
        /// Fills the partial certificate form (750FR). With two or more ticked properties it only
        /// shows a message and opens no browser. With exactly one ticked property it fills that
        /// property's data. With none ticked it still fills the form and skips the property
        /// section.
        /// </summary>
        private void Formulario750FR_Click(object sender, EventArgs e)
        {
            // Counts the ticked rows of the property grid.
            int WC = 0;
            foreach (DataGridViewRow s in dgInmueble.Rows)
            {
                // Convert.ToBoolean returns false for a null cell value, so an untouched checkbox
                // counts as unticked.
                if (Convert.ToBoolean(s.Cells["SEL_INMUEBLE"].Value) == true)
                {
                    WC++;
                }
            }

            if (WC > 1)
            {
                MessageBox.Show("Debe seleccionar un solo Inmueble", "Mensaje de Inmuebles seleccionados");
            }
            else
            {
                // WError starts empty so that a failure while creating the driver or loading the
                // page shows the generic page-load message in the catch.
                WError = "";
                Cerrar_Driver();

                //creo instancia Driver
                ChromeDriverService service = ChromeDriverService.CreateDefaultService();
                // This keeps the chromedriver console window from appearing next to the form.
                service.HideCommandPromptWindow = true;

                ChromeOptions options = new ChromeOptions();
                try // Seteo instancia 
                {
                    // Creating the driver sits inside the try, so a browser that fails to start is
                    // reported through the catch instead of escaping the click handler.
                    driver = new ChromeDriver(service, options);

                    // ABRO CERTIFICADO PARCIAL
                    driver.Navigate().GoToUrl("http://www.rpba.gov.ar/formularios/750FR.php");

                    // Each WError assignment names the step about to run; when a FindElement,
                    // SendKeys or select call below throws, the catch quotes that label. The same
                    // address is typed into both email fields.
                    WError = "email";
                    driver.FindElement(By.Name("email")).SendKeys(textEMail.Text);
                    driver.FindElement(By.Name("email2")).SendKeys(textEMail.Text);

                    WError = "organismo";

                    // Typing an empty string enters nothing, but FindElement still throws if the
                    // field is missing, so a page without this field is reported under this label.
                    // The organismo value itself is typed later, and only when the notary row is
                    // found.
                    driver.FindElement(By.Name("organismo")).SendKeys("");

                    WError = "casillero";
                    driver.FindElement(By.Name("casillero")).SendKeys("");                   

                    // datos notario
                    string SConsultaS;
                    // The notary row is joined to PROVINCIAS through JURISDICCION to get the
                    // province DESCRIPCION, which is matched against Provincias below.
                    SConsultaS = "SELECT NOTARIOS.*, PROVINCIAS.DESCRIPCION from NOTARIOS, PROVINCIAS WHERE C_NOTARIO = @notario AND NOTARIOS.JURISDICCION = PROVINCIAS.C_PROVINCIA";
                    

                    SqlConnection conexion = new SqlConnection(Program.Variables.WBaseMG);
                    SqlCommand filtro = new SqlCommand(SConsultaS, conexion);
                    filtro.Parameters.AddWithValue("@notario", comboN.SelectedValue);
                    SqlDataReader registro = null;

                    conexion.Open();
                    registro = filtro.ExecuteReader();

                    // With no matching notary, the notary fields, the province, the partido and
                    // the titularidad choice stay untouched, and the flow goes on to the subject.
                    if (registro.HasRows)
                    {
                        // Only the first returned row is read.
                        registro.Read();

                        WError = "organismo";

                        driver.FindElement(By.Name("organismo")).SendKeys(WOrganismo);

                        WError = "nombre notario";

                        driver.FindElement(By.Name("nombre")).SendKeys(Clases.Varias.SacoAcentos(registro["NOMBRES"].ToString()));

                        WError = "apellido notario";

                        driver.FindElement(By.Name("apellido")).SendKeys(Clases.Varias.SacoAcentos(registro["APELLIDO"].ToString()));

                        WError = "carnet notario";

                        driver.FindElement(By.Name("carnetsoli")).SendKeys(registro["CARNET"].ToString());

                        // provincia
                        char delimitador = ',';

                        // Provincias is split on commas. The first piece that contains the
                        // notary's DESCRIPCION supplies its first character as the option value
                        // for provinciasoli, and the loop stops there. If no piece matches, the
                        // province list is left as the page loaded it.
                        string[] substrings = Provincias.Split(delimitador);



                        foreach (string s in substrings)
                        {
                            if (s.Contains(registro["DESCRIPCION"].ToString()))
                            {
                                var provinciaInscripcion = new SelectElement(driver.FindElement(By.Id("provinciasoli")));
                                provinciaInscripcion.SelectByValue(s.Substring(0, 1));
                                break;
                            }
                        }

                        // registro
                        WError = "registro notario";
                        var partidoElegido = new SelectElement(driver.FindElement(By.Id("partidosoli")));
                        // SelectByValue throws when no option has that value, so a
                        // C_PARTIDO_NOTARIAL unknown to the page ends the run with the 'registro
                        // notario' message.
                        partidoElegido.SelectByValue(registro["C_PARTIDO_NOTARIAL"].ToString());

                        driver.FindElement(By.Name("registro")).SendKeys(registro["C_REGISTRO"].ToString());

                        // Titularidad

                        var tituElegido = new SelectElement(driver.FindElement(By.Id("titusoli")));
                        // Condition code 4 picks option T, and any other code picks A. A NULL or
                        // non-numeric C_CONDICION makes Convert.ToInt32 throw, and because no new
                        // label is set here, that failure is reported as 'registro notario'.
                        if (Convert.ToInt32(registro["C_CONDICION"].ToString()) == 4)
                            tituElegido.SelectByValue("T");
                        else
                            tituElegido.SelectByValue("A");

                    }
                    conexion.Close();


                    WError = "motivos ARBA";
                    // The subject (WC_Asunto) holds up to five reason codes, ARBA1 to ARBA5. Each
                    // one greater than zero is selected in the "motivos" list. Zero or NULL means
                    // the slot is unused.
                    SConsultaS = "SELECT * from ASUNTOS WHERE C_ASUNTO = @asunto";

                    // A fresh connection is built for the subject query. The property loop below
                    // reuses this object after it is closed, reopening it for each property.
                    conexion = new SqlConnection(Program.Variables.WBaseMG);
                    filtro = new SqlCommand(SConsultaS, conexion);
                    filtro.Parameters.AddWithValue("@asunto", WC_Asunto);
                    registro = null;

                    conexion.Open();
                    registro = filtro.ExecuteReader();

                    if (registro.HasRows)
                    {
                        registro.Read();

                        if (registro["ARBA1"] != DBNull.Value && Convert.ToInt32(registro["ARBA1"].ToString()) > 0)
                        {
                            // The motivos list is looked up again for each code. On a multi-select
                            // list each SelectByValue adds one more chosen reason. On a
                            // single-choice list the last valid code wins. A code with no matching
                            // option throws and is reported as 'motivos ARBA'.
                            var arbaElegido = new SelectElement(driver.FindElement(By.Id("motivos")));
                            arbaElegido.SelectByValue(registro["ARBA1"].ToString());
                        }
                        if (registro["ARBA2"] != DBNull.Value && Convert.ToInt32(registro["ARBA2"].ToString()) > 0)
                        {
                            var arbaElegido = new SelectElement(driver.FindElement(By.Id("motivos")));
                            arbaElegido.SelectByValue(registro["ARBA2"].ToString());
                        }
                        if (registro["ARBA3"] != DBNull.Value && Convert.ToInt32(registro["ARBA3"].ToString()) > 0)
                        {
                            var arbaElegido = new SelectElement(driver.FindElement(By.Id("motivos")));
                            arbaElegido.SelectByValue(registro["ARBA3"].ToString());
                        }
                        if (registro["ARBA4"] != DBNull.Value && Convert.ToInt32(registro["ARBA4"].ToString()) > 0)
                        {
                            var arbaElegido = new SelectElement(driver.FindElement(By.Id("motivos")));
                            arbaElegido.SelectByValue(registro["ARBA4"].ToString());
                        }
                        if (registro["ARBA5"] != DBNull.Value && Convert.ToInt32(registro["ARBA5"].ToString()) > 0)
                        {
                            var arbaElegido = new SelectElement(driver.FindElement(By.Id("motivos")));
                            arbaElegido.SelectByValue(registro["ARBA5"].ToString());
                        }
                    }
                    conexion.Close();

                    // gestores

                    WError = "casillero gestor";
                    // Agents are typed only while the agents grid is visible. Each ticked row's
                    // CASILLERO is sent to the same casillero field, and SendKeys types after the
                    // text already there, so two ticked rows with 12 and 34 leave 1234 in the
                    // field.
                    if (dtGestores.Visible == true)
                    {
                        foreach (DataGridViewRow s in dtGestores.Rows)
                        {
                            if (Convert.ToBoolean(s.Cells["SEL_GESTOR"].Value) == true)
                            {
                                driver.FindElement(By.Name("casillero")).SendKeys(s.Cells["CASILLERO"].Value.ToString());
                            }
                        }
                    }

                    // datos del inmueble seleccionado

                    foreach (DataGridViewRow s in dgInmueble.Rows)
                    {
                        if (Convert.ToBoolean(s.Cells["SEL_INMUEBLE"].Value) == true)
                        {
                            // The LEFT JOIN keeps the property when it has no unit rows, and UFUC
                            // is then NULL. With several unit rows, only the first returned row is
                            // read.
                            SConsultaS = "SELECT INMPBA.*, INMPBA_UF_UC.NUMERO AS UFUC FROM INMPBA LEFT JOIN INMPBA_UF_UC ON INMPBA_UF_UC.C_INMUEBLE = INMPBA.C_INMUEBLE WHERE INMPBA.C_INMUEBLE = @inmueble";
                            filtro = new SqlCommand(SConsultaS, conexion);
                            filtro.Parameters.AddWithValue("@inmueble", Convert.ToInt32(s.Cells["C_INMUEBLE"].Value));
                            conexion.Open();
                            // ExecuteNonQuery runs the SELECT once and discards its result.
                            // ExecuteReader on the next line runs it again to obtain the row.
                            filtro.ExecuteNonQuery();
                            registro = filtro.ExecuteReader();

                            if (registro.HasRows)
                            {
                                registro.Read();
                                // No new label is set before partidoins and matricula, so a
                                // failure in either is reported as 'casillero gestor'.
                                var wPartido = new SelectElement(driver.FindElement(By.Id("partidoins")));
                                wPartido.SelectByValue(registro["CODIGO"].ToString());

                                driver.FindElement(By.Name("matricula")).SendKeys(Clases.Varias.CamposNumericos(registro["INSCRIPCION"].ToString()));
                                string wUFUC = "";
                                // A NULL or zero UFUC leaves the UF field empty. Any other number
                                // is typed as stored; for example, 3 is typed as 3.
                                if (registro["UFUC"] != DBNull.Value)
                                    if (Convert.ToInt32(registro["UFUC"].ToString()) != 0)
                                        wUFUC = registro["UFUC"].ToString();

                                WError = "UF";
                                driver.FindElement(By.Name("ufins")).SendKeys(wUFUC);

                                WError = "circunscripcion";
                                // The numeric result of Romano_a_Arabigo is turned into a string
                                // before it is typed.
                                driver.FindElement(By.Name("circunscripcion")).SendKeys(Convert.ToString(Clases.Varias.Romano_a_Arabigo(registro["CCIRC"].ToString())));

                                WError = "seccion";
                                driver.FindElement(By.Name("seccion")).SendKeys(Clases.Varias.CamposLetras(registro["CSECC"].ToString().Trim()));
                                WError = "chacraN";
                                // Chacra, quinta, fracción, manzana and parcela each have a
                                // numeric field ending in N and a letter field ending in L. The
                                // same stored column feeds both: through CamposNumericos for N and
                                // through CamposLetras for L.
                                driver.FindElement(By.Name("chacraN")).SendKeys(Clases.Varias.CamposNumericos(registro["CHACRA"].ToString().Trim()));
                                WError = "chacraL";
                                driver.FindElement(By.Name("chacraL")).SendKeys(Clases.Varias.CamposLetras(registro["CHACRA"].ToString().Trim()));
                                WError = "quintaN";
                                driver.FindElement(By.Name("quintaN")).SendKeys(Clases.Varias.CamposNumericos(registro["QUINTA"].ToString().Trim()));
                                WError = "quintaL";
                                driver.FindElement(By.Name("quintaL")).SendKeys(Clases.Varias.CamposLetras(registro["QUINTA"].ToString().Trim()));


                                WError = "fraccionN";
                                driver.FindElement(By.Name("fraccionN")).SendKeys(Clases.Varias.CamposNumericos(registro["FRACC"].ToString().Trim()));
                                WError = "fraccionL";
                                driver.FindElement(By.Name("fraccionL")).SendKeys(Clases.Varias.CamposLetras(registro["FRACC"].ToString().Trim()));

                                WError = "manzanaN";
                                driver.FindElement(By.Name("manzanaN")).SendKeys(Clases.Varias.CamposNumericos(registro["CMANZ"].ToString().Trim()));
                                WError = "manzanaL";
                                driver.FindElement(By.Name("manzanaL")).SendKeys(Clases.Varias.CamposLetras(registro["CMANZ"].ToString().Trim()));

                                WError = "parcelaN";
                                driver.FindElement(By.Name("parcelaN")).SendKeys(Clases.Varias.CamposNumericos(registro["CPARC"].ToString().Trim()));
                                WError = "parcelaL";
                                driver.FindElement(By.Name("parcelaL")).SendKeys(Clases.Varias.CamposLetras(registro["CPARC"].ToString().Trim()));

                                WError = "subparcela";
                                // SUBPARCELA is typed trimmed, with no splitting into digits and
                                // letters. A NULL value becomes an empty string through
                                // DBNull.ToString.
                                driver.FindElement(By.Name("subparcela")).SendKeys(registro["SUBPARCELA"].ToString().Trim());

                                WError = "designacion";

                                string wD = "";
                                // tipo designacion

                                
                                List<IWebElement> radios = new List<IWebElement>();
                                // The list collects every element whose id is tipla, in page
                                // order, and the branches below use the first two. If fewer than
                                // two are found, the index throws and the error is reported as
                                // 'designacion'.
                                radios.AddRange(driver.FindElements(By.XPath("//*[@id='tipla']")));

                                // C_SEGUN "1" clicks the first radio and builds the text from lot
                                // and block. For example, LOTE 5 and CMANZ 12 give " Lote 5 Mza.
                                // 12". Any other value clicks the second radio and builds plan,
                                // parcel and block instead; for example, an empty plan, CPARC 7
                                // and CMANZ 12 give " Parc. 7 Mza. 12". Empty parts are skipped,
                                // and the text keeps its leading space.
                                if (registro["C_SEGUN"].ToString().Trim() == "1")
                                {
                                    radios[0].Click();

                                    if (registro["LOTE"].ToString().Trim() != "") wD = wD + " Lote " + registro["LOTE"].ToString().Trim();
                                    if (registro["CMANZ"].ToString().Trim() != "") wD = wD + " Mza. " + registro["CMANZ"].ToString().Trim();
                                }
                                else
                                {
                                    radios[1].Click();

                                    if (registro["DE_ACUERDO_A"].ToString().Trim() != "") wD = wD + " Plano " + registro["DE_ACUERDO_A"].ToString().Trim();
                                    if (registro["CPARC"].ToString().Trim() != "") wD = wD + " Parc. " + registro["CPARC"].ToString().Trim();
                                    if (registro["CMANZ"].ToString().Trim() != "") wD = wD + " Mza. " + registro["CMANZ"].ToString().Trim();
                                }

                                driver.FindElement(By.Name("designacion")).SendKeys(wD);
                            }
                            // The connection closes after each ticked property, so the next
                            // property's Open call works on a closed connection.
                            conexion.Close();
                        }
                    }

                    // titulares

                    string wT = "";

                    // Ticked parties are joined with a comma and a space, so A and B give "A, B".
                    // With none ticked, an empty string is typed.
                    foreach (DataGridViewRow s in dtPartes.Rows)
                    {
                        if (Convert.ToBoolean(s.Cells["SELECCION"].Value) == true)
                        {
                            if (wT == "") wT = s.Cells["PARTE"].Value.ToString();
                            else wT = wT + ", " + s.Cells["PARTE"].Value.ToString();

                        }
                    }

                    WError = "titulares y observaciones";
                    driver.FindElement(By.Name("titularesyobservaciones")).SendKeys(wT);
                }
                catch
                {
                    // Every exception type lands here. The driver is left running, so the page
                    // stays open, filled up to the step that failed, for the user to check.
                    if (WError == "")
                        MessageBox.Show("Error de Carga Página");
                    else
                        MessageBox.Show("Error en carga de dato" + WError + Environment.NewLine + "Controle datos de Carga");
                }
            }
        }

        /// <summary>
        /// Opens the nominative certificate form (750NM) and fills it in the same way as
        /// Formulario750FR_Click. This one also adds the folio and year from the subject, and the
        /// boundaries and area from the property. Unlike Formulario750FR_Click, it does not check how many
        /// properties are selected: each ticked property is typed into the same fields in turn.
        /// </summary>
        private void Formulario750NM_Click(object sender, EventArgs e)
        {
            // As in the partial form handler, an empty label marks failures that happen before the
            // page fields are reached.
            WError = "";
            
            Cerrar_Driver();

            //creo instancia Driver
            ChromeDriverService service = ChromeDriverService.CreateDefaultService();
            service.HideCommandPromptWindow = true;

            ChromeOptions options = new ChromeOptions();
            
            
            try // Seteo instancia 
            {
                // Driver creation is inside the try, so a browser that fails to start is reported
                // by the catch below.
                driver = new ChromeDriver(service, options);

                // ABRO CERTIFICADO NOMINATIVO
                driver.Navigate().GoToUrl("http://www.rpba.gov.ar/formularios/750NM.php");

                WError = "email";
                driver.FindElement(By.Name("email")).SendKeys(textEMail.Text);
                driver.FindElement(By.Name("email2")).SendKeys(textEMail.Text);

                WError = "organismo";

                // The empty SendKeys only confirms that the field exists. The organismo value is
                // typed later, and only when the notary is found.
                driver.FindElement(By.Name("organismo")).SendKeys("");

                WError = "casillero";
                driver.FindElement(By.Name("casillero")).SendKeys("");
                
                // datos notario
                string SConsultaS;
                SConsultaS = "SELECT NOTARIOS.*, PROVINCIAS.DESCRIPCION from NOTARIOS, PROVINCIAS WHERE C_NOTARIO = @notario AND NOTARIOS.JURISDICCION = PROVINCIAS.C_PROVINCIA";

                SqlConnection conexion = new SqlConnection(Program.Variables.WBaseMG);
                SqlCommand filtro = new SqlCommand(SConsultaS, conexion);
                filtro.Parameters.AddWithValue("@notario", comboN.SelectedValue);
                SqlDataReader registro = null;

                conexion.Open();
                registro = filtro.ExecuteReader();

                // With no matching notary, the notary fields, province, partido and titularidad
                // stay untouched. Only the first row is read.
                if (registro.HasRows)
                {
                    registro.Read();

                    WError = "organismo";

                    driver.FindElement(By.Name("organismo")).SendKeys(WOrganismo);

                    WError = "nombre";

                    driver.FindElement(By.Name("nombre")).SendKeys(Clases.Varias.SacoAcentos(registro["NOMBRES"].ToString()));

                    WError = "apellido";

                    driver.FindElement(By.Name("apellido")).SendKeys(Clases.Varias.SacoAcentos(registro["APELLIDO"].ToString()));

                    WError = "carnet";

                    driver.FindElement(By.Name("carnetsoli")).SendKeys(registro["CARNET"].ToString());

                    // This label stays in force through the province, partidosoli, registro and
                    // titusoli steps, so a failure in any of them, including a non-numeric
                    // C_CONDICION, is reported as 'partido'.
                    WError = "partido";
                    // provincia
                    char delimitador = ',';

                    string[] substrings = Provincias.Split(delimitador);


                    // The first comma-separated piece of Provincias that contains the province
                    // DESCRIPCION gives, through its first character, the provinciasoli option
                    // value. When no piece matches, the list is not touched.
                    foreach (string s in substrings)
                    {
                        if (s.Contains(registro["DESCRIPCION"].ToString()))
                        {
                            var provinciaInscripcion = new SelectElement(driver.FindElement(By.Id("provinciasoli")));
                            provinciaInscripcion.SelectByValue(s.Substring(0, 1));
                            break;
                        }
                    }

                    // registro
                    var partidoElegido = new SelectElement(driver.FindElement(By.Id("partidosoli")));
                    partidoElegido.SelectByValue(registro["C_PARTIDO_NOTARIAL"].ToString());

                    driver.FindElement(By.Name("registro")).SendKeys(registro["C_REGISTRO"].ToString());

                    // Titularidad

                    var tituElegido = new SelectElement(driver.FindElement(By.Id("titusoli")));
                    // Condition code 4 selects T; every other code selects A.
                    if (Convert.ToInt32(registro["C_CONDICION"].ToString()) == 4)
                        tituElegido.SelectByValue("T");
                    else
                        tituElegido.SelectByValue("A");


                }
                conexion.Close();


                // datos asunto 
                WError = "motivos";
                SConsultaS = "SELECT * from ASUNTOS WHERE C_ASUNTO = @asunto";

                conexion = new SqlConnection(Program.Variables.WBaseMG);
                filtro = new SqlCommand(SConsultaS, conexion);
                filtro.Parameters.AddWithValue("@asunto", WC_Asunto);
                registro = null;

                conexion.Open();
                registro = filtro.ExecuteReader();

                // The folio and year are filled only when the subject row exists. Otherwise both
                // fields stay empty.
                if (registro.HasRows)
                {
                    registro.Read();

                    if (registro["ARBA1"] != DBNull.Value && Convert.ToInt32(registro["ARBA1"].ToString()) > 0)
                    {
                        // Each valid code is selected in the same motivos list. On a multi-select
                        // list, the codes accumulate.
                        var arbaElegido = new SelectElement(driver.FindElement(By.Id("motivos")));
                        arbaElegido.SelectByValue(registro["ARBA1"].ToString());
                    }
                    if (registro["ARBA2"] != DBNull.Value && Convert.ToInt32(registro["ARBA2"].ToString()) > 0)
                    {
                        var arbaElegido = new SelectElement(driver.FindElement(By.Id("motivos")));
                        arbaElegido.SelectByValue(registro["ARBA2"].ToString());
                    }
                    if (registro["ARBA3"] != DBNull.Value && Convert.ToInt32(registro["ARBA3"].ToString()) > 0)
                    {
                        var arbaElegido = new SelectElement(driver.FindElement(By.Id("motivos")));
                        arbaElegido.SelectByValue(registro["ARBA3"].ToString());
                    }
                    if (registro["ARBA4"] != DBNull.Value && Convert.ToInt32(registro["ARBA4"].ToString()) > 0)
                    {
                        var arbaElegido = new SelectElement(driver.FindElement(By.Id("motivos")));
                        arbaElegido.SelectByValue(registro["ARBA4"].ToString());
                    }
                    if (registro["ARBA5"] != DBNull.Value && Convert.ToInt32(registro["ARBA5"].ToString()) > 0)
                    {
                        var arbaElegido = new SelectElement(driver.FindElement(By.Id("motivos")));
                        arbaElegido.SelectByValue(registro["ARBA5"].ToString());
                    }

                    // folio

                    WError = "folio";
                    // FOLIO is typed as stored. A NULL value gives an empty string.
                    driver.FindElement(By.Name("folioins")).SendKeys(registro["FOLIO"].ToString());

                    // The year is sent only when it is after 1900. This guards against placeholder
                    // dates; a year of 1900 or earlier, or a NULL FECHA, leaves the field empty.
                    if (registro["FECHA"] != DBNull.Value && Convert.ToDateTime(registro["FECHA"].ToString()).Year > 1900)
                        driver.FindElement(By.Name("anioins")).SendKeys(Convert.ToDateTime(registro["FECHA"].ToString()).Year.ToString());
                    
                }
                conexion.Close();


                // gestores

                WError = "casillero gestor";
                // Each ticked agent's CASILLERO is typed into the same field, one after another,
                // only while the agents grid is visible.
                if (dtGestores.Visible == true)
                {
                    foreach (DataGridViewRow s in dtGestores.Rows)
                    {
                        if (Convert.ToBoolean(s.Cells["SEL_GESTOR"].Value) == true)
                        {
                            driver.FindElement(By.Name("casillero")).SendKeys(s.Cells["CASILLERO"].Value.ToString());
                        }

                    }
                }
                // datos de inscripcion

                foreach (DataGridViewRow s in dgInmueble.Rows)
                {
                    // With no ticked property, this loop types nothing and the inscription fields
                    // stay empty.
                    if (Convert.ToBoolean(s.Cells["SEL_INMUEBLE"].Value) == true)
                    {
                        // Unlike the partial form, this query has no unit join, and no UF field is
                        // filled on this page.
                        SConsultaS = "SELECT *  FROM INMPBA WHERE C_INMUEBLE = @inmueble";
                        filtro = new SqlCommand(SConsultaS, conexion);
                        filtro.Parameters.AddWithValue("@inmueble", Convert.ToInt32(s.Cells["C_INMUEBLE"].Value));
                        conexion.Open();
                        // The SELECT runs once through ExecuteNonQuery with its result discarded,
                        // then again through ExecuteReader.
                        filtro.ExecuteNonQuery();
                        registro = filtro.ExecuteReader();

                        if (registro.HasRows)
                        {
                            registro.Read();
                            
                            WError = "partido inscripción";

                            // A CODIGO with no matching option makes SelectByValue throw, which is
                            // reported as 'partido inscripción'.
                            var wPartido = new SelectElement(driver.FindElement(By.Id("partidoins")));
                            wPartido.SelectByValue(registro["CODIGO"].ToString());

                            WError = "circunscripcion";
                            driver.FindElement(By.Name("circunscripcion")).SendKeys(Convert.ToString(Clases.Varias.Romano_a_Arabigo(registro["CCIRC"].ToString())));

                            WError = "seccion";
                            driver.FindElement(By.Name("seccion")).SendKeys(Clases.Varias.CamposLetras(registro["CSECC"].ToString().Trim()));

                            // Each stored column feeds both an N field through CamposNumericos and
                            // an L field through CamposLetras, as in the partial form.
                            WError = "chacraN";
                            driver.FindElement(By.Name("chacraN")).SendKeys(Clases.Varias.CamposNumericos(registro["CHACRA"].ToString().Trim()));

                            WError = "chacraL";
                            driver.FindElement(By.Name("chacraL")).SendKeys(Clases.Varias.CamposLetras(registro["CHACRA"].ToString().Trim()));

                            WError = "quintaN";
                            driver.FindElement(By.Name("quintaN")).SendKeys(Clases.Varias.CamposNumericos(registro["QUINTA"].ToString().Trim()));

                            WError = "quintaL";
                            driver.FindElement(By.Name("quintaL")).SendKeys(Clases.Varias.CamposLetras(registro["QUINTA"].ToString().Trim()));

                            WError = "fraccionN";
                            driver.FindElement(By.Name("fraccionN")).SendKeys(Clases.Varias.CamposNumericos(registro["FRACC"].ToString().Trim()));

                            WError = "fraccionL";
                            driver.FindElement(By.Name("fraccionL")).SendKeys(Clases.Varias.CamposLetras(registro["FRACC"].ToString().Trim()));

                            WError = "manzanaN";
                            driver.FindElement(By.Name("manzanaN")).SendKeys(Clases.Varias.CamposNumericos(registro["CMANZ"].ToString().Trim()));

                            WError = "manzanaL";
                            driver.FindElement(By.Name("manzanaL")).SendKeys(Clases.Varias.CamposLetras(registro["CMANZ"].ToString().Trim()));

                            WError = "parcelaN";
                            driver.FindElement(By.Name("parcelaN")).SendKeys(Clases.Varias.CamposNumericos(registro["CPARC"].ToString().Trim()));

                            WError = "parcelaL";
                            driver.FindElement(By.Name("parcelaL")).SendKeys(Clases.Varias.CamposLetras(registro["CPARC"].ToString().Trim()));

                            WError = "subparcela";
                            driver.FindElement(By.Name("subparcela")).SendKeys(registro["SUBPARCELA"].ToString().Trim());


                            string wD = "";
                            // The designation is built from series, block and lot, with empty
                            // parts skipped. For example, an empty SERIE, CMANZ 12 and LOTE 5 give
                            // " Manzana 12 Lote 5", with a leading space.
                            if (registro["SERIE"].ToString().Trim() != "") wD = " Serie " + registro["SERIE"].ToString().Trim();
                            if (registro["CMANZ"].ToString().Trim() != "") wD = wD + " Manzana " + registro["CMANZ"].ToString().Trim();
                            if (registro["LOTE"].ToString().Trim() != "") wD = wD + " Lote " + registro["LOTE"].ToString().Trim();

                            

                            WError = "designacion";
                            driver.FindElement(By.Name("designacion")).SendKeys(wD);
                            WError = "medidaslinderos";
                            // MEDLIN and SUPERFICIE are typed trimmed and unchanged. A NULL value
                            // in either gives an empty field.
                            driver.FindElement(By.Name("medidaslinderos")).SendKeys(registro["MEDLIN"].ToString().Trim());

                            WError = "superficie";
                            driver.FindElement(By.Name("superficie")).SendKeys(registro["SUPERFICIE"].ToString().Trim());
                        }
                        // The shared connection object is closed after each ticked property and
                        // reopened for the next one.
                        conexion.Close();
                    }
                }

                // titulares

                WError = "titular Dominio";
                string wT = "";
                // Ticked parties are joined with a comma and a space, as in the partial form. Here
                // the result goes to the titularDominio field, not titularesyobservaciones.
                foreach (DataGridViewRow s in dtPartes.Rows)
                {
                    if (Convert.ToBoolean(s.Cells["SELECCION"].Value) == true)
                    {
                        if (wT == "")
                            wT = s.Cells["PARTE"].Value.ToString();
                        else
                            wT = wT + ", " + s.Cells["PARTE"].Value.ToString();

                    }
                }
                driver.FindElement(By.Name("titularDominio")).SendKeys(wT);

            }
            catch
            {
                // All exception types are handled alike. The message names the last label set, and
                // the browser is left open on the partly filled page.
                if (WError == "")
                    MessageBox.Show("Error de Carga Página");
                else
                    MessageBox.Show("Error en carga de dato" + WError + Environment.NewLine + "Controle datos de Carga");
            }
        }
    }
}
