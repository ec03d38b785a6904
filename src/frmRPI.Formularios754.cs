/*
 * Fills two web forms in Chrome through Selenium from the application's SQL Server data, one click
 * handler per form, and both handlers follow the same path. Each handler calls Cerrar_Driver,
 * starts a new ChromeDriver in the shared driver field, opens the page and types the e-mail from
 * textEMail. It then reads the notary chosen in comboN, the subject row for WC_Asunto, the checked
 * rows of dtGestores and the checked rows of dgInmueble, and each read feeds its own group of page
 * fields. The 754NM handler also writes the folio and the year of the subject. Closing the form
 * calls Cerrar_Driver as well.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Linq;

using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using OpenQA.Selenium.Support.UI;

namespace OBRALOR.CapaWEB
{
	public partial class frmRPI : Form
	{

	    /// <summary>
	    /// Each step looks up its page field right after the previous one, with no explicit wait,
	    /// and a field that is not found throws into the outer catch.
	    /// </summary>
	    private void Formulario754FR_Click(object sender, EventArgs e)
	    {
            // Cerrar_Driver is called before a new driver is assigned, so a second click while a
            // browser is open replaces the driver held in the shared field.
            Cerrar_Driver();
            ChromeDriverService service = ChromeDriverService.CreateDefaultService();
            // Hides the console window of the chromedriver process that the service starts.
            service.HideCommandPromptWindow = true;

            // Default options give a visible, non-headless Chrome window, so the user watches the
            // form being filled and can finish it by hand.
            var options = new ChromeOptions();

            try
            {
                // From here on, any exception lands in the catch at the end. Filling stops where
                // it failed, a page load message is shown, and the browser keeps whatever was
                // typed so far.
                driver = new ChromeDriver(service, options);

                // GoToUrl returns once the browser reports the page as loaded, and the field
                // lookups below start straight after it.
                driver.Navigate().GoToUrl("http://www.rpba.gov.ar/formularios/754FR.php");
                driver.FindElement(By.Name("email")).SendKeys(textEMail.Text);
                driver.FindElement(By.Name("email2")).SendKeys(textEMail.Text);
                // SendKeys with an empty string types nothing, so organismo and casillero get text
                // only later, from the notary row or from a checked gestor row.
                driver.FindElement(By.Name("organismo")).SendKeys("");
                driver.FindElement(By.Name("casillero")).SendKeys("");

                // The join brings in PROVINCIAS.DESCRIPCION for the notary's JURISDICCION, and the
                // loop below uses it to pick the province option.
                string ELSQL = "SELECT NOTARIOS.*, PROVINCIAS.DESCRIPCION from NOTARIOS, PROVINCIAS WHERE C_NOTARIO = @C_NOTARIO AND NOTARIOS.JURISDICCION = PROVINCIAS.C_PROVINCIA";
                SqlConnection thisConnection = new SqlConnection(Program.Variables.WBaseMG);
                SqlCommand thisCommand = new SqlCommand(ELSQL, thisConnection);
                // With nothing selected in comboN the parameter is sent as NULL, and C_NOTARIO =
                // NULL matches no row, so HasRows is false and the whole notary block is skipped.
                thisCommand.Parameters.AddWithValue("@C_NOTARIO", comboN.SelectedValue ?? DBNull.Value);
                SqlDataReader thisReader = null;

                thisConnection.Open();
                thisReader = thisCommand.ExecuteReader();

                if (thisReader.HasRows)
                {
                    // Only the first row is read, even if the join returns more than one.
                    thisReader.Read();
                    driver.FindElement(By.Name("organismo")).SendKeys(WOrganismo);
                    driver.FindElement(By.Name("nombre")).SendKeys(Clases.Varias.SacoAcentos(thisReader["NOMBRES"].ToString()));
                    driver.FindElement(By.Name("apellido")).SendKeys(Clases.Varias.SacoAcentos(thisReader["APELLIDO"].ToString()));
                    driver.FindElement(By.Name("carnetauto")).SendKeys(thisReader["CARNET"].ToString());
                    driver.FindElement(By.Name("registroauto")).SendKeys(thisReader["C_REGISTRO"].ToString());

                    char delimiter = ',';
                    // Substring(0, 1) takes the first character of an entry as the option value,
                    // and the first entry that contains DESCRIPCION wins. For example, with
                    // entries "1Alpha,2Beta" and DESCRIPCION "Beta", the second entry matches and
                    // value "2" is selected. If no entry matches, provinciaauto keeps its default.
                    string[] substrings = Provincias.Split(delimiter);

                    foreach (var substring in substrings)
                    {
                        if (substring.Contains(thisReader["DESCRIPCION"].ToString()))
                        {
                            SelectElement selectElement = new SelectElement(driver.FindElement(By.Id("provinciaauto")));
                            selectElement.SelectByValue(substring.Substring(0, 1));
                            break;
                        }
                    }

                    SelectElement selectPartido = new SelectElement(driver.FindElement(By.Id("partidoauto")));
                    // SelectByValue throws when no option has this value, and that ends the
                    // filling through the outer catch.
                    selectPartido.SelectByValue(thisReader["C_PARTIDO_NOTARIAL"].ToString());

                    SelectElement selectCondicion = new SelectElement(driver.FindElement(By.Id("tituaut")));
                    // A NULL C_CONDICION becomes an empty string, which Convert.ToInt32 cannot
                    // parse, so the filling stops there. The value 4 picks "T" and any other
                    // number picks "A".
                    if (Convert.ToInt32(thisReader["C_CONDICION"].ToString()) == 4)
                        selectCondicion.SelectByValue("T");
                    else
                        selectCondicion.SelectByValue("A");
                }

                thisConnection.Close();

                // Only the ARBA_INFORME column of this subject row is used on this page, for the
                // motivos list.
                ELSQL = "SELECT * from ASUNTOS WHERE C_ASUNTO = " + WC_Asunto;
                thisConnection = new SqlConnection(Program.Variables.WBaseMG);
                thisCommand = new SqlCommand(ELSQL, thisConnection);
                thisReader = null;

                thisConnection.Open();
                thisReader = thisCommand.ExecuteReader();

                if (thisReader.HasRows)
                {
                    thisReader.Read();
                    // The inner try/catch swallows any failure of this one selection, such as a
                    // value missing from motivos, so the gestor and property steps still run.
                    try
                    {
                        SelectElement selectNatu = new SelectElement(driver.FindElement(By.Id("motivos")));
                        selectNatu.SelectByValue(thisReader["ARBA_INFORME"].ToString());
                    }
                    catch { }
                }
                thisConnection.Close();

                // Casillero is taken from dtGestores only while that grid is visible. SendKeys
                // adds to the text already in the field, so two checked rows type both CASILLERO
                // values run together.
                if (dtGestores.Visible)
                {
                    foreach (DataGridViewRow FILA in dtGestores.Rows)
                    {
                        // Convert.ToBoolean gives false for a null cell value, so a row whose
                        // check cell was never set is skipped.
                        if (Convert.ToBoolean(FILA.Cells[SEL_GESTOR.Name].Value))
                        {
                            driver.FindElement(By.Name("casillero")).SendKeys(FILA.Cells[CASILLERO.Name].Value.ToString());
                        }
                    }
                }

                // Each checked property row runs its own INMPBA query on the connection object
                // left from the ASUNTOS read, which is opened and closed once per row. With more
                // than one checked row, the same fields get the next property's values typed after
                // the first.
                foreach (DataGridViewRow FILA in dgInmueble.Rows)
                {
                    if (Convert.ToBoolean(FILA.Cells[SEL_INMUEBLE.Name].Value))
                    {
                        ELSQL = "SELECT *  FROM INMPBA WHERE C_INMUEBLE = " + Convert.ToInt32(FILA.Cells[C_INMUEBLE.Name].Value);
                        thisCommand = new SqlCommand(ELSQL, thisConnection);

                        thisConnection.Open();
                        thisCommand.ExecuteNonQuery();
                        thisReader = thisCommand.ExecuteReader();

                        if (thisReader.HasRows)
                        {
                            thisReader.Read();
                            SelectElement selectPartido = new SelectElement(driver.FindElement(By.Id("partidoins")));
                            // CODIGO must match an option value of partidoins, otherwise the throw
                            // ends the filling.
                            selectPartido.SelectByValue(thisReader["CODIGO"].ToString());
                            // CCIRC goes through Romano_a_Arabigo, and the result is turned into a
                            // string for SendKeys.
                            driver.FindElement(By.Name("circunscripcion")).SendKeys(Convert.ToString(Clases.Varias.Romano_a_Arabigo(thisReader["CCIRC"].ToString())));
                            driver.FindElement(By.Name("seccion")).SendKeys(Clases.Varias.CamposLetras(thisReader["CSECC"].ToString().Trim()));
                            // CHACRA, QUINTA, FRACC, CMANZ and CPARC are each typed twice from the
                            // same trimmed text: through CamposNumericos into the N field and
                            // through CamposLetras into the L field.
                            driver.FindElement(By.Name("chacraN")).SendKeys(Clases.Varias.CamposNumericos(thisReader["CHACRA"].ToString().Trim()));
                            driver.FindElement(By.Name("chacraL")).SendKeys(Clases.Varias.CamposLetras(thisReader["CHACRA"].ToString().Trim()));

                            driver.FindElement(By.Name("quintaN")).SendKeys(Clases.Varias.CamposNumericos(thisReader["QUINTA"].ToString().Trim()));
                            driver.FindElement(By.Name("quintaL")).SendKeys(Clases.Varias.CamposLetras(thisReader["QUINTA"].ToString().Trim()));

                            driver.FindElement(By.Name("fraccionN")).SendKeys(Clases.Varias.CamposNumericos(thisReader["FRACC"].ToString().Trim()));
                            driver.FindElement(By.Name("fraccionL")).SendKeys(Clases.Varias.CamposLetras(thisReader["FRACC"].ToString().Trim()));
                            driver.FindElement(By.Name("manzanaN")).SendKeys(Clases.Varias.CamposNumericos(thisReader["CMANZ"].ToString().Trim()));
                            driver.FindElement(By.Name("manzanaL")).SendKeys(Clases.Varias.CamposLetras(thisReader["CMANZ"].ToString().Trim()));

                            driver.FindElement(By.Name("parcelaN")).SendKeys(Clases.Varias.CamposNumericos(thisReader["CPARC"].ToString().Trim()));
                            driver.FindElement(By.Name("parcelaL")).SendKeys(Clases.Varias.CamposLetras(thisReader["CPARC"].ToString().Trim()));
                            driver.FindElement(By.Name("subparcela")).SendKeys(thisReader["SUBPARCELA"].ToString().Trim());

                            string Designacion = "";

                            // C_SEGUN "1" marks tipla1 and builds the designation from LOTE and
                            // CMANZ. Any other value, empty included, marks tipla2 and uses
                            // DE_ACUERDO_A, CPARC and CMANZ. Empty parts are left out, so LOTE "5"
                            // with CMANZ "12" gives " Lote 5 Mza. 12", with a leading space.
                            if (thisReader["C_SEGUN"].ToString().Trim() == "1")
                            {
                                driver.FindElement(By.Id("tipla1")).Click();

                                if (thisReader["LOTE"].ToString().Trim() != "")
                                    Designacion = Designacion + " Lote " + thisReader["LOTE"].ToString().Trim();
                                if (thisReader["CMANZ"].ToString().Trim() != "")
                                    Designacion = Designacion + " Mza. " + thisReader["CMANZ"].ToString().Trim();

                                driver.FindElement(By.Name("designacion")).SendKeys(Designacion);
                            }
                            else
                            {
                                // For DE_ACUERDO_A "100", CPARC "7" and an empty CMANZ, the text
                                // typed is " Plano 100 Parc. 7".
                                driver.FindElement(By.Id("tipla2")).Click();

                                if (thisReader["DE_ACUERDO_A"].ToString().Trim() != "")
                                    Designacion = Designacion + " Plano " + thisReader["DE_ACUERDO_A"].ToString().Trim();

                                if (thisReader["CPARC"].ToString().Trim() != "")
                                    Designacion = Designacion + " Parc. " + thisReader["CPARC"].ToString().Trim();

                                if (thisReader["CMANZ"].ToString().Trim() != "")
                                    Designacion = Designacion + " Mza. " + thisReader["CMANZ"].ToString().Trim();

                                driver.FindElement(By.Name("designacion")).SendKeys(Designacion);
                            }
                        }
                        // Closing inside the loop lets the next checked row open the same
                        // connection again.
                        thisConnection.Close();
                    }
                }

            }
            catch { MessageBox.Show("Error de Carga Página"); }
	    }


		/// <summary>
		/// Takes the same steps as Formulario754FR_Click on the 754NM page, plus the folio and year
		/// of the subject. The notary, gestor and property parts fill the same field names.
		/// </summary>
		private void Formulario754NM_Click(object sender, EventArgs e)
		{
            // As in the 754FR handler, Cerrar_Driver runs before the new driver replaces the one
            // in the shared field.
            Cerrar_Driver();
            ChromeDriverService service = ChromeDriverService.CreateDefaultService();
            service.HideCommandPromptWindow = true;

            var options = new ChromeOptions();

            try
            {
                // Any exception after this point ends the filling in the catch at the end with a
                // page load message, and the browser stays open with a partly filled form.
                driver = new ChromeDriver(service, options);

                driver.Navigate().GoToUrl("http://www.rpba.gov.ar/formularios/754NM.php");
                driver.FindElement(By.Name("email")).SendKeys(textEMail.Text);
                driver.FindElement(By.Name("email2")).SendKeys(textEMail.Text);
                driver.FindElement(By.Name("organismo")).SendKeys("");
                driver.FindElement(By.Name("casillero")).SendKeys("");

                string ELSQL = "SELECT NOTARIOS.*, PROVINCIAS.DESCRIPCION from NOTARIOS, PROVINCIAS WHERE C_NOTARIO = @C_NOTARIO AND NOTARIOS.JURISDICCION = PROVINCIAS.C_PROVINCIA";
                SqlConnection thisConnection = new SqlConnection(Program.Variables.WBaseMG);
                SqlCommand thisCommand = new SqlCommand(ELSQL, thisConnection);
                // With nothing selected in comboN, the NULL parameter matches no notary, and the
                // fields from organismo to tituaut get none of its data.
                thisCommand.Parameters.AddWithValue("@C_NOTARIO", comboN.SelectedValue ?? DBNull.Value);
                SqlDataReader thisReader = null;

                thisConnection.Open();
                thisReader = thisCommand.ExecuteReader();

                if (thisReader.HasRows)
                {
                    thisReader.Read();
                    driver.FindElement(By.Name("organismo")).SendKeys(WOrganismo);
                    driver.FindElement(By.Name("nombre")).SendKeys(Clases.Varias.SacoAcentos(thisReader["NOMBRES"].ToString()));
                    driver.FindElement(By.Name("apellido")).SendKeys(Clases.Varias.SacoAcentos(thisReader["APELLIDO"].ToString()));
                    driver.FindElement(By.Name("carnetauto")).SendKeys(thisReader["CARNET"].ToString());
                    driver.FindElement(By.Name("registroauto")).SendKeys(thisReader["C_REGISTRO"].ToString());

                    char delimiter = ',';
                    string[] substrings = Provincias.Split(delimiter);

                    foreach (var substring in substrings)
                    {
                        if (substring.Contains(thisReader["DESCRIPCION"].ToString()))
                        {
                            SelectElement selectElement = new SelectElement(driver.FindElement(By.Id("provinciaauto")));
                            // This uses the same rule: the first character of the first Provincias
                            // entry that contains DESCRIPCION is the option value.
                            selectElement.SelectByValue(substring.Substring(0,1));
                            break;
                        }
                    }

                    SelectElement selectPartido = new SelectElement(driver.FindElement(By.Id("partidoauto")));
                    selectPartido.SelectByValue(thisReader["C_PARTIDO_NOTARIAL"].ToString());

                    SelectElement selectCondicion = new SelectElement(driver.FindElement(By.Id("tituaut")));
                    // A NULL or non-numeric C_CONDICION throws in Convert.ToInt32 and stops the
                    // filling. The value 4 gives "T" and other numbers give "A".
                    if (Convert.ToInt32(thisReader["C_CONDICION"].ToString()) == 4)
                        selectCondicion.SelectByValue("T");
                    else
                        selectCondicion.SelectByValue("A");
                }
                   
                thisConnection.Close();

                // Unlike the 754FR handler, this subject row also fills folioins and anioins
                // before the motivos choice.
                ELSQL = "SELECT * from ASUNTOS WHERE C_ASUNTO = " + WC_Asunto;
                thisConnection = new SqlConnection(Program.Variables.WBaseMG);
                thisCommand = new SqlCommand(ELSQL, thisConnection);
                thisReader = null;

                thisConnection.Open();
                thisReader = thisCommand.ExecuteReader();

                if (thisReader.HasRows)
                {
                    thisReader.Read();

                    // A NULL FOLIO becomes an empty string and types nothing.
                    driver.FindElement(By.Name("folioins")).SendKeys(thisReader["FOLIO"].ToString());

                    // A NULL FECHA or a date in the year 1900 or earlier is left out of "anioins",
                    // so that field stays empty for them.
                    if (thisReader["FECHA"] != DBNull.Value && Convert.ToDateTime(thisReader["FECHA"].ToString()).Year > 1900)
                        driver.FindElement(By.Name("anioins")).SendKeys(Convert.ToDateTime(thisReader["FECHA"].ToString()).Year.ToString());

                    // A failed motivos choice is swallowed here, so the gestor and property
                    // filling still runs.
                    try
                    {
                        SelectElement selectNatu = new SelectElement(driver.FindElement(By.Id("motivos")));
                        selectNatu.SelectByValue(thisReader["ARBA_INFORME"].ToString());
                    }
                    catch { }
                }
                thisConnection.Close();

                // The grid is read only while visible, and each checked row adds its CASILLERO to
                // the same field.
                if (dtGestores.Visible)
                {
                    foreach (DataGridViewRow FILA in dtGestores.Rows)
                    {
                        if (Convert.ToBoolean(FILA.Cells[SEL_GESTOR.Name].Value))
                        {
                            driver.FindElement(By.Name("casillero")).SendKeys(FILA.Cells[CASILLERO.Name].Value.ToString());
                        }
                    }
                }

                foreach (DataGridViewRow FILA in dgInmueble.Rows)
                {
                    // One INMPBA query runs per checked row, and each one reopens the connection
                    // left from the ASUNTOS read.
                    if (Convert.ToBoolean(FILA.Cells[SEL_INMUEBLE.Name].Value))
                    {
                        ELSQL = "SELECT *  FROM INMPBA WHERE C_INMUEBLE = " + Convert.ToInt32(FILA.Cells[C_INMUEBLE.Name].Value);
                        thisCommand = new SqlCommand(ELSQL, thisConnection);

                        thisConnection.Open();
                        thisCommand.ExecuteNonQuery();
                        thisReader = thisCommand.ExecuteReader();

                        if (thisReader.HasRows)
                        {
                            thisReader.Read();
                            SelectElement selectPartido = new SelectElement(driver.FindElement(By.Id("partidoins")));
                            selectPartido.SelectByValue(thisReader["CODIGO"].ToString());
                            // The field mapping matches the 754FR handler: Romano_a_Arabigo for
                            // circunscripcion, and each part split into an N field and an L field.
                            driver.FindElement(By.Name("circunscripcion")).SendKeys(Convert.ToString(Clases.Varias.Romano_a_Arabigo(thisReader["CCIRC"].ToString())));
                            driver.FindElement(By.Name("seccion")).SendKeys(Clases.Varias.CamposLetras(thisReader["CSECC"].ToString().Trim()));
                            driver.FindElement(By.Name("chacraN")).SendKeys(Clases.Varias.CamposNumericos(thisReader["CHACRA"].ToString().Trim()));
                            driver.FindElement(By.Name("chacraL")).SendKeys(Clases.Varias.CamposLetras(thisReader["CHACRA"].ToString().Trim()));

                            driver.FindElement(By.Name("quintaN")).SendKeys(Clases.Varias.CamposNumericos(thisReader["QUINTA"].ToString().Trim()));
                            driver.FindElement(By.Name("quintaL")).SendKeys(Clases.Varias.CamposLetras(thisReader["QUINTA"].ToString().Trim()));


                            driver.FindElement(By.Name("fraccionN")).SendKeys(Clases.Varias.CamposNumericos(thisReader["FRACC"].ToString().Trim()));
                            driver.FindElement(By.Name("fraccionL")).SendKeys(Clases.Varias.CamposLetras(thisReader["FRACC"].ToString().Trim()));
                            driver.FindElement(By.Name("manzanaN")).SendKeys(Clases.Varias.CamposNumericos(thisReader["CMANZ"].ToString().Trim()));
                            driver.FindElement(By.Name("manzanaL")).SendKeys(Clases.Varias.CamposLetras(thisReader["CMANZ"].ToString().Trim()));

                            driver.FindElement(By.Name("parcelaN")).SendKeys(Clases.Varias.CamposNumericos(thisReader["CPARC"].ToString().Trim()));
                            driver.FindElement(By.Name("parcelaL")).SendKeys(Clases.Varias.CamposLetras(thisReader["CPARC"].ToString().Trim()));
                            driver.FindElement(By.Name("subparcela")).SendKeys(thisReader["SUBPARCELA"].ToString().Trim());

                            string Designacion = "";

                            // The designation rule is the same: tipla1 with Lote and Mza.,
                            // otherwise tipla2 with Plano, Parc. and Mza., skipping empty parts.
                            if (thisReader["C_SEGUN"].ToString().Trim() == "1")
                            {
                                driver.FindElement(By.Id("tipla1")).Click();

                                if (thisReader["LOTE"].ToString().Trim() != "")
                                    Designacion = Designacion + " Lote " + thisReader["LOTE"].ToString().Trim();
                                if (thisReader["CMANZ"].ToString().Trim() != "")
                                    Designacion = Designacion + " Mza. " + thisReader["CMANZ"].ToString().Trim();

                                driver.FindElement(By.Name("designacion")).SendKeys(Designacion);
                            }
                            else
                            {
                                driver.FindElement(By.Id("tipla2")).Click();

                                if (thisReader["DE_ACUERDO_A"].ToString().Trim() != "")
                                    Designacion = Designacion + " Plano " + thisReader["DE_ACUERDO_A"].ToString().Trim();

                                if (thisReader["CPARC"].ToString().Trim() != "")
                                    Designacion = Designacion + " Parc. " + thisReader["CPARC"].ToString().Trim();

                                if (thisReader["CMANZ"].ToString().Trim() != "")
                                    Designacion = Designacion + " Mza. " + thisReader["CMANZ"].ToString().Trim();

                                driver.FindElement(By.Name("designacion")).SendKeys(Designacion);
                            }
                        }
                        // The connection is closed for each row so the next checked row can open
                        // it again.
                        thisConnection.Close();
                    }
                }

            }
            catch { MessageBox.Show("Error de Carga Página"); }

		}

 		/// <summary>
 		/// When the form closes, Cerrar_Driver runs, the same call each fill handler makes before
 		/// it starts Chrome.
 		/// </summary>
 		void frmFormWEB_FormClosed(object sender, FormClosedEventArgs e)
		{
			Cerrar_Driver();
		}

	   }


}
