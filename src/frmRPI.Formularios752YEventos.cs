/*
 * Fills two web forms, 752NM and 752FR, in a Chrome window driven by Selenium. The values come
 * from SQL Server rows and from the rows the user has checked in the form's grids. Each fill
 * button stores a new ChromeDriver in the shared driver field and navigates to its page. It then
 * queries NOTARIOS joined with PROVINCIAS, then ASUNTOS, then INMPBA, and types each value into
 * the page field with the matching name or id. The grids' click handlers commit checkbox edits at
 * once and keep a single property row checked, so the fill loops read the user's current choices.
 * The browser is left open after a fill.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using OBRALOR.Clases;
using System.Data;
using System.Data.SqlClient;
using OpenQA.Selenium.Support.UI;

namespace OBRALOR.CapaWEB {
    public partial class frmRPI : Form {

        #region PROCEDIMIENTOS
        /// <summary>
        /// Fills the 752NM form. WError holds the label of the field being filled at each step, so
        /// the catch at the end can name it. A blank label means the failure came from starting the
        /// browser, from navigating, or from a step after the label is cleared, and then the
        /// generic page load message is shown. Any exception stops the fill at that point, and the
        /// fields already typed stay in the page.
        /// </summary>
        private void Formulario752NM_Click(object sender, EventArgs e) {
            WError = "";
            // Cerrar_Driver is called before the shared driver field is overwritten with the new
            // ChromeDriver below.
            Cerrar_Driver();
            ChromeDriverService service = ChromeDriverService.CreateDefaultService();
            // Hides the console window that chromedriver would otherwise show next to the browser.
            service.HideCommandPromptWindow = true;

            ChromeOptions options = new ChromeOptions();
            try {
                driver = new ChromeDriver(service, options);
                // Navigation runs while WError is still blank, so a failure to start the driver or
                // to load the page shows the generic page load message.
                driver.Navigate().GoToUrl("http://www.rpba.gov.ar/formularios/752NM.php");

                WError = "email";
                // The same textEMail value goes into both email and email2.
                driver.FindElement(By.Name("email")).SendKeys(textEMail.Text);
                driver.FindElement(By.Name("email2")).SendKeys(textEMail.Text);
                WError = "organismo";
                driver.FindElement(By.Name("organismo")).SendKeys("");
                WError = "casillero";
                driver.FindElement(By.Name("casillero")).SendKeys("");

                // Joins the notary with its province row so DESCRIPCION can be matched against the
                // Provincias list below. A notary whose JURISDICCION has no PROVINCIAS row returns
                // nothing, and the whole notary block is skipped.
                string SQL = "SELECT NOTARIOS.*, PROVINCIAS.DESCRIPCION from NOTARIOS, PROVINCIAS WHERE C_NOTARIO = @C_NOTARIO" +
                    " AND NOTARIOS.JURISDICCION = PROVINCIAS.C_PROVINCIA";
                SqlConnection cn = new SqlConnection(Program.Variables.WBaseMG);
                SqlCommand command = new SqlCommand(SQL, cn);
                // With no notary selected, SelectedValue is null and DBNull is sent. C_NOTARIO =
                // NULL matches no row, so this part fills only the email fields.
                command.Parameters.AddWithValue("@C_NOTARIO", comboN.SelectedValue ?? DBNull.Value);
                SqlDataReader dr = null;
                cn.Open();
                dr = command.ExecuteReader();
                // Only the first row returned is used.
                if (dr.HasRows) {
                    dr.Read();
                    WError = "organismo";
                    // WOrganismo and the notary's data are typed only when the notary row exists.
                    driver.FindElement(By.Name("organismo")).SendKeys(WOrganismo);
                    WError = "nombre";
                    driver.FindElement(By.Name("nombre")).SendKeys(Clases.Varias.SacoAcentos(dr["NOMBRES"].ToString()));
                    WError = "apellido";
                    driver.FindElement(By.Name("apellido")).SendKeys(Clases.Varias.SacoAcentos(dr["APELLIDO"].ToString()));
                    WError = "carnet";
                    driver.FindElement(By.Name("carnetauto")).SendKeys(dr["CARNET"].ToString());
                    WError = "registro";
                    driver.FindElement(By.Name("registroauto")).SendKeys(dr["C_REGISTRO"].ToString());
                    // The label is cleared here, so a failure while selecting provinciaauto or
                    // tituaut shows the generic page load message.
                    WError = "";
                    char delimitador = ',';
                    // Provincias is split on commas, and the first entry whose text contains the
                    // notary's DESCRIPCION wins; its first character becomes the option value of
                    // provinciaauto. For example, with entries "1Alfa" and "2Beta" and DESCRIPCION
                    // "Beta", the second entry matches and "2" is selected. The test is Contains,
                    // so an earlier entry that contains the description also matches. If no entry
                    // matches, the province is left unselected.
                    foreach (string l in Provincias.Split(delimitador)) {
                        if (l.Contains(dr["DESCRIPCION"].ToString())) {
                            //Selecciona la provincia
                            SelectElement selector = new SelectElement(driver.FindElement(By.Id("provinciaauto")));
                            selector.SelectByValue(l.Substring(0, 1));
                            break;
                        }
                    }
                    SelectElement selector1 = new SelectElement(driver.FindElement(By.Id("tituaut")));
                    // C_CONDICION is parsed as an integer: 4 selects option "T" in tituaut and any
                    // other number selects "A". A NULL or non-numeric value makes Convert.ToInt32
                    // throw, which ends the fill under the blank label.
                    if (Convert.ToInt32(dr["C_CONDICION"].ToString()) == 4)
                        selector1.SelectByValue("T");
                    else
                        selector1.SelectByValue("A");

                }

                // Closing the connection also ends the open reader before dr is pointed at the
                // next query.
                cn.Close();

                // WC_Asunto picks the matter row that supplies the motivos option, the folio and
                // the year.
                SQL = "SELECT * from ASUNTOS WHERE C_ASUNTO = @C_ASUNTO";
                cn = new SqlConnection(Program.Variables.WBaseMG);
                command = new SqlCommand(SQL, cn);
                command.Parameters.AddWithValue("@C_ASUNTO", WC_Asunto);
                dr = null;
                cn.Open();
                dr = command.ExecuteReader();
                // When the matter has no row, motivos, folioins and anioins stay empty and the
                // fill goes on with the property data.
                if (dr.HasRows) {
                    dr.Read();
                    WError = "motivos";
                    //Combo de fundamentación
                    try {
                        // A missing motivos list, or an ARBA_INFORME value that is not one of its
                        // options, is swallowed here so the rest of the form still fills.
                        SelectElement selector1 = new SelectElement(driver.FindElement(By.Id("motivos")));
                        selector1.SelectByValue(dr["ARBA_INFORME"].ToString());
                    }
                    catch {
                    }


                    WError = "folio inscripción";

                    ////Inscripción Registral
                    driver.FindElement(By.Name("folioins")).SendKeys(dr["FOLIO"].ToString());
                    // Only dates after 1900 fill the year field. This keeps placeholder dates and a
                    // NULL FECHA out of it.
                    if (dr["FECHA"] != DBNull.Value && Convert.ToDateTime(dr["FECHA"].ToString()).Year > 1900)
                        driver.FindElement(By.Name("anioins")).SendKeys(Convert.ToDateTime(dr["FECHA"].ToString()).Year.ToString());
                }

                cn.Close();

                // The label stays "casillero gestor" through the gestor loop and the setup of each
                // property query, so a failure in either is reported under it.
                WError = "casillero gestor";
                // The gestor grid is read only while it is visible. SendKeys adds to the field's
                // text, so several checked rows put their CASILLERO values one after another in
                // the same field.
                if (dtGestores.Visible) {
                    foreach (DataGridViewRow d1 in dtGestores.Rows) {
                        if (Convert.ToBoolean(d1.Cells["SEL_GESTOR"].Value)) {
                            driver.FindElement(By.Name("casillero")).SendKeys(d1.Cells["CASILLERO"].Value.ToString());
                        }
                    }
                }

                // Each checked property row is looked up and typed into the same set of fields.
                // dgInmueble_CellContentClick unchecks the other rows whenever a SEL_INMUEBLE cell
                // is clicked.
                foreach (DataGridViewRow d1 in dgInmueble.Rows) {

                    if (Convert.ToBoolean(d1.Cells["SEL_INMUEBLE"].Value)) {

                        ////Buscar datos inmueble
                        SQL = "SELECT *  FROM INMPBA WHERE C_INMUEBLE = @C_INMUEBLE";
                        // The command reuses cn from the matter query. The connection was closed
                        // after that query and is opened again for each checked row and closed at
                        // the end of that row.
                        command = new SqlCommand(SQL, cn);
                        command.Parameters.AddWithValue("@C_INMUEBLE", Convert.ToInt32(d1.Cells["C_INMUEBLE"].Value));
                        cn.Open();

                        command.ExecuteNonQuery();
                        // Only the first INMPBA row for the property is read.
                        dr = command.ExecuteReader();

                        if (dr.HasRows) {
                            dr.Read();
                            WError = "partido inscripción";

                            //Partido de inscripción
                            SelectElement selector1 = new SelectElement(driver.FindElement(By.Id("partidoins")));
                            // CODIGO has to be one of the option values of partidoins; otherwise
                            // SelectByValue throws and the fill stops under the "partido
                            // inscripción" label.
                            selector1.SelectByValue(dr["CODIGO"].ToString());
                            ////Datos del Inmueble
                            WError = "circunscripcion";
                            // CCIRC goes through Varias.Romano_a_Arabigo, and the result is typed
                            // as a string.
                            driver.FindElement(By.Name("circunscripcion")).SendKeys(Convert.ToString(Varias.Romano_a_Arabigo(dr["CCIRC"].ToString())));
                            WError = "seccion";
                            driver.FindElement(By.Name("seccion")).SendKeys(Clases.Varias.CamposLetras(dr["CSECC"].ToString().Trim()));
                            WError = "chacraN";
                            // From chacra to parcela, each column is spread over two page fields:
                            // the N field gets the column through CamposNumericos and the L field
                            // gets it through CamposLetras.
                            driver.FindElement(By.Name("chacraN")).SendKeys(Clases.Varias.CamposNumericos(dr["CHACRA"].ToString().Trim()));
                            WError = "chacraL";
                            driver.FindElement(By.Name("chacraL")).SendKeys(Clases.Varias.CamposLetras(dr["CHACRA"].ToString().Trim()));

                            WError = "quintaN";
                            driver.FindElement(By.Name("quintaN")).SendKeys(Clases.Varias.CamposNumericos(dr["QUINTA"].ToString().Trim()));
                            WError = "quintaL";
                            driver.FindElement(By.Name("quintaL")).SendKeys(Clases.Varias.CamposLetras(dr["QUINTA"].ToString().Trim()));

                            WError = "fraccionN";
                            driver.FindElement(By.Name("fraccionN")).SendKeys(Clases.Varias.CamposNumericos(dr["FRACC"].ToString().Trim()));
                            WError = "fraccionL";
                            driver.FindElement(By.Name("fraccionL")).SendKeys(Clases.Varias.CamposLetras(dr["FRACC"].ToString().Trim()));
                            WError = "manzanaN";
                            driver.FindElement(By.Name("manzanaN")).SendKeys(Clases.Varias.CamposNumericos(dr["CMANZ"].ToString().Trim()));
                            WError = "manzanaL";
                            driver.FindElement(By.Name("manzanaL")).SendKeys(Clases.Varias.CamposLetras(dr["CMANZ"].ToString().Trim()));

                            WError = "parcelaN";
                            driver.FindElement(By.Name("parcelaN")).SendKeys(Clases.Varias.CamposNumericos(dr["CPARC"].ToString().Trim()));
                            WError = "parcelaL";
                            driver.FindElement(By.Name("parcelaL")).SendKeys(Clases.Varias.CamposLetras(dr["CPARC"].ToString().Trim()));
                            WError = "subparcela";
                            driver.FindElement(By.Name("subparcela")).SendKeys(dr["SUBPARCELA"].ToString().Trim());
                            WError = "designacion";
                            // Each part of designacion starts with a space. For C_SEGUN "1" with
                            // LOTE "5" and CMANZ "12", the text typed is " Lote 5 Mza. 12".
                            string designacion = "";
                            List<IWebElement> controles0 = new List<IWebElement>();
                            // Both tipla radio buttons share this id, so every element with it is
                            // collected. The first is clicked when C_SEGUN is "1" and the second
                            // otherwise. With fewer than two elements the index throws, and the
                            // error names "designacion".
                            controles0.AddRange(driver.FindElements(By.XPath("//*[@id='tipla']")));
                            if (dr["C_SEGUN"].ToString().Trim() == "1") {
                                controles0[0].Click();
                                if (dr["LOTE"].ToString().Trim() != "")
                                    designacion = designacion + " Lote " + dr["LOTE"].ToString().Trim();
                                if (dr["CMANZ"].ToString().Trim() != "")
                                    designacion = designacion + " Mza. " + dr["CMANZ"].ToString().Trim();
                                driver.FindElement(By.Name("designacion")).SendKeys(designacion);
                            }
                            else {
                                // Every other C_SEGUN value, including blank, takes this branch.
                                // For DE_ACUERDO_A "7", CPARC "3" and CMANZ "12", the text is "
                                // Plano 7 Parc. 3 Mza. 12".
                                controles0[1].Click();
                                if (dr["DE_ACUERDO_A"].ToString().Trim() != "")
                                    designacion = designacion + " Plano " + dr["DE_ACUERDO_A"].ToString().Trim();
                                if (dr["CPARC"].ToString().Trim() != "")
                                    designacion = designacion + " Parc. " + dr["CPARC"].ToString().Trim();
                                if (dr["CMANZ"].ToString().Trim() != "")
                                    designacion = designacion + " Mza. " + dr["CMANZ"].ToString().Trim();
                                driver.FindElement(By.Name("designacion")).SendKeys(designacion);

                            }
                            WError = "medidaslinderos";
                            driver.FindElement(By.Name("medidaslinderos")).SendKeys(dr["MEDLIN"].ToString().Trim());
                            WError = "superficie";
                            driver.FindElement(By.Name("superficie")).SendKeys(dr["SUPERFICIE"].ToString().Trim());
                        }
                        // Closing here lets the next checked row reopen cn for its own query.
                        cn.Close();
                    }
                }
                // The holders text joins the PARTE values of the checked dtPartes rows with ", ".
                // For example, parts "A" and "B" give "A, B".
                WError = "titular Dominio";
                string Titulares = "";
                foreach (DataGridViewRow d1 in dtPartes.Rows) {
                    if (Convert.ToBoolean(d1.Cells["SELECCION"].Value)) {
                        if (Titulares == "")
                            Titulares = d1.Cells["PARTE"].Value.ToString();
                        else
                            Titulares = Titulares + ", " + d1.Cells["PARTE"].Value.ToString();
                    }
                }
                driver.FindElement(By.Name("titularDominio")).SendKeys(Titulares);

            } catch {
                // A blank WError gives the page load message. Otherwise the label of the field
                // being filled is appended to the data load message, so the user knows which value
                // to check.
                if(WError == "")
                    MessageBox.Show("Error de Carga Página");
                else
                    MessageBox.Show("Error en carga de dato" + WError + Environment.NewLine + "Controle datos de Carga");
            }
        }

        /// <summary>
        /// Fills the second registry form from the same sources. The only additions are the
        /// enrolment number, the functional unit and the combined holders and remarks field. Any
        /// exception ends the fill with a page load message, and the fields already typed stay in
        /// the browser.
        /// </summary>
        private void Formulario752FR_Click(object sender, EventArgs e) {
            // Compared with the 752NM fill, WError is not set here, and folioins, anioins,
            // medidaslinderos and superficie are not typed.
            Cerrar_Driver();
            ChromeDriverService service = ChromeDriverService.CreateDefaultService();
            service.HideCommandPromptWindow = true;

            ChromeOptions options = new ChromeOptions();


            try {
                driver = new ChromeDriver(service, options);
                driver.Navigate().GoToUrl("http://www.rpba.gov.ar/formularios/752FR.php");

 
                driver.FindElement(By.Name("email")).SendKeys(textEMail.Text);
                driver.FindElement(By.Name("email2")).SendKeys(textEMail.Text);
                driver.FindElement(By.Name("organismo")).SendKeys("");
                driver.FindElement(By.Name("casillero")).SendKeys("");
                    
                // Same notary and province lookup as in the 752NM fill; the Provincias match and
                // the C_CONDICION rule work the same way.
                string SQL = "SELECT NOTARIOS.*, PROVINCIAS.DESCRIPCION from NOTARIOS, PROVINCIAS WHERE C_NOTARIO = @C_NOTARIO" +
                    " AND NOTARIOS.JURISDICCION = PROVINCIAS.C_PROVINCIA";
                SqlConnection cn = new SqlConnection(Program.Variables.WBaseMG);
                SqlCommand command = new SqlCommand(SQL, cn);
                command.Parameters.AddWithValue("@C_NOTARIO", comboN.SelectedValue ?? DBNull.Value);
                SqlDataReader dr = null;
                cn.Open();
                dr = command.ExecuteReader();
                if (dr.HasRows) {
                    dr.Read();
                    driver.FindElement(By.Name("organismo")).SendKeys(WOrganismo);
                    driver.FindElement(By.Name("nombre")).SendKeys(Clases.Varias.SacoAcentos(dr["NOMBRES"].ToString()));
                    driver.FindElement(By.Name("apellido")).SendKeys(Clases.Varias.SacoAcentos( dr["APELLIDO"].ToString()));
                    driver.FindElement(By.Name("carnetauto")).SendKeys(dr["CARNET"].ToString());
                    driver.FindElement(By.Name("registroauto")).SendKeys(dr["C_REGISTRO"].ToString());

                    char delimitador = ',';
                    foreach (string l in Provincias.Split(delimitador)) {
                        if (l.Contains(dr["DESCRIPCION"].ToString())) {
                            //Selecciona la provincia
                            SelectElement selector = new SelectElement(driver.FindElement(By.Id("provinciaauto")));
                            selector.SelectByValue(l.Substring(0, 1));
                            break;
                        }
                    }
                    SelectElement selector1 = new SelectElement(driver.FindElement(By.Id("tituaut")));
                    if (Convert.ToInt32(dr["C_CONDICION"].ToString()) == 4)
                        selector1.SelectByValue("T");
                    else
                        selector1.SelectByValue("A");

                }

                cn.Close();

                SQL = "SELECT * from ASUNTOS WHERE C_ASUNTO = @C_ASUNTO";
                cn = new SqlConnection(Program.Variables.WBaseMG);
                command = new SqlCommand(SQL, cn);
                command.Parameters.AddWithValue("@C_ASUNTO", WC_Asunto);
                dr = null;
                cn.Open();
                dr = command.ExecuteReader();
                // Only the motivos option is taken from the matter row here, and a missing option
                // is ignored as in the other fill.
                if (dr.HasRows) {
                    dr.Read();
                    //Combo de fundamentación
                    try {
                        SelectElement selector1 = new SelectElement(driver.FindElement(By.Id("motivos")));
                        selector1.SelectByValue(dr["ARBA_INFORME"].ToString());
                    } catch {
                    }


                }

                cn.Close();

                if (dtGestores.Visible) {
                    foreach (DataGridViewRow d1 in dtGestores.Rows) {
                        if (Convert.ToBoolean(d1.Cells["SEL_GESTOR"].Value)) {
                            driver.FindElement(By.Name("casillero")).SendKeys(d1.Cells["CASILLERO"].Value.ToString());
                        }
                    }
                }
                ////Buscar datos inmueble
                foreach (DataGridViewRow d1 in dgInmueble.Rows) {

                    if (Convert.ToBoolean(d1.Cells["SEL_INMUEBLE"].Value)) {

                        // The LEFT JOIN keeps the property when it has no INMPBA_UF_UC row, which
                        // leaves UFUC NULL. When several rows join, only the first one read
                        // supplies UFUC.
                        SQL = "SELECT INMPBA.*, INMPBA_UF_UC.NUMERO AS UFUC FROM INMPBA LEFT JOIN INMPBA_UF_UC ON INMPBA_UF_UC.C_INMUEBLE = INMPBA.C_INMUEBLE WHERE INMPBA.C_INMUEBLE = @C_INMUEBLE";
                        command = new SqlCommand(SQL, cn);
                        command.Parameters.AddWithValue("@C_INMUEBLE", Convert.ToInt32(d1.Cells["C_INMUEBLE"].Value));
                        cn.Open();

                        command.ExecuteNonQuery();
                        dr = command.ExecuteReader();

                        if (dr.HasRows) {
                            dr.Read();


                            ////Partido de inscripción
                            SelectElement selector1 = new SelectElement(driver.FindElement(By.Id("partidoins")));
                            selector1.SelectByValue(dr["CODIGO"].ToString());
                            // matricula gets INSCRIPCION passed through CamposNumericos.
                            driver.FindElement(By.Name("matricula")).SendKeys(Clases.Varias.CamposNumericos(dr["INSCRIPCION"].ToString()));
                            String UFUC = "";
                            // UFUC is typed only when it is present and not zero: NULL and 0 both
                            // leave ufins blank, while 3 types "3". A non-numeric UFUC makes
                            // Convert.ToInt32 throw and ends the fill.
                            if (dr["UFUC"] != DBNull.Value) {
                                if (Convert.ToInt32(dr["UFUC"].ToString()) != 0)
                                    UFUC = dr["UFUC"].ToString();
                            }
                            driver.FindElement(By.Name("ufins")).SendKeys(UFUC);
                            driver.FindElement(By.Name("circunscripcion")).SendKeys(Convert.ToString(Varias.Romano_a_Arabigo(dr["CCIRC"].ToString())));
                            driver.FindElement(By.Name("seccion")).SendKeys(Clases.Varias.CamposLetras(dr["CSECC"].ToString().Trim()));
                            driver.FindElement(By.Name("chacraN")).SendKeys(Clases.Varias.CamposNumericos(dr["CHACRA"].ToString().Trim()));
                            driver.FindElement(By.Name("chacraL")).SendKeys(Clases.Varias.CamposLetras(dr["CHACRA"].ToString().Trim()));

                            driver.FindElement(By.Name("quintaN")).SendKeys(Clases.Varias.CamposNumericos(dr["QUINTA"].ToString().Trim()));
                            driver.FindElement(By.Name("quintaL")).SendKeys(Clases.Varias.CamposLetras(dr["QUINTA"].ToString().Trim()));

                            driver.FindElement(By.Name("fraccionN")).SendKeys(Clases.Varias.CamposNumericos(dr["FRACC"].ToString().Trim()));
                            driver.FindElement(By.Name("fraccionL")).SendKeys(Clases.Varias.CamposLetras(dr["FRACC"].ToString().Trim()));
                            driver.FindElement(By.Name("manzanaN")).SendKeys(Clases.Varias.CamposNumericos(dr["CMANZ"].ToString().Trim()));
                            driver.FindElement(By.Name("manzanaL")).SendKeys(Clases.Varias.CamposLetras(dr["CMANZ"].ToString().Trim()));

                            driver.FindElement(By.Name("parcelaN")).SendKeys(Clases.Varias.CamposNumericos(dr["CPARC"].ToString().Trim()));
                            driver.FindElement(By.Name("parcelaL")).SendKeys(Clases.Varias.CamposLetras(dr["CPARC"].ToString().Trim()));
                            driver.FindElement(By.Name("subparcela")).SendKeys(dr["SUBPARCELA"].ToString().Trim());
                            String designacion = "";
                            
                            if (dr["C_SEGUN"].ToString().Trim() == "1") {
                                // Here the two radio buttons are found by their own ids: tipla1
                                // for C_SEGUN "1" and tipla2 for any other value. The designation
                                // text is built the same way as in the 752NM fill.
                                driver.FindElement(By.Id("tipla1")).Click();
                                if (dr["LOTE"].ToString().Trim() != "")
                                    designacion = designacion + " Lote " + dr["LOTE"].ToString().Trim();
                                if (dr["CMANZ"].ToString().Trim() != "")
                                    designacion = designacion + " Mza. " + dr["CMANZ"].ToString().Trim();
                                driver.FindElement(By.Name("designacion")).SendKeys(designacion);
                            }
                            else {
                                driver.FindElement(By.Id("tipla2")).Click();
                                if (dr["DE_ACUERDO_A"].ToString().Trim() != "")
                                    designacion = designacion + " Plano " + dr["DE_ACUERDO_A"].ToString().Trim();
                                if (dr["CPARC"].ToString().Trim() != "")
                                    designacion = designacion + " Parc. " + dr["CPARC"].ToString().Trim();
                                if (dr["CMANZ"].ToString().Trim() != "")
                                    designacion = designacion + " Mza. " + dr["CMANZ"].ToString().Trim();
                                driver.FindElement(By.Name("designacion")).SendKeys(designacion);

                            }
                        }
                        cn.Close();
                    }
                }
                string Titulares = "";
                foreach (DataGridViewRow d1 in dtPartes.Rows) {
                    if (Convert.ToBoolean(d1.Cells["SELECCION"].Value)) {
                        if (Titulares == "")
                            Titulares = d1.Cells["PARTE"].Value.ToString();
                        else
                            Titulares = Titulares + ", " + d1.Cells["PARTE"].Value.ToString();
                    }

                }
                // The joined holders go into titularesyobservaciones instead of titularDominio.
                driver.FindElement(By.Name("titularesyobservaciones")).SendKeys(Titulares);
            } catch {
                MessageBox.Show("Error de Carga Página");
            }
        }

        /// <summary>
        /// Makes the SEL_INMUEBLE column act as a single choice: clicking a cell in it unchecks
        /// every other checked row. The clicked row's own value is left to the grid's edit, which
        /// is committed below.
        /// </summary>
        private void dgInmueble_CellContentClick(object sender, DataGridViewCellEventArgs e) {
            if (dgInmueble.Columns[e.ColumnIndex].Name == "SEL_INMUEBLE") {
                foreach (DataGridViewRow a in dgInmueble.Rows) {
                    if (e.RowIndex != a.Index) {
                        if (Convert.ToBoolean(a.Cells["SEL_INMUEBLE"].Value)) {
                            a.Cells["SEL_INMUEBLE"].Value = false;
                        }
                    }
                }
            }

            // A checkbox click stays a pending edit until it is committed. Committing here makes
            // Value match what the user sees, which the fill loops rely on when they read it. This
            // runs for a click in any column, not only SEL_INMUEBLE.
            dgInmueble.CommitEdit(DataGridViewDataErrorContexts.Commit);
            if (dgInmueble.IsCurrentCellDirty) {
                dgInmueble.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }

        }

        /// <summary>
        /// Commits the SELECCION checkbox edit at once, so the holders loops in both fills read the
        /// latest state. Unlike the property grid, any number of parties can stay checked.
        /// </summary>
        private void dtPartes_CellContentClick(object sender, DataGridViewCellEventArgs e) {
            dtPartes.CommitEdit(DataGridViewDataErrorContexts.Commit);
            if (dtPartes.IsCurrentCellDirty) {
                dtPartes.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// Same immediate commit for the gestor grid, so the fills see every checked row's
        /// CASILLERO.
        /// </summary>
        private void dtGestores_CellContentClick(object sender, DataGridViewCellEventArgs e) {
            dtGestores.CommitEdit(DataGridViewDataErrorContexts.Commit);
            if (dtGestores.IsCurrentCellDirty) {
                dtGestores.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }

        }
        private void comboN_SelectedIndexChanged(object sender, EventArgs e) {
            // While the combo is being bound, SelectedValue can be the DataRowView itself instead
            // of the key. The mailbox is loaded only once a real notary value is selected, or
            // none (the case's notary is not in the list).
            if (Convert.ToString(comboN.SelectedValue) == "System.Data.DataRowView")
                return;
            // Cargo_EMAIL is reached with either a real key or a null SelectedValue, never with
            // the DataRowView text.
            Cargo_EMAIL();
        }

        private void Salir_Click(object sender, EventArgs e) {
            Close();
        }
        #endregion PROCEDIMIENTOS
    }
}
