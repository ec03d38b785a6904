/*
 * Fills a web form in a Chrome browser driven by Selenium, using data read from SQL Server and
 * from the form's grids, and opens a downloads page the same way. Both click handlers call
 * Cerrar_Driver and then store a new ChromeDriver in the shared driver field, so later code works
 * on the latest browser. The form-filling handler reads the notary selected in comboN first, then
 * the checked gestores in dtGestores, then each checked row of dtPartes. Each dtPartes row is
 * looked up as a party or as a participant and typed into the person or company fields. A
 * cell-edit handler writes a gestor's box number back to CLIENTES, Cargo_Tramite_Temp appends a
 * red summary row to dgTramites from the current selections, and Dispose releases the designer
 * components.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using OpenQA.Selenium.Support.UI;
using OBRALOR.Clases;

namespace OBRALOR.CapaWEB
{
    public partial class frmRPI : Form
    {
        /// <summary>
        /// Any exception stops the fill at that step and shows one generic message. This covers a
        /// missing page element, a missing select option, a failed query or a bad conversion.
        /// Whatever was typed before the failure stays in the browser.
        /// </summary>
        private void Formulario753PHJ_Click(object sender, EventArgs e)
        {
            // Runs before the driver field is reassigned below, so the new session replaces
            // whatever the field held.
            Cerrar_Driver();

            ChromeDriverService service = ChromeDriverService.CreateDefaultService();
            service.HideCommandPromptWindow = true;  // parametro para esconder consola
            ChromeOptions options = new ChromeOptions();

            try
            {
                driver = new ChromeDriver(service, options);
                driver.Navigate().GoToUrl("http://www.rpba.gov.ar/formularios/753PHJ.php");

                // The same address goes into both fields, so they always match.
                driver.FindElement(By.Name("email")).SendKeys(textEMail.Text);
                driver.FindElement(By.Name("email2")).SendKeys(textEMail.Text);

                // Sending an empty string types nothing, but FindElement throws if either field is
                // absent. A changed page therefore fails here, before any database work.
                driver.FindElement(By.Name("organismo")).SendKeys("");
                driver.FindElement(By.Name("casillero")).SendKeys("");

                // The join adds the jurisdiction's province name as DESCRIPCION, which is used
                // below to pick the province option. If no row is returned, no notary field is
                // filled and the method goes on to gestores and parts.
                string SQLBD = "SELECT NOTARIOS.*, PROVINCIAS.DESCRIPCION from NOTARIOS, PROVINCIAS WHERE C_NOTARIO = @C_NOTARIO AND NOTARIOS.JURISDICCION = PROVINCIAS.C_PROVINCIA";
                SqlConnection cnBD = new SqlConnection(Program.Variables.WBaseMG);
                SqlCommand cmdBD = new SqlCommand(SQLBD, cnBD);
                cmdBD.Parameters.AddWithValue("@C_NOTARIO", comboN.SelectedValue);
                SqlDataReader drBD = null;
                cnBD.Open();
                drBD = cmdBD.ExecuteReader();
                if (drBD.HasRows)
                {
                    // Only the first matching row is used.
                    drBD.Read();

                    // Typed after the empty send above, so organismo ends up holding just
                    // WOrganismo.
                    driver.FindElement(By.Name("organismo")).SendKeys(WOrganismo);

                    // The names pass through Varias.SacoAcentos before typing, while carnet and
                    // registry numbers below are sent unchanged.
                    driver.FindElement(By.Name("nombre")).SendKeys(Varias.SacoAcentos(drBD["NOMBRES"].ToString()));
                    driver.FindElement(By.Name("apellido")).SendKeys(Varias.SacoAcentos(drBD["APELLIDO"].ToString()));

                    driver.FindElement(By.Name("carnetauto")).SendKeys(drBD["CARNET"].ToString());
                    driver.FindElement(By.Name("registroauto")).SendKeys(drBD["C_REGISTRO"].ToString());

                    // SelectByValue throws when no option has that value, which ends the whole
                    // fill through the catch.
                    SelectElement element = new SelectElement(driver.FindElement(By.Id("partidoauto")));
                    element.SelectByValue(drBD["C_PARTIDO_NOTARIAL"].ToString());

                    // Provincias is split on commas, and the first item whose text contains the
                    // province name supplies its first character as the option value. For an item
                    // "B-Name" that value is "B". Only one-character values can be chosen this
                    // way, and when no item matches, the province select is left as it is.
                    char PaSeP = ',';
                    string[] PaLineas = Provincias.Split(PaSeP);
                    foreach (string PsLinea in PaLineas)
                    {
                        if (PsLinea.Contains(drBD["DESCRIPCION"].ToString()))
                        {
                            SelectElement elementProv = new SelectElement(driver.FindElement(By.Id("provinciaauto")));
                            elementProv.SelectByValue(PsLinea.Substring(0, 1));

                            break;
                        }
                    }

                    // Condition code 4 selects option "T"; every other code selects "A".
                    SelectElement elementCondicion = new SelectElement(driver.FindElement(By.Id("tituaut")));
                    if (Convert.ToInt32(drBD["C_CONDICION"].ToString()) == 4)
                        elementCondicion.SelectByValue("T");
                    else
                        elementCondicion.SelectByValue("A");
                }
                // cnBD, cmdBD and drBD are reassigned for each part below, so the notary
                // connection is closed before that reuse.
                cnBD.Close();

                // Each checked gestor's CASILLERO is appended to the same field. With two checked
                // gestores holding 12 and 34, the field receives "1234".
                if (dtGestores.Visible)
                { 
                    foreach (DataGridViewRow DdrFila in dtGestores.Rows)
                    {
                        if (Convert.ToBoolean(DdrFila.Cells["SEL_GESTOR"].Value))
                        {
                            driver.FindElement(By.Name("casillero")).SendKeys(DdrFila.Cells["CASILLERO"].Value.ToString());
                        }
                    }
                }

                // A checked row is treated as a party when ID_PARTE is not 0, and otherwise as a
                // participant when ID_PARTICIPANTE is not 0. A row with both at 0 is skipped.
                // Every row writes to the same first-person fields, so with several checked rows
                // the later text is appended after the earlier text.
                foreach (DataGridViewRow DdrFila in dtPartes.Rows)
                {
                    if (Convert.ToBoolean(DdrFila.Cells["SELECCION"].Value))
                    {
                        //PARTE
                        if (Convert.ToInt32(DdrFila.Cells["ID_PARTE"].Value.ToString()) != 0)
                        {
                            SQLBD = "SELECT PARTES.* FROM PARTES WHERE ID_PARTE = @ID_PARTE";
                            cnBD = new SqlConnection(Program.Variables.WBaseMG);
                            cmdBD = new SqlCommand(SQLBD, cnBD);
                            cmdBD.Parameters.AddWithValue("@ID_PARTE", DdrFila.Cells["ID_PARTE"].Value.ToString());
                            drBD = null;
                            cnBD.Open();
                            drBD = cmdBD.ExecuteReader();
                            if (drBD.HasRows)
                            {
                                drBD.Read();
                                // PERSONA_FISICA is parsed from its text, so it must read as True
                                // or False. True fills the person block and false fills the
                                // company block.
                                if (Convert.ToBoolean(drBD["PERSONA_FISICA"].ToString()))
                                {
                                    // Clicking per1 switches the page to the person fields before
                                    // they are filled.
                                    driver.FindElement(By.Name("per1")).Click();

                                    driver.FindElement(By.Name("apelli1")).SendKeys(Varias.SacoAcentos(drBD["APELLIDO"].ToString()));
                                    driver.FindElement(By.Name("nomb1")).SendKeys(Varias.SacoAcentos(drBD["NOMBRES"].ToString())); 

                                    //BUSCO DATOS DOCUMENTOS, FECH.NAC, MADRE ETC
                                    if (Convert.ToInt32(drBD["C_CLIENTE"].ToString()) > 0)
                                    {
                                        // The LEFT JOINs keep the client row even without
                                        // documents, so the birth date and the mother's names can
                                        // still be filled. Only the first returned row is used, and
                                        // the DESC order puts identity documents first.
                                        SQLBD = "SELECT T_DOCUMENTOS.C_DOCUMENTO, CLIENTES_DOCUMENTOS.DESCRIPCION AS DOCUMENTO, FEC_NAC, APELLIDO_MADRE, NOMBRES_MADRE, DGI FROM CLIENTES LEFT JOIN CLIENTES_DOCUMENTOS ON CLIENTES_DOCUMENTOS.C_CLIENTE = CLIENTES.C_CLIENTE LEFT JOIN T_DOCUMENTOS ON T_DOCUMENTOS.C_DOCUMENTO = CLIENTES_DOCUMENTOS.C_DOCUMENTO AND DOCUMENTO = 1 WHERE CLIENTES.C_CLIENTE = @C_CLIENTE ORDER BY T_DOCUMENTOS.DOCUMENTO DESC";
                                        // A second connection is needed because drBD is still open
                                        // on cnBD, and a connection with an open reader cannot run
                                        // another command here.
                                        SqlConnection cnBDC = new SqlConnection(Program.Variables.WBaseMG);
                                        SqlCommand cmdBDC = new SqlCommand(SQLBD, cnBDC);
                                        cmdBDC.Parameters.AddWithValue("@C_CLIENTE", drBD["C_CLIENTE"]);
                                        SqlDataReader drBDC = null;
                                        cnBDC.Open();
                                        drBDC = cmdBDC.ExecuteReader();
                                        if (drBDC.HasRows)
                                        {
                                            drBDC.Read();
                                            // Only the six codes in the switch map to options of
                                            // tipoDoc1; for example, code 96 selects option "3".
                                            // Any other code, including the null a LEFT JOIN gives
                                            // when there is no document, leaves the select
                                            // unchanged, but the number below is still typed.
                                            SelectElement elementTipoDoc = new SelectElement(driver.FindElement(By.Id("tipoDoc1")));

                                            switch (drBDC["C_DOCUMENTO"].ToString())
                                            {
                                                case "96":
                                                    elementTipoDoc.SelectByValue("3");
                                                    break;
                                                case "90":
                                                    elementTipoDoc.SelectByValue("2");
                                                    break;
                                                case "95":
                                                    elementTipoDoc.SelectByValue("4");
                                                    break;
                                                case "94":
                                                    elementTipoDoc.SelectByValue("6");
                                                    break;
                                                case "89":
                                                    elementTipoDoc.SelectByValue("7");
                                                    break;
                                                case "91":
                                                    elementTipoDoc.SelectByValue("5");
                                                    break;
                                            }

                                            // Dots and commas are removed, so "12.345.678" is
                                            // typed as "12345678".
                                            driver.FindElement(By.Name("nroDocumento1")).SendKeys(drBDC["DOCUMENTO"].ToString().Replace(".", "").Replace(",", ""));

                                            // An empty FEC_NAC, as from a database null, skips the
                                            // date. Dates in year 1900 or earlier are skipped too,
                                            // so a value such as 1900-01-01 is never typed.
                                            if (drBDC["FEC_NAC"].ToString() != "")
                                            { 
                                                if (Convert.ToDateTime(drBDC["FEC_NAC"].ToString()).Year > 1900)
                                                {
                                                    // Parts are typed without leading zeros. For 5 March
                                                    // 1980 the fields receive "5", "3" and "1980".
                                                    driver.FindElement(By.Name("dia_nacim1")).SendKeys(Convert.ToDateTime(drBDC["FEC_NAC"].ToString()).Day.ToString());
                                                    driver.FindElement(By.Name("mes_nacim1")).SendKeys(Convert.ToDateTime(drBDC["FEC_NAC"].ToString()).Month.ToString());
                                                    driver.FindElement(By.Name("anio_nacim1")).SendKeys(Convert.ToDateTime(drBDC["FEC_NAC"].ToString()).Year.ToString());
                                                }
                                            }

                                            driver.FindElement(By.Name("apellidoMaterno1")).SendKeys(Varias.SacoAcentos(drBDC["APELLIDO_MADRE"].ToString()));
                                            driver.FindElement(By.Name("nombreMaterno1")).SendKeys(Varias.SacoAcentos(drBDC["NOMBRES_MADRE"].ToString()));
                                        }
                                        // Closes the client connection while drBD on cnBD stays
                                        // open for the outer party row.
                                        cnBDC.Close();
                                    }
                                }
                                else
                                {
                                    // perj switches the page to the company fields. The company
                                    // name is taken from the party's APELLIDO column.
                                    driver.FindElement(By.Name("perj")).Click();

                                    driver.FindElement(By.Name("nombreSociedad")).SendKeys(Varias.SacoAcentos(drBD["APELLIDO"].ToString()));

                                    SQLBD = "SELECT * FROM CLIENTES_SOCIEDAD WHERE C_CLIENTE = @C_CLIENTE";
                                    SqlConnection cnBDC = new SqlConnection(Program.Variables.WBaseMG);
                                    SqlCommand cmdBDC = new SqlCommand(SQLBD, cnBDC);
                                    cmdBDC.Parameters.AddWithValue("@C_CLIENTE", drBD["C_CLIENTE"]);
                                    SqlDataReader drBDC = null;
                                    cnBDC.Open();
                                    drBDC = cmdBDC.ExecuteReader();
                                    if (drBDC.HasRows)
                                    {
                                        drBDC.Read();
                                        SelectElement elementTipoDoc = new SelectElement(driver.FindElement(By.Id("idTipoSocietario")));
                                        // C_SOCIEDAD_RPI is used directly as the option value of
                                        // idTipoSocietario. No row leaves that select untouched.
                                        elementTipoDoc.SelectByValue(drBDC["C_SOCIEDAD_RPI"].ToString());
                                        
                                    }
                                    // Only the reader is closed, so cnBDC stays open and can run
                                    // the next query without reopening.
                                    drBDC.Close();

                                    // Only the client's document with code 80 is read, and its
                                    // DESCRIPCION is split into three fields below.
                                    SQLBD = "SELECT * FROM CLIENTES_DOCUMENTOS WHERE CLIENTES_DOCUMENTOS.C_CLIENTE = @C_CLIENTE AND C_DOCUMENTO = 80";
                                    cmdBDC = new SqlCommand(SQLBD, cnBDC);
                                    cmdBDC.Parameters.AddWithValue("@C_CLIENTE", drBD["C_CLIENTE"]);
                                    drBDC = null;
                                    drBDC = cmdBDC.ExecuteReader();
                                    if (drBDC.HasRows)
                                    {
                                        drBDC.Read();
                                        // Hyphens are removed and the text is cut 2, 8 and 1
                                        // characters wide, so "20-12345678-9" becomes "20",
                                        // "12345678" and "9". A value shorter than 11 characters
                                        // makes Substring throw, and the catch ends the fill.
                                        string PsCUIT = drBDC["DESCRIPCION"].ToString().Replace("-", "").Trim();

                                        driver.FindElement(By.Name("cuit1")).SendKeys(PsCUIT.Substring(0, 2));
                                        driver.FindElement(By.Name("cuit2")).SendKeys(PsCUIT.Substring(2, 8));
                                        driver.FindElement(By.Name("cuit3")).SendKeys(PsCUIT.Substring(10, 1));
                                    }
                                    cnBDC.Close();
                                }
                            }
                            // Closes the party connection before the next checked row opens its
                            // own.
                            cnBD.Close();
                        }
                        else
                        {
                            //PARTICIPANTE
                            if (Convert.ToInt32(DdrFila.Cells["ID_PARTICIPANTE"].Value.ToString()) != 0)
                            {
                                // A participant always fills the person fields, with no company
                                // case. Apart from reading PARTICIPANTES, its steps match the
                                // party person branch above.
                                SQLBD = "SELECT * FROM PARTICIPANTES WHERE ID_PARTICIPANTE = @ID_PARTICIPANTE";
                                cnBD = new SqlConnection(Program.Variables.WBaseMG);
                                cmdBD = new SqlCommand(SQLBD, cnBD);
                                cmdBD.Parameters.AddWithValue("@ID_PARTICIPANTE", DdrFila.Cells["ID_PARTICIPANTE"].Value.ToString());
                                drBD = null;
                                cnBD.Open();
                                drBD = cmdBD.ExecuteReader();
                                if (drBD.HasRows)
                                {
                                    drBD.Read();
                                    driver.FindElement(By.Name("per1")).Click();

                                    driver.FindElement(By.Name("apelli1")).SendKeys(Varias.SacoAcentos(drBD["APELLIDO"].ToString()));
                                    driver.FindElement(By.Name("nomb1")).SendKeys(Varias.SacoAcentos(drBD["NOMBRES"].ToString()));

                                    //BUSCO DATOS DOCUMENTOS, FECH.NAC, MADRE ETC
                                    if (Convert.ToInt32(drBD["C_CLIENTE"].ToString()) > 0)
                                    {
                                        // Same client query as in the party branch; only its first
                                        // row is used.
                                        SQLBD = "SELECT T_DOCUMENTOS.C_DOCUMENTO, CLIENTES_DOCUMENTOS.DESCRIPCION AS DOCUMENTO, FEC_NAC, APELLIDO_MADRE, NOMBRES_MADRE, DGI FROM CLIENTES LEFT JOIN CLIENTES_DOCUMENTOS ON CLIENTES_DOCUMENTOS.C_CLIENTE = CLIENTES.C_CLIENTE LEFT JOIN T_DOCUMENTOS ON T_DOCUMENTOS.C_DOCUMENTO = CLIENTES_DOCUMENTOS.C_DOCUMENTO AND DOCUMENTO = 1 WHERE CLIENTES.C_CLIENTE = @C_CLIENTE ORDER BY T_DOCUMENTOS.DOCUMENTO DESC";
                                        SqlConnection cnBDC = new SqlConnection(Program.Variables.WBaseMG);
                                        SqlCommand cmdBDC = new SqlCommand(SQLBD, cnBDC);
                                        cmdBDC.Parameters.AddWithValue("@C_CLIENTE", drBD["C_CLIENTE"]);
                                        SqlDataReader drBDC = null;
                                        cnBDC.Open();
                                        drBDC = cmdBDC.ExecuteReader();
                                        if (drBDC.HasRows)
                                        {
                                            drBDC.Read();
                                            SelectElement elementTipoDoc = new SelectElement(driver.FindElement(By.Id("tipoDoc1")));

                                            switch (drBDC["C_DOCUMENTO"].ToString())
                                            {
                                                case "96":
                                                    elementTipoDoc.SelectByValue("3");
                                                    break;
                                                case "90":
                                                    elementTipoDoc.SelectByValue("2");
                                                    break;
                                                case "95":
                                                    elementTipoDoc.SelectByValue("4");
                                                    break;
                                                case "94":
                                                    elementTipoDoc.SelectByValue("6");
                                                    break;
                                                case "89":
                                                    elementTipoDoc.SelectByValue("7");
                                                    break;
                                                case "91":
                                                    elementTipoDoc.SelectByValue("5");
                                                    break;
                                            }

                                            driver.FindElement(By.Name("nroDocumento1")).SendKeys(drBDC["DOCUMENTO"].ToString().Replace(".", "").Replace(",", ""));

                                            if (drBDC["FEC_NAC"].ToString() != "")
                                            {
                                                if (Convert.ToDateTime(drBDC["FEC_NAC"].ToString()).Year > 1900)
                                                {
                                                    driver.FindElement(By.Name("dia_nacim1")).SendKeys(Convert.ToDateTime(drBDC["FEC_NAC"].ToString()).Day.ToString());
                                                    driver.FindElement(By.Name("mes_nacim1")).SendKeys(Convert.ToDateTime(drBDC["FEC_NAC"].ToString()).Month.ToString());
                                                    driver.FindElement(By.Name("anio_nacim1")).SendKeys(Convert.ToDateTime(drBDC["FEC_NAC"].ToString()).Year.ToString());
                                                }
                                            }

                                            driver.FindElement(By.Name("apellidoMaterno1")).SendKeys(Varias.SacoAcentos(drBDC["APELLIDO_MADRE"].ToString()));
                                            driver.FindElement(By.Name("nombreMaterno1")).SendKeys(Varias.SacoAcentos(drBDC["NOMBRES_MADRE"].ToString()));
                                        }
                                        cnBDC.Close();
                                    }
                                }
                                // Closes the participant connection before the next checked row.
                                cnBD.Close();
                            }
                        }
                    }
                }
            }
            catch 
            {
                MessageBox.Show("Error de Carga Página");
            }
        }

        private void OnlyNumbers_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void dtGestores_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Only an edit of the CASILLERO column is saved.
            if (e.ColumnIndex == CASILLERO.Index)
            {
                // A blank box is stored as "0" before the check, so clearing the cell saves 0
                // instead of showing the error.
                if (dtGestores.Rows[e.RowIndex].Cells["CASILLERO"].Value.ToString().Trim() == "")
                    dtGestores.Rows[e.RowIndex].Cells["CASILLERO"].Value = "0";

                // Only whole numbers are written. Any other text shows the message and leaves the
                // database row unchanged, while the cell keeps the typed text.
                if (Varias.EsEntero(dtGestores.Rows[e.RowIndex].Cells["CASILLERO"].Value.ToString()))
                {
                    SqlConnection cnBDA = new SqlConnection(Program.Variables.WBaseMG);
                    // The number is saved to the CLIENTES row named by the same grid row's
                    // C_CLIENTE cell.
                    string SQLBDA = "UPDATE CLIENTES SET CASILLERO = @CASILLERO WHERE C_CLIENTE = @C_CLIENTE";
                    SqlCommand cmdBDA = new SqlCommand(SQLBDA, cnBDA);
                    cmdBDA.Parameters.AddWithValue("@CASILLERO", dtGestores.Rows[e.RowIndex].Cells["CASILLERO"].Value.ToString());
                    cmdBDA.Parameters.AddWithValue("@C_CLIENTE", dtGestores.Rows[e.RowIndex].Cells["C_CLIENTE"].Value.ToString());
                    cnBDA.Open();
                    cmdBDA.ExecuteNonQuery();
                    cnBDA.Close();
                }
                else
                {
                    MessageBox.Show("Casillero del Gestor debe ser un campo numérico", "Control Casillero");
                }
            }
        }

        /// <summary>
        /// Opens the downloads page in a new browser after the same Cerrar_Driver step. Any failure
        /// starting Chrome or loading the page is swallowed without a message, unlike the form fill
        /// above.
        /// </summary>
        private void Descargas_Click(object sender, EventArgs e)
        {
            Cerrar_Driver();

            ChromeDriverService service = ChromeDriverService.CreateDefaultService();
            service.HideCommandPromptWindow = true;  // parametro para esconder consola
            ChromeOptions options = new ChromeOptions();

            try
            {
                driver = new ChromeDriver(service, options);
                driver.Navigate().GoToUrl("http://www.rpba.gov.ar/descargas/");
            }
            catch
            {
            }
        }
        /// <summary>
        /// Appends one row to dgTramites built from the current grid selections. C_TRAMITE picks
        /// the label: 1, 2 and 10 have one, and other codes leave TRAMITE empty. It also picks
        /// which grids feed the row. TIPO "P" stores the selected part as a party, and any other
        /// value stores it as a participant.
        /// </summary>
        private void Cargo_Tramite_Temp(Int32 C_TRAMITE, string TIPO)
        {
            int rowIndex;

            rowIndex = dgTramites.Rows.Add();
            // All four id cells start at 0, so a grid with nothing checked leaves 0 in the row
            // rather than an empty cell.
            dgTramites.Rows[rowIndex].Cells["TC_CLIENTE"].Value = 0;
            dgTramites.Rows[rowIndex].Cells["TC_INMUEBLE"].Value = 0;
            dgTramites.Rows[rowIndex].Cells["TC_PARTE"].Value = 0;
            dgTramites.Rows[rowIndex].Cells["TC_PARTICIPANTE"].Value = 0;
            dgTramites.Rows[rowIndex].Cells["TC_TRAMITE"].Value = C_TRAMITE;

            switch (C_TRAMITE)
            {
                case 1:
                    dgTramites.Rows[rowIndex].Cells["TRAMITE"].Value = "Dominio";
                    break;
                case 2:
                    dgTramites.Rows[rowIndex].Cells["TRAMITE"].Value = "Inhibición";
                    break;
                case 10:
                    dgTramites.Rows[rowIndex].Cells["TRAMITE"].Value = "Cesión";
                    break;
            }

            //GESTOR
            if (dtGestores.Visible)
            {
                // Each checked gestor overwrites the same two cells, so with several checked rows
                // the last one wins.
                foreach (DataGridViewRow DdrFila in dtGestores.Rows)
                {
                    if (Convert.ToBoolean(DdrFila.Cells["SEL_GESTOR"].Value))
                    {
                        dgTramites.Rows[rowIndex].Cells["TC_CLIENTE"].Value = DdrFila.Cells["C_CLIENTE"].Value.ToString();
                        dgTramites.Rows[rowIndex].Cells["TGESTOR"].Value = DdrFila.Cells["GESTOR"].Value.ToString();
                    }
                }
            }

            //INMUEBLE
            if (dgInmueble.Visible && C_TRAMITE == 1)
            {
                // Properties feed only trámite 1. As with gestores, the last checked property
                // overwrites earlier ones.
                foreach (DataGridViewRow DdrFila in dgInmueble.Rows)
                {
                    if (Convert.ToBoolean(DdrFila.Cells["SEL_INMUEBLE"].Value))
                    {
                        dgTramites.Rows[rowIndex].Cells["TC_INMUEBLE"].Value = DdrFila.Cells["C_INMUEBLE"].Value.ToString();
                        dgTramites.Rows[rowIndex].Cells["INMUEBLE"].Value = DdrFila.Cells["NOMENCLATURA"].Value.ToString();
                    }
                }
            }

            //PARTE
            if (dtPartes.Visible && C_TRAMITE != 1)
            { 
                // Parts feed every trámite except 1, and the part's name goes into the INMUEBLE
                // column. That column therefore shows either the property or the part, never both.
                foreach (DataGridViewRow DdrFila in dtPartes.Rows)
                {
                    if (Convert.ToBoolean(DdrFila.Cells["SELECCION"].Value))
                    {
                        // The same C_PARTE cell is stored as TC_PARTE or TC_PARTICIPANTE depending
                        // on TIPO. The other id stays at 0.
                        if (TIPO == "P")
                        {
                            dgTramites.Rows[rowIndex].Cells["TC_PARTE"].Value = DdrFila.Cells["C_PARTE"].Value.ToString();
                            dgTramites.Rows[rowIndex].Cells["INMUEBLE"].Value = DdrFila.Cells["PARTE"].Value.ToString();
                        }
                        else
                        {
                            dgTramites.Rows[rowIndex].Cells["TC_PARTICIPANTE"].Value = DdrFila.Cells["C_PARTE"].Value.ToString();
                            dgTramites.Rows[rowIndex].Cells["INMUEBLE"].Value = DdrFila.Cells["PARTE"].Value.ToString();
                        }
                    }
                }
            }

            // Colors every cell of the new row red, covering all columns present when it is added.
            for (int fj = 0; fj < dgTramites.Columns.Count; fj++)
                dgTramites.Rows[rowIndex].Cells[fj].Style.ForeColor = Color.Red;
        }

        /// <summary>
        /// components is disposed only when disposing is true and it exists. The base Form then
        /// releases its own resources in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
