/*
 * Drives the frmRPIFirma window end to end against seeded rows. Each test seeds a case through
 * Caso, and sometimes Otra_Sociedad, then opens the window on it through Ventana. It ticks rows in
 * the property and parties grids with Marcar and clicks a row of the forms list with Abrir. It
 * then checks the browser with Pagina, Radios and Ingreso. The ticks are made before Abrir because
 * the expected fields depend on which rows are ticked when the form row is clicked, and one test
 * shows that a later click uses the new ticks.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using OpenQA.Selenium;
using Xunit;

namespace OBRALOR.Tests
{
    /// <summary>
    /// Jobs F1-F12 of frmRPIFirma (signed web forms): the window as Program opens it, a click on a
    /// row of its forms list, and what the registry's page then holds. Codes 3000-3999.
    /// </summary>
    public class PruebasRPIFirma
    {
        /// <summary>
        /// The case key, inside the 3000-3999 range the constructor hands to Base.Borrar, so the
        /// case's rows are covered by that call.
        /// </summary>
        const int Asunto = 3001;

        // The case's property 3001 as each branch sends it: partido, circunscription XIV in digits,
        // and the N/L parts of chacra "12a", quinta "3", fracción "b", manzana "45c", parcela "7".
        static readonly string[] Nomenclatura = { "partidoInmueble=55", "circunscripcion=14", "seccion=B",
            "chacraN=12", "chacraL=a", "quintaN=3", "quintaL=", "fraccionN=", "fraccionL=b", "manzanaN=45",
            "manzanaL=c", "parcelaN=7", "parcelaL=", "subparcela=2" };
        /// <summary>
        /// Expected designacion values, leading space included, for the two ways a property is
        /// described: Urbana for C_SEGUN 1 (LOTE "9", CMANZ "45c") in F2, F6 and F10, and Plano for
        /// C_SEGUN 2 (DE_ACUERDO_A "123-45-1990", CPARC "7") in F3 and F7.
        /// </summary>
        const string Urbana = " Lote 9 Mza. 45c", Plano = " Plano 123-45-1990 Parc. 7 Mza. 45c";

        /// <summary>
        /// xUnit builds a new instance for every test, so this runs before each one.
        /// </summary>
        public PruebasRPIFirma()
        {
            // Passes the 3000-3999 range and the key column of every table that Caso,
            // Otra_Sociedad and F1 insert into. Any table seeded in a new test must be added here
            // or its rows are not passed on.
            Base.Borrar(3000, 3999, "ASUNTOS.C_ASUNTO", "NOTARIOS.C_NOTARIO", "NOTARIOS_CLAVES_WEB.C_NOTARIO",
                "INMPBA.C_INMUEBLE", "INMPBA_UF_UC.C_INMUEBLE", "INMPBA_PARTIDAS.C_INMUEBLE", "T_PARTIDAS.C_PARTIDA",
                "T_PARTES.C_PARTE", "PARTES.ID_PARTE", "T_PARTICIPANTES.C_PARTICIPANTE", "PARTICIPANTES.ID_PARTICIPANTE",
                "CLIENTES.C_CLIENTE", "CLIENTES_DOCUMENTOS.C_CLIENTE", "CLIENTES_SOCIEDAD.C_CLIENTE");
        }

        /// <summary>
        /// The case: its notary with RPIFD credentials (and another key that must not be used),
        /// reasons 3 and 7 (slot 2 NULL), folio 1234 of 2015, two properties (the first a plain lot
        /// with two partidas, the second with a UF/UC), and three parties: a person with a client (CUIT entered before the DNI), a
        /// company with CUIT and company type, and a person without a client.
        /// </summary>
        static void Caso(int Segun = 1)
        {
            // The notary's surname and names are not expected in any form shown here; the row
            // gives C_NOTARIO 3001 for the case and its keys.
            Base.Insertar("NOTARIOS", new { C_NOTARIO = 3001, APELLIDO = "Ramírez", NOMBRES = "Laura" });
            // Inserted before the RPIFD row so that F12's expected credentials show the key is
            // picked by C_CLAVE_WEB and not by position.
            Base.Insertar("NOTARIOS_CLAVES_WEB", new { C_NOTARIO = 3001, C_CLAVE_WEB = "SIESBA", USUARIO = "otro", CLAVE = "otra" });
            Base.Insertar("NOTARIOS_CLAVES_WEB", new { C_NOTARIO = 3001, C_CLAVE_WEB = "RPIFD", USUARIO = "lramirez", CLAVE = "clave3001" });
            // The expected motivosAgregados "3,7" shows the null ARBA2 and the zero ARBA4 and
            // ARBA5 are left out. FOLIO "1234" and the 2015 date give the expected "1234-2015-",
            // with nothing after the last dash. F2 nulls FECHA to get the load error.
            Base.Insertar("ASUNTOS", new { C_ASUNTO = Asunto, C_NOTARIO = 3001, C_JURISDICCION = 1, ACTO = "Compraventa",
                FECHA = new DateTime(2015, 6, 10), NUMERO = 123, FOLIO = "1234", ARBA1 = 3, ARBA2 = (int?)null, ARBA3 = 7, ARBA4 = 0, ARBA5 = 0 });
            // Segun picks the designation form of the ticked property: 1 (the default) gives
            // Urbana and the first tipoDesignacion radio, 2 gives Plano and the second.
            Inmueble(3001, "2", Segun);
            // A second property, never ticked: the fills must not repeat names or folio for it.
            Inmueble(3002, "3", 2);
            // Property 3002 has no partidas, so F1 expects its PARTIDA cell to read " ".
            Base.Insertar("INMPBA_UF_UC", new { C_INMUEBLE = 3002, NUMERO = 1 });
            Base.Insertar("T_PARTIDAS", new { C_PARTIDA = 3001, DESCRIPCION = "Urbana" });
            Base.Insertar("T_PARTIDAS", new { C_PARTIDA = 3002, DESCRIPCION = "Rural" });
            // Two partidas on one property; F1 expects both in one cell, each as type description
            // plus number, separated by '\n'.
            Base.Insertar("INMPBA_PARTIDAS", new { C_INMUEBLE = 3001, C_PARTIDA = 3001, DESCRIPCION = "055-012345" });
            Base.Insertar("INMPBA_PARTIDAS", new { C_INMUEBLE = 3001, C_PARTIDA = 3002, DESCRIPCION = "055-067890" });
            Base.Insertar("T_PARTES", new { C_PARTE = 3001, DESCRIPCION = "Vendedor" });
            Base.Insertar("T_PARTES", new { C_PARTE = 3002, DESCRIPCION = "Comprador" });
            Base.Insertar("T_PARTES", new { C_PARTE = 3003, DESCRIPCION = "Cedente" });
            // F1 expects this party as "Perez Jose Maria", with accents removed, while "Núñez"
            // below is expected as "Nuñez", so ñ is kept.
            Base.Insertar("PARTES", new { ID_PARTE = 3011, C_ASUNTO = Asunto, C_PARTE = 3001, C_CLIENTE = 3011, APELLIDO = "Pérez", NOMBRES = "José María", PERSONA_FISICA = true });
            // NOMBRES is empty, so the expected grid and form text is "Construccion Sur S.A. "
            // with a trailing space after the name.
            Base.Insertar("PARTES", new { ID_PARTE = 3012, C_ASUNTO = Asunto, C_PARTE = 3002, C_CLIENTE = 3012, APELLIDO = "Construcción Sur S.A.", NOMBRES = "", PERSONA_FISICA = false });
            // C_CLIENTE 0 has no CLIENTES row; F8 expects only its names to be sent.
            Base.Insertar("PARTES", new { ID_PARTE = 3013, C_ASUNTO = Asunto, C_PARTE = 3003, C_CLIENTE = 0, APELLIDO = "Núñez", NOMBRES = "Raúl", PERSONA_FISICA = true });
            // FEC_NAC and the mother's names feed F4: dia_nacim "5", mes_nacim "3", anio_nacim
            // "1975", apellidoMaterno "Gomez", nombreMaterno "Ines".
            Base.Insertar("CLIENTES", new { C_CLIENTE = 3011, APELLIDO = "Pérez", NOMBRES = "José María", FEC_NAC = new DateTime(1975, 3, 5), APELLIDO_MADRE = "Gómez", NOMBRES_MADRE = "Inés" });
            Base.Insertar("CLIENTES_DOCUMENTOS", new { C_CLIENTE = 3011, C_DOCUMENTO = 80, DESCRIPCION = "20-12345678-3" });
            // F4 expects nroDocumento "12345678" and tipoDoc "3" from this row, although the other
            // document row was inserted first.
            Base.Insertar("CLIENTES_DOCUMENTOS", new { C_CLIENTE = 3011, C_DOCUMENTO = 96, DESCRIPCION = "12.345.678" });
            Base.Insertar("CLIENTES", new { C_CLIENTE = 3012, APELLIDO = "Construcción Sur S.A." });
            // F5 expects cuit "30712345679": the same digits with the dashes removed.
            Base.Insertar("CLIENTES_DOCUMENTOS", new { C_CLIENTE = 3012, C_DOCUMENTO = 80, DESCRIPCION = "30-71234567-9" });
            // F5 expects tipoSocietario "4", the value of C_SOCIEDAD_RPI as stored.
            Base.Insertar("CLIENTES_SOCIEDAD", new { C_CLIENTE = 3012, C_SOCIEDAD_RPI = 4 });
        }

        /// <summary>A second company on the case, last in the parties grid, with its CUIT and company type.</summary>
        static void Otra_Sociedad()
        {
            // Must run after Caso, which holds the ASUNTOS row these PARTES refer to. It becomes
            // row 3 of dtPartes, the one F5 and F9 tick.
            Base.Insertar("T_PARTES", new { C_PARTE = 3004, DESCRIPCION = "Fiador" });
            Base.Insertar("PARTES", new { ID_PARTE = 3014, C_ASUNTO = Asunto, C_PARTE = 3004, C_CLIENTE = 3014, APELLIDO = "Inversora Norte S.R.L.", NOMBRES = "", PERSONA_FISICA = false });
            Base.Insertar("CLIENTES", new { C_CLIENTE = 3014, APELLIDO = "Inversora Norte S.R.L." });
            Base.Insertar("CLIENTES_DOCUMENTOS", new { C_CLIENTE = 3014, C_DOCUMENTO = 80, DESCRIPCION = "30-11122233-4" });
            // F9 expects tipoSocietario "7" and cuit "30111222334" from these rows.
            Base.Insertar("CLIENTES_SOCIEDAD", new { C_CLIENTE = 3014, C_SOCIEDAD_RPI = 7 });
        }

        /// <summary>
        /// Every property shares address, lot, plano and nomenclature; only the key, SUBPARCELA and
        /// C_SEGUN differ. That is why F1 shows the same CALLE_N_DEP and NOMENCLATURA text for both
        /// rows.
        /// </summary>
        static void Inmueble(int C_Inmueble, string Subparcela, int Segun)
        {
            // F1 expects CALLE_N_DEP "Calle 7 1450 2B" and NOMENCLATURA "XIV.B.45c.7", that is
            // CCIRC.CSECC.CMANZ.CPARC. The forms expect the split values listed in Nomenclatura.
            Base.Insertar("INMPBA", new { C_INMUEBLE = C_Inmueble, C_ASUNTO = Asunto, CALLE = "Calle 7", NRO = "1450", PISO = "2B",
                CODIGO = 55, CCIRC = "XIV", CSECC = "B", CHACRA = "12a", QUINTA = "3", FRACC = "b", CMANZ = "45c", CPARC = "7",
                SUBPARCELA = Subparcela, C_SEGUN = Segun, LOTE = "9", DE_ACUERDO_A = "123-45-1990",
                MEDLIN = "NE 10 m con lote 8", SUPERFICIE = "300 m2" });
        }

        /// <summary>The user ticks a row's check box in one of the case's grids.</summary>
        static void Marcar(Ventana v, string Grilla, int Fila)
        {
            DataGridView g = v.Campo<DataGridView>(Grilla);
            // The property grid's check column is SEL_INMUEBLE; dtPartes uses SELECCION. The F4_F5
            // test clicks a ticked row a second time to untick it.
            Ventana.Clic(g, Fila, Grilla == "dgInmueble" ? "SEL_INMUEBLE" : "SELECCION");
        }

        /// <summary>The user scrolls the forms list to the row and clicks it.</summary>
        static void Abrir(Ventana v, int Fila)
        {
            DataGridView g = v.Campo<DataGridView>("DtForms");
            // The row is scrolled into view first, since the forms list has 27 rows and later ones
            // may be off screen.
            g.FirstDisplayedScrollingRowIndex = Fila;
            // Lets the grid handle the scroll before the click is made on the row.
            Application.DoEvents();
            Ventana.Clic(g, Fila, "DESC");
        }

        /// <summary>The page the browser was left on, and the value each named field holds.</summary>
        static void Pagina(Ventana v, string Direccion, params string[] Campos)
        {
            // Direccion carries the query string too, for example
            // "certDominioMatriculado.html?tramite=urgente", so the form kind and the urgency are
            // checked along with the page.
            Assert.EndsWith("/RegPropNew/solicitudes/" + Direccion, v.Driver.Url);
            // Each expected entry must hold an '='. The part up to and including it is kept and
            // the page's value for that name is appended, so "apellido=Perez" becomes "apellido="
            // plus the page's value, and a mismatch points to the field. With no entries only the
            // address is checked.
            Assert.Equal(Campos, Campos.Select(c => c.Substring(0, c.IndexOf('=') + 1) + v.Valor(c.Substring(0, c.IndexOf('=')))).ToArray());
        }

        /// <summary>Which of the radios sharing an id are checked.</summary>
        static bool[] Radios(Ventana v, string Id)
        {
            // One entry per element with that id, in page order; { true, false } means the first
            // radio is checked.
            return v.Driver.FindElements(By.Id(Id)).Select(e => e.Selected).ToArray();
        }

        /// <summary>What the sign-in sent: the address of the page it submitted to, back in the history.</summary>
        static string Ingreso(Ventana v)
        {
            // Goes back at most six pages, stopping on the first address that holds
            // josso_username. If none is found, the page reached after six steps is returned and
            // the caller's Contains check fails.
            for (int i = 0; i < 6 && !v.Driver.Url.Contains("josso_username"); i++)
                v.Driver.Navigate().Back();
            return v.Driver.Url;
        }

        [Fact]
        public void F1_Abre_formularios_inmuebles_y_partes_y_sin_asunto_solo_la_lista()
        {
            Caso();
            Base.Insertar("T_PARTICIPANTES", new { C_PARTICIPANTE = 3001, DESCRIPCION = "Asentimiento" });
            Base.Insertar("PARTICIPANTES", new { ID_PARTICIPANTE = 3021, C_ASUNTO = Asunto, C_PARTICIPANTE = 3001, C_TIPO_PARTICIPANTE = 1, C_CLIENTE = 0, APELLIDO = "Sosa", NOMBRES = "Ana" });
            using (Ventana v = new Ventana("frmRPIFirma", Asunto))
            {
                // Reads the DESC text of every row in the forms list; the later tests open rows by
                // these indexes.
                string[] formularios = v.Campo<DataGridView>("DtForms").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["DESC"].Value.ToString()).ToArray();
                Assert.Equal(27, formularios.Length);
                Assert.Equal("Certificado de Dominio Inmueble  no Matriculado (Ley 2378) - Trámite Simple", formularios[0]);
                Assert.Equal("Estado de las solicitudes realizadas por número de operación o rango de fechas", formularios[26]);
                // With a case, the panel holding the property and parties grids is shown; the
                // window opened with case 0 below hides it.
                Assert.True(v.Campo<SplitContainer>("Contenedor").Panel2.Visible);

                // Expects the properties in SUBPARCELA order, so 3001 (subparcela "2") comes
                // before 3002 (subparcela "3").
                DataGridView inm = v.Campo<DataGridView>("dgInmueble");
                // One row per property, its partidas one per line (in either order: the query sorts by SUBPARCELA only).
                Assert.Equal(new[] { "3001|Calle 7 1450 2B|XIV.B.45c.7|Rural 055-067890,Urbana 055-012345", "3002|Calle 7 1450 2B|XIV.B.45c.7| " },
                    inm.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["C_INMUEBLE"].Value + "|" + r.Cells["CALLE_N_DEP"].Value + "|"
                        + r.Cells["NOMENCLATURA"].Value + "|" + string.Join(",", r.Cells["PARTIDA"].Value.ToString().Split('\n').OrderBy(x => x))).ToArray());
                // The participant is not a party: only PARTES are listed, accents removed.
                Assert.Equal(new[] { "Vendedor|Perez Jose Maria", "Comprador|Construccion Sur S.A. ", "Cedente|Nuñez Raul" },
                    v.Campo<DataGridView>("dtPartes").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["TIPO"].Value + "|" + r.Cells["PARTE"].Value).ToArray());

                // Ticking a property unticks the other.
                Marcar(v, "dgInmueble", 0);
                Marcar(v, "dgInmueble", 1);
                // Only the last ticked property stays ticked.
                Assert.Equal(new[] { false, true }, inm.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToBoolean(r.Cells["SEL_INMUEBLE"].Value)).ToArray());
                // No message box was raised while loading or ticking.
                Assert.Empty(v.Mensajes);
            }
            // Case 0 has no ASUNTOS row; the window still lists all 27 forms.
            using (Ventana v = new Ventana("frmRPIFirma", 0))
            {
                Assert.Equal("Forumularios de Provincia de Buenos Aires", v.Form.Text);
                // The expected width is that of the window with the grids' panel hidden.
                Assert.Equal(466, v.Form.Width);
                Assert.False(v.Campo<SplitContainer>("Contenedor").Panel2.Visible);
                Assert.Equal(27, v.Campo<DataGridView>("DtForms").Rows.Count);
            }
        }

        [Fact]
        public void F2_Certificado_de_dominio_no_matriculado()
        {
            Caso();
            using (Ventana v = new Ventana("frmRPIFirma", Asunto))
            {
                Marcar(v, "dgInmueble", 0);
                Marcar(v, "dtPartes", 0);
                Marcar(v, "dtPartes", 1);
                // Row 0 is the simple-procedure version of the unregistered-domain certificate.
                // The ticked property and both ticked parties fill it, the parties joined with ",
                // " into titularDominio1.
                Abrir(v, 0);
                Pagina(v, "certDominioNoMatriculado.html?tramite=simple", new[] { "motivosAgregados=3,7",
                    "inscripcionDominioFolioAnioLegajoDH=1234-2015-", "designacion=" + Urbana, "medidasYLinderos=NE 10 m con lote 8",
                    "superficie=300 m2", "titularDominio1=Perez Jose Maria, Construccion Sur S.A. " }.Concat(Nomenclatura).ToArray());
                // C_SEGUN 1 checks the first designation radio.
                Assert.Equal(new[] { true, false }, Radios(v, "tipoDesignacion"));
                Assert.Empty(v.Mensajes);

                // A case without a date: the folio-year field can't be built and the user is told.
                Base.Ejecutar("UPDATE ASUNTOS SET FECHA = NULL WHERE C_ASUNTO = @A", new { A = Asunto });
                Abrir(v, 0);
                // Exactly one message is expected, with this text, for the case without a date.
                Assert.Equal(new[] { "Error de Carga Página" }, v.Mensajes);
            }
        }

        [Fact]
        public void F3_Certificado_de_dominio_matriculado_segun_plano()
        {
            // C_SEGUN 2, so the Plano designation and the second radio are expected.
            Caso(2);
            using (Ventana v = new Ventana("frmRPIFirma", Asunto))
            {
                Marcar(v, "dgInmueble", 0);
                Marcar(v, "dtPartes", 2);
                // Row 3 is the urgent version of the registered-domain certificate. It expects
                // titularesYObservaciones in place of folio, measurements and area.
                Abrir(v, 3);
                Pagina(v, "certDominioMatriculado.html?tramite=urgente", new[] { "motivosAgregados=3,7", "designacion=" + Plano,
                    "titularesYObservaciones=Nuñez Raul" }.Concat(Nomenclatura).ToArray());
                Assert.Equal(new[] { false, true }, Radios(v, "tipoDesignacionT"));
            }
        }

        [Fact]
        public void F4_Certificado_de_anotaciones_personales_de_la_primera_persona_marcada()
        {
            Caso();
            using (Ventana v = new Ventana("frmRPIFirma", Asunto))
            {
                Marcar(v, "dtPartes", 0);
                Marcar(v, "dtPartes", 2);
                // Two persons are ticked (rows 0 and 2); only the first ticked one, row 0, fills
                // the form.
                Abrir(v, 6);
                // The DNI (96 -> "3") comes before the CUIT; dots removed; 5 March 1975 without zeros.
                Pagina(v, "certAnotacionesPersona.html?acto=inhibicion&tramite=simple", "apellido=Perez", "nombre=Jose Maria",
                    "tipoDoc=3", "nroDocumento=12345678", "dia_nacim=5", "mes_nacim=3", "anio_nacim=1975",
                    "apellidoMaterno=Gomez", "nombreMaterno=Ines");
            }
        }

        [Fact]
        public void F5_Certificado_de_inhibicion_de_sociedad()
        {
            Caso();
            Otra_Sociedad();
            using (Ventana v = new Ventana("frmRPIFirma", Asunto))
            {
                // Both companies ticked: the form holds one, the first.
                Marcar(v, "dtPartes", 1);
                // Rows 1 and 3 are both companies; the expected fields come from row 1.
                Marcar(v, "dtPartes", 3);
                Abrir(v, 8);
                Pagina(v, "certInhibicionSociedad.html?tramite=simple", "motivosAgregados=3,7",
                    "nombreSociedad=Construccion Sur S.A.", "cuit=30712345679", "tipoSocietario=4");
            }
        }

        [Fact]
        public void F4_F5_Una_sociedad_en_el_de_personas_y_una_persona_en_el_de_sociedades_no_se_envian()
        {
            Caso();
            using (Ventana v = new Ventana("frmRPIFirma", Asunto))
            {
                Marcar(v, "dtPartes", 1);
                // Row 1 is the company, opened on the persons form: no name or document fields are
                // filled.
                Abrir(v, 4);
                Pagina(v, "certAnotacionesPersona.html?acto=cesion&tramite=simple", "apellido=", "nombre=", "nroDocumento=");
                // Clicking row 1 again unticks it, so only the person in row 0 is ticked when the
                // companies form is opened.
                Marcar(v, "dtPartes", 1);
                Marcar(v, "dtPartes", 0);
                Abrir(v, 9);
                // The case's reasons are still sent even though no company is ticked.
                Pagina(v, "certInhibicionSociedad.html?tramite=urgente", "motivosAgregados=3,7", "nombreSociedad=", "cuit=");
            }
        }

        [Fact]
        public void F6_Informe_de_dominio_matriculado()
        {
            Caso();
            using (Ventana v = new Ventana("frmRPIFirma", Asunto))
            {
                Marcar(v, "dgInmueble", 0);
                Marcar(v, "dtPartes", 1);
                // Row 10 takes a company as holder; its text keeps the trailing space from the
                // empty NOMBRES.
                Abrir(v, 10);
                Pagina(v, "infDominioMatriculado.html?tramite=simple", new[] { "designacion=" + Urbana,
                    "titularesYObservaciones=Construccion Sur S.A. " }.Concat(Nomenclatura).ToArray());
                // Both radio groups show their first option for C_SEGUN 1.
                Assert.Equal(new[] { true, false }, Radios(v, "tipoDesign"));
                Assert.Equal(new[] { true, false }, Radios(v, "tipoDesignacionT"));
            }
        }

        [Fact]
        public void F7_Informe_de_dominio_no_matriculado()
        {
            Caso(2);
            using (Ventana v = new Ventana("frmRPIFirma", Asunto))
            {
                Marcar(v, "dgInmueble", 0);
                Marcar(v, "dtPartes", 0);
                // Row 13 puts the ticked party in continuacion and expects the folio with the
                // Plano designation.
                Abrir(v, 13);
                Pagina(v, "infDominioNoMatriculado.html?tramite=urgente", new[] { "inscripcionDominioFolioAnioLegajoDH=1234-2015-",
                    "designacion=" + Plano, "medidasYLinderos=NE 10 m con lote 8", "superficie=300 m2",
                    "continuacion=Perez Jose Maria" }.Concat(Nomenclatura).ToArray());
                Assert.Equal(new[] { false, true }, Radios(v, "tipoDesignacion"));
            }
        }

        [Fact]
        public void F8_Informe_de_anotaciones_personales_de_persona_sin_cliente()
        {
            Caso();
            using (Ventana v = new Ventana("frmRPIFirma", Asunto))
            {
                Marcar(v, "dtPartes", 2);
                // Party 2 has C_CLIENTE 0, so no document or birth data is available.
                Abrir(v, 14);
                // Without a client record only the names are sent; the document type stays the page's.
                Pagina(v, "infAnotacionesPersona.html?acto=cesion&tramite=simple", "apellido=Nuñez", "nombre=Raul",
                    "tipoDoc=1", "nroDocumento=", "anio_nacim=", "apellidoMaterno=");
            }
        }

        [Fact]
        public void F9_Informe_de_inhibicion_de_sociedad()
        {
            Caso();
            Otra_Sociedad();
            using (Ventana v = new Ventana("frmRPIFirma", Asunto))
            {
                // Only the second company ticked: it is sent, not the first one on the case.
                Marcar(v, "dtPartes", 3);
                // Row 3 alone is ticked, so the second company is sent even though another company
                // comes first on the case.
                Abrir(v, 19);
                Pagina(v, "infInhibicionSociedad.html?tramite=urgente", "nombreSociedad=Inversora Norte S.R.L.",
                    "tipoSocietario=7", "cuit=30111222334");
            }
        }

        [Fact]
        public void F10_Copia_de_dominio()
        {
            Caso();
            using (Ventana v = new Ventana("frmRPIFirma", Asunto))
            {
                Marcar(v, "dgInmueble", 0);
                Abrir(v, 22);
                // Besides the nomenclature, row 22 expects only the designation; its address
                // carries inmueble=noMatriculado.
                Pagina(v, "copiaDominio.html?inmueble=noMatriculado&tramite=simple", new[] { "designacion=" + Urbana }.Concat(Nomenclatura).ToArray());
                Assert.Equal(new[] { true, false }, Radios(v, "tipoDesign"));
                Assert.Equal(new[] { true, false }, Radios(v, "tipoDesignacionT"));
            }
        }

        [Fact]
        public void F11_Indice_de_titulares()
        {
            Caso();
            using (Ventana v = new Ventana("frmRPIFirma", Asunto))
            {
                Marcar(v, "dgInmueble", 0);
                Abrir(v, 25);
                // Only the nomenclature fields are expected for row 25.
                Pagina(v, "indiceTitulares.html?tramite=urgente", Nomenclatura);
            }
        }

        [Fact]
        public void F12_Estado_de_solicitudes_ingresa_con_las_claves_RPIFD_del_notario()
        {
            Caso();
            using (Ventana v = new Ventana("frmRPIFirma", Asunto))
            {
                // Row 26, the last form, needs no ticks; its page shows empty search fields.
                Abrir(v, 26);
                Pagina(v, "estadoSolicitudes.html", "numeroOperacion=", "fechaDesde=", "fechaHasta=");
                // The credentials are those of the RPIFD row, not the SIESBA row inserted first.
                Assert.Contains("/josso/ingreso.html?josso_username=lramirez&josso_password=clave3001&Ingresar=", Ingreso(v));
            }
        }

        [Fact]
        public void Notario_sin_claves_RPIFD_ingresa_en_blanco_y_sigue()
        {
            Caso();
            // Only the RPIFD row is removed; the SIESBA row stays and is expected not to be used.
            Base.Ejecutar("DELETE FROM NOTARIOS_CLAVES_WEB WHERE C_NOTARIO = @N AND C_CLAVE_WEB = @C", new { N = 3001, C = "RPIFD" });
            using (Ventana v = new Ventana("frmRPIFirma", Asunto))
            {
                Abrir(v, 26);
                Pagina(v, "estadoSolicitudes.html");
                // The sign-in is still submitted, with an empty user and password, and the test
                // then expects no message.
                Assert.Contains("/josso/ingreso.html?josso_username=&josso_password=&Ingresar=", Ingreso(v));
                Assert.Empty(v.Mensajes);
            }
        }
    }
}
