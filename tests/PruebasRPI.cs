/*
 * Each test calls Caso to clear codes 1000-1999 and reload case 1001, applies any UPDATE it needs,
 * and only then creates the Ventana for frmRPI. Tildar ticks the agent, the properties and the
 * parts with simulated clicks, and Boton presses a form button. The asserts then read the window's
 * grids, the caught message texts, or the web form fields through the form's Chrome driver.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using Xunit;

namespace OBRALOR.Tests
{
    /// <summary>
    /// Jobs R1-R15 of frmRPI through the real window, on a case of its own (codes 1000-1999):
    /// notary 1001 (Buenos Aires, titular) and 1002 (Córdoba, adscripto), agent 1001, two
    /// properties (1001 by title, 1002 by plan), a person party, a company party, a participant.
    /// </summary>
    public class PruebasRPI
    {
        const string Mail1 = "nunez@escribania.test", Mail2 = "otero@escribania.test";

        /// <summary>Borra el rango 1000-1999 y carga el asunto 1001.</summary>
        static void Caso()
        {
            // Every table the case touches is cleared over the whole range, so rows left by an
            // earlier, unfinished run cannot leak into this test.
            Base.Borrar(1000, 1999, "ASUNTOS.C_ASUNTO", "NOTARIOS.C_NOTARIO", "NOTARIOS_EMAIL.C_NOTARIO",
                "INMPBA.C_INMUEBLE", "INMPBA_PARTIDAS.C_INMUEBLE", "INMPBA_UF_UC.C_INMUEBLE",
                "T_PARTIDAS.C_PARTIDA", "T_PARTES.C_PARTE", "PARTES.ID_PARTE",
                "T_PARTICIPANTES.C_PARTICIPANTE", "PARTICIPANTES.ID_PARTICIPANTE",
                "CLIENTES.C_CLIENTE", "CLIENTES_CATEGORIAS.C_CLIENTE", "CLIENTES_DOCUMENTOS.C_CLIENTE",
                "CLIENTES_SOCIEDAD.C_CLIENTE", "T_TRAMITE.C_TRAMITE", "TRAMITES.ID_TRAMITE");

            // For notary 1001, condition 4 and jurisdiction 1 appear in the web forms as titular
            // "T" and province "B". For notary 1002, condition 2 and jurisdiction 22 appear as "A"
            // and "X" in R8.
            Base.Insertar("NOTARIOS", new { C_NOTARIO = 1001, PREFIJO = "Esc. Núñez (1001)", APELLIDO = "Núñez", NOMBRES = "José María", CARNET = "5678", C_REGISTRO = 12, C_CONDICION = 4, C_PARTIDO_NOTARIAL = 45, JURISDICCION = 1 });
            Base.Insertar("NOTARIOS", new { C_NOTARIO = 1002, PREFIJO = "Esc. Otero (1002)", APELLIDO = "Otero", NOMBRES = "Ana", CARNET = "91", C_REGISTRO = 3, C_CONDICION = 2, C_PARTIDO_NOTARIAL = 7, JURISDICCION = 22 });
            Base.Insertar("NOTARIOS_EMAIL", new { C_NOTARIO = 1001, DESCRIPCION = Mail1 });
            Base.Insertar("NOTARIOS_EMAIL", new { C_NOTARIO = 1002, DESCRIPCION = Mail2 });
            // The tests expect ARBA1 3 and ARBA2 17 as the two reasons preselected in the 750
            // forms, with the NULL and zero ARBA columns adding none. ARBA_INFORME 21 is the
            // single reason of the 752 and 754 forms, and ARBA1 3 is the reason of 751PHJ. FOLIO
            // 345 and the year of FECHA fill folioins and anioins.
            Base.Insertar("ASUNTOS", new { C_ASUNTO = 1001, C_NOTARIO = 1001, C_JURISDICCION = 1, ACTO = "Compraventa", FECHA = new DateTime(2019, 8, 20), NUMERO = 321, FOLIO = "345", ARBA1 = 3, ARBA2 = 17, ARBA3 = (int?)null, ARBA4 = 0, ARBA5 = 0, ARBA_INFORME = 21 });

            // Agentes: solo la categoría 3 con casillero aparece.
            Cliente(1001, "Gestoría Ríos", "Ríos", "Tomás", 1234, 3);
            // A casillero of 0 counts as none, so R1 expects this agent to be left out.
            Cliente(1002, "Sin casillero", "Paz", "Eva", 0, 3);
            // This client has a casillero but category 1, so it is left out too.
            Cliente(1003, "Otra categoria", "Luna", "Raul", 555, 1);
            Cliente(1011, "", "Pérez", "Juan", 0, 1, new DateTime(1980, 5, 7), "Gómez", "Inés");
            // This is the company party: APELLIDO holds its name and NOMBRES is empty.
            Cliente(1012, "", "Agropecuaria Santa Lucía SA", "", 0, 1);
            Cliente(1013, "", "Sánchez", "Lucía", 0, 1, new DateTime(1975, 11, 23), "Díaz", "Rosa");
            // El CUIT antes del DNI: el formulario lleva el documento de identidad.
            Base.Insertar("CLIENTES_DOCUMENTOS", new { C_CLIENTE = 1011, C_DOCUMENTO = 80, DESCRIPCION = "20-12345678-6" });
            // Type 96 "12.345.678" reaches the web form as tipoDoc 3 with number 12345678, without
            // dots. Client 1013's type 90 "5.432.100" gives tipoDoc 2 and 5432100.
            Base.Insertar("CLIENTES_DOCUMENTOS", new { C_CLIENTE = 1011, C_DOCUMENTO = 96, DESCRIPCION = "12.345.678" });
            // This CUIT is split at its dashes into cuit1 30, cuit2 71234567 and cuit3 8 (see
            // Sociedad).
            Base.Insertar("CLIENTES_DOCUMENTOS", new { C_CLIENTE = 1012, C_DOCUMENTO = 80, DESCRIPCION = "30-71234567-8" });
            Base.Insertar("CLIENTES_DOCUMENTOS", new { C_CLIENTE = 1013, C_DOCUMENTO = 90, DESCRIPCION = "5.432.100" });
            // C_SOCIEDAD_RPI 14 is expected unchanged as idTipoSocietario.
            Base.Insertar("CLIENTES_SOCIEDAD", new { C_CLIENTE = 1012, C_SOCIEDAD_RPI = 14 });

            // Property 1001 is by title (C_SEGUN 1). The forms expect circunscripcion 14 for XIV,
            // chacra 5 and b, quinta 8 and empty, fracción empty and c, manzana 12 and a, parcela
            // 3 and empty. They also expect matricula 12345 from INSCRIPCION without its dot,
            // designation " Lote 9 Mza. 12a", and ufins 7 from INMPBA_UF_UC.
            Base.Insertar("INMPBA", new { C_INMUEBLE = 1001, C_ASUNTO = 1001, CALLE = "Calle 7 ", NRO = "1234", PISO = "2B", CODIGO = 45, INSCRIPCION = "12.345", CCIRC = "XIV", CSECC = "B", CHACRA = "5b", QUINTA = "8", FRACC = "c", CMANZ = "12a", CPARC = "3", SUBPARCELA = "0001", C_SEGUN = 1, LOTE = "9", DE_ACUERDO_A = "45-12-80", SERIE = "A", MEDLIN = "10 x 30 m", SUPERFICIE = "300 m2" });
            // Property 1002 is by plan (C_SEGUN 2). III becomes 3, quinta 2c splits into 2 and c,
            // parcela 7b into 7 and b, and the designation reads " Plano 7-123-95 Parc. 7b Mza.
            // 40". Its empty PISO leaves a trailing space in the grid's address.
            Base.Insertar("INMPBA", new { C_INMUEBLE = 1002, C_ASUNTO = 1001, CALLE = "Av. Mitre", NRO = "500", PISO = "", CODIGO = 7, INSCRIPCION = "98765", CCIRC = "III", CSECC = "A", CHACRA = "", QUINTA = "2c", FRACC = "", CMANZ = "40", CPARC = "7b", SUBPARCELA = "0002", C_SEGUN = 2, LOTE = "", DE_ACUERDO_A = "7-123-95", SERIE = "", MEDLIN = "8,66 x 40", SUPERFICIE = "346,40 m2" });
            Base.Insertar("INMPBA_UF_UC", new { C_INMUEBLE = 1001, NUMERO = 7 });
            Base.Insertar("T_PARTIDAS", new { C_PARTIDA = 1001, DESCRIPCION = "ARBA" });
            Base.Insertar("T_PARTIDAS", new { C_PARTIDA = 1002, DESCRIPCION = "Municipal" });
            Base.Insertar("INMPBA_PARTIDAS", new { C_INMUEBLE = 1001, C_PARTIDA = 1001, DESCRIPCION = "045-123456" });
            Base.Insertar("INMPBA_PARTIDAS", new { C_INMUEBLE = 1001, C_PARTIDA = 1002, DESCRIPCION = "7788" });
            Base.Insertar("INMPBA_PARTIDAS", new { C_INMUEBLE = 1002, C_PARTIDA = 1001, DESCRIPCION = "007-000111" });

            Base.Insertar("T_PARTES", new { C_PARTE = 1001, DESCRIPCION = "Vendedor" });
            Base.Insertar("T_PARTES", new { C_PARTE = 1002, DESCRIPCION = "Comprador" });
            // For this natural person the tests expect per1 checked; for the company on the next
            // line they expect perj.
            Base.Insertar("PARTES", new { ID_PARTE = 1001, C_ASUNTO = 1001, C_PARTE = 1001, C_CLIENTE = 1011, APELLIDO = "Pérez", NOMBRES = "Juan", PERSONA_FISICA = true });
            Base.Insertar("PARTES", new { ID_PARTE = 1002, C_ASUNTO = 1001, C_PARTE = 1002, C_CLIENTE = 1012, APELLIDO = "Agropecuaria Santa Lucía SA", NOMBRES = "", PERSONA_FISICA = false });
            Base.Insertar("T_PARTICIPANTES", new { C_PARTICIPANTE = 1001, DESCRIPCION = "Apoderado" });
            // R1 expects this Apoderado participant twice after the parts, as "Apoderado
            // (Inhibición)" and "Apoderado (Cesión)".
            Base.Insertar("PARTICIPANTES", new { ID_PARTICIPANTE = 1001, C_ASUNTO = 1001, C_PARTICIPANTE = 1001, C_TIPO_PARTICIPANTE = 1001, C_CLIENTE = 1013, APELLIDO = "Sánchez", NOMBRES = "Lucía" });

            Base.Insertar("T_TRAMITE", new { C_TRAMITE = 1001, DESCRIPCION = "Certificado de dominio" });
            Base.Insertar("T_TRAMITE", new { C_TRAMITE = 1002, DESCRIPCION = "Inhibición" });
            // This tramite has classification 1, an agent, property 1001 and part 1001. Its
            // registration date, not the delivery date five days earlier, is the one R1 expects in
            // FECHA_ENTREGA_O_REGISTRO.
            Tramite(1001, 1001, 1, 1001, 1001, 1001, 0, new DateTime(2021, 3, 15), new DateTime(2021, 4, 2), 12345.5m);
            // This tramite has no agent, property or part, only participant 1001. R1 expects its
            // year-1900 dates as null cells and its agent as empty text.
            Tramite(1002, 1002, 1, 0, 0, 0, 1001, new DateTime(1900, 1, 1), new DateTime(1900, 1, 1), 0m);
            // Classification 2 keeps this tramite out of the grid, which R1 expects to hold two
            // rows.
            Tramite(1003, 1002, 2, 1001, 0, 1002, 0, new DateTime(2021, 5, 1), new DateTime(2021, 6, 1), 10m);
        }

        static void Cliente(int C, string Prefijo, string Apellido, string Nombres, int Casillero, int Categoria,
            DateTime? Nacimiento = null, string ApMadre = null, string NomMadre = null)
        {
            Base.Insertar("CLIENTES", new { C_CLIENTE = C, PREFIJO = Prefijo, APELLIDO = Apellido, NOMBRES = Nombres, CASILLERO = Casillero, FEC_NAC = Nacimiento, APELLIDO_MADRE = ApMadre, NOMBRES_MADRE = NomMadre });
            Base.Insertar("CLIENTES_CATEGORIAS", new { C_CLIENTE = C, C_CATEGORIA = Categoria });
        }

        static void Tramite(int Id, int Tipo, int Clasificacion, int Gestor, int Inmueble, int Parte, int Participante,
            DateTime Registro, DateTime Devolucion, decimal Monto)
        {
            // FECHA_ENTREGA is set five days before FECHA_REGISTRO, so the asserts show which of
            // the two the grid reads. The sellado and diligencia amounts are the same for every
            // tramite.
            Base.Insertar("TRAMITES", new { ID_TRAMITE = Id, C_ASUNTO = 1001, C_TRAMITE = Tipo, CLASIFICACION = Clasificacion, C_CLIENTE = Gestor, C_INMUEBLE = Inmueble, C_PARTE = Parte, C_PARTICIPANTE = Participante, FECHA_ENTREGA = Registro.AddDays(-5), FECHA_REGISTRO = Registro, FECHA_DEVOLUCION = Devolucion, MONTO_ACORDADO = Monto, MONTO_SELLADO = 1500m, MONTO_DILIGENCIA = 0.75m, NRO_TRAMITE = "A-" + Id, OBSERVACION = "obs " + Id });
        }

        static DataGridView Grilla(Ventana v, string Nombre) { return v.Campo<DataGridView>(Nombre); }

        static object Celda(Ventana v, string Grilla_, int Fila, string Columna) { return Grilla(v, Grilla_).Rows[Fila].Cells[Columna].Value; }

        /// <summary>La fila del agente 1001 (la grilla lista los agentes de toda la base), a la vista.</summary>
        static int FilaGestor(Ventana v, string Cliente = "1001")
        {
            DataGridView g = Grilla(v, "dtGestores");
            // C_CLIENTE is compared as text, whatever type the cell holds, and the result is -1
            // when the agent is not listed.
            int fila = g.Rows.Cast<DataGridViewRow>().Where(r => Convert.ToString(r.Cells["C_CLIENTE"].Value) == Cliente).Select(r => r.Index).DefaultIfEmpty(-1).First();
            if (fila >= 0)
                g.FirstDisplayedScrollingRowIndex = fila;
            return fila;
        }

        /// <summary>Tilda con el mouse el agente 1001, las propiedades y las partes dadas.</summary>
        static void Tildar(Ventana v, int[] Inmuebles, params int[] Partes)
        {
            // The agent is ticked first, then the properties, then the parts. Each is a real
            // click, so the grids' own handlers run; for example, ticking a property unticks the
            // others (R5).
            Ventana.Clic(Grilla(v, "dtGestores"), FilaGestor(v), "SEL_GESTOR");
            foreach (int i in Inmuebles)
                Ventana.Clic(Grilla(v, "dgInmueble"), i, "SEL_INMUEBLE");
            foreach (int p in Partes)
                Ventana.Clic(Grilla(v, "dtPartes"), p, "SELECCION");
        }

        static void Boton(Ventana v, string Nombre)
        {
            v.Campo<Button>(Nombre).PerformClick();
            // DoEvents processes pending window messages before the caller's asserts.
            Application.DoEvents();
        }

        static void Campos(Ventana v, params string[] NombreValor)
        {
            // Arguments come in name/value pairs, and the failure message names the field and
            // gives both values.
            for (int i = 0; i < NombreValor.Length; i += 2)
                Assert.True(NombreValor[i + 1] == v.Valor(NombreValor[i]), NombreValor[i] + ": esperado [" + NombreValor[i + 1] + "], hay [" + v.Valor(NombreValor[i]) + "]");
        }

        /// <summary>
        /// Returns Selected of the Indice-th matching element, for the web form's radio buttons and
        /// checkboxes.
        /// </summary>
        static bool Marcado(Ventana v, By Por, int Indice = 0) { return v.Driver.FindElements(Por)[Indice].Selected; }

        [Fact]
        public void R1_abrir_con_asunto_muestra_notario_gestores_inmuebles_partes_y_tramites()
        {
            Caso();
            using (Ventana v = new Ventana("frmRPI", 1001))
            {
                // The case's notary is preselected and its e-mail is shown.
                Assert.Equal(1001, Convert.ToInt32(v.Campo<ComboBox>("comboN").SelectedValue));
                Assert.Equal(Mail1, v.Campo<TextBox>("textEMail").Text);

                // Agentes: el 1001 con su casillero, sin acentos; ni el sin casillero ni el de otra categoría.
                int g = FilaGestor(v);
                Assert.True(g >= 0 && Grilla(v, "dtGestores").Visible);
                Assert.Equal("Gestoria Rios", Celda(v, "dtGestores", g, "GESTOR"));
                Assert.Equal("Rios Tomas", Celda(v, "dtGestores", g, "APELLIDONOMBRES"));
                Assert.Equal("1234", Celda(v, "dtGestores", g, "CASILLERO"));
                Assert.Equal(-1, FilaGestor(v, "1002"));
                Assert.Equal(-1, FilaGestor(v, "1003"));

                // Una fila por inmueble; las partidas del primero en líneas separadas.
                Assert.Equal(2, Grilla(v, "dgInmueble").Rows.Count);
                Assert.Equal(1001, Convert.ToInt32(Celda(v, "dgInmueble", 0, "C_INMUEBLE")));
                Assert.Equal("Calle 7 1234 2B", Celda(v, "dgInmueble", 0, "CALLE_N_DEP"));
                Assert.Equal("XIV.B.12a.3", Celda(v, "dgInmueble", 0, "NOMENCLATURA"));
                Assert.Equal(new[] { "ARBA 045-123456", "Municipal 7788" }, Celda(v, "dgInmueble", 0, "PARTIDA").ToString().Split('\n').OrderBy(s => s));
                // The empty PISO still leaves the joining space at the end.
                Assert.Equal("Av. Mitre 500 ", Celda(v, "dgInmueble", 1, "CALLE_N_DEP"));
                // This property has a single partida, so the cell has no newline.
                Assert.Equal("ARBA 007-000111", Celda(v, "dgInmueble", 1, "PARTIDA"));
                Assert.False(Convert.ToBoolean(Celda(v, "dgInmueble", 0, "SEL_INMUEBLE")));

                // Partes por tipo, luego el participante dos veces.
                string[] tipos = { "Vendedor", "Comprador", "Apoderado (Inhibición)", "Apoderado (Cesión)" };
                string[] nombres = { "Perez Juan", "Agropecuaria Santa Lucia SA ", "Sanchez Lucia", "Sanchez Lucia" };
                Assert.Equal(4, Grilla(v, "dtPartes").Rows.Count);
                for (int i = 0; i < 4; i++)
                {
                    Assert.Equal(tipos[i], Celda(v, "dtPartes", i, "TIPO"));
                    Assert.Equal(nombres[i], Celda(v, "dtPartes", i, "PARTE"));
                }
                Assert.Equal("1001", Convert.ToString(Celda(v, "dtPartes", 0, "ID_PARTE")));
                // Participant rows carry ID_PARTE 0 and their own ID_PARTICIPANTE.
                Assert.Equal("0", Convert.ToString(Celda(v, "dtPartes", 3, "ID_PARTE")));
                Assert.Equal("1001", Convert.ToString(Celda(v, "dtPartes", 3, "ID_PARTICIPANTE")));

                // Trámites de clasificación 1 solamente.
                DataGridView t = Grilla(v, "dgTramites");
                Assert.Equal(2, t.Rows.Count);
                Assert.Equal("Ríos Tomás", t.Rows[0].Cells["TGESTOR"].Value);
                Assert.Equal("Certificado de dominio", t.Rows[0].Cells["TRAMITE"].Value);
                // The cell holds the nomenclature with SUBPARCELA, then "/" and the part's NOMBRES
                // and APELLIDO. Here the accents are kept, unlike in the parts grid.
                Assert.Equal("XIV.B.12a.3.0001/Juan Pérez", t.Rows[0].Cells["INMUEBLE"].Value);
                Assert.Equal("15/03/2021", t.Rows[0].Cells["FECHA_ENTREGA_O_REGISTRO"].Value);
                Assert.Equal("02/04/2021", t.Rows[0].Cells["FECHA_DEVOLUCION"].Value);
                // Amounts are compared with N2 in the test's current culture, so the check holds
                // with any decimal separator.
                Assert.Equal(12345.5m.ToString("N2"), t.Rows[0].Cells["MONTO_ACORDADO"].Value);
                Assert.Equal(1500m.ToString("N2"), t.Rows[0].Cells["MONTO_SELLADO"].Value);
                Assert.Equal(0.75m.ToString("N2"), t.Rows[0].Cells["MONTO_DILIGENCIA"].Value);
                Assert.Equal("A-1001", t.Rows[0].Cells["NRO_TRAMITE"].Value);
                Assert.Equal("Inhibición", t.Rows[1].Cells["TRAMITE"].Value);
                Assert.Equal("", t.Rows[1].Cells["TGESTOR"].Value);
                // With no property or part, the column shows the participant as NOMBRES APELLIDO.
                Assert.Equal("Lucía Sánchez", t.Rows[1].Cells["INMUEBLE"].Value);
                Assert.Null(t.Rows[1].Cells["FECHA_ENTREGA_O_REGISTRO"].Value);
                Assert.Null(t.Rows[1].Cells["FECHA_DEVOLUCION"].Value);
                Assert.Empty(v.Mensajes);
            }
        }

        [Fact]
        public void R2_abrir_sin_asunto_titula_con_la_jurisdiccion_1_y_oculta_partes_e_inmuebles()
        {
            Caso();
            using (Ventana v = new Ventana("frmRPI", 0))
            {
                Assert.Equal("Forumularios de Provincia de Buenos Aires", v.Form.Text);
                // Without a case the parts grid, the property grid and the parts panel are hidden,
                // but the agent list still loads.
                Assert.False(Grilla(v, "dtPartes").Visible);
                Assert.False(Grilla(v, "dgInmueble").Visible);
                Assert.False(v.Campo<SplitContainer>("SplitPartesGestor").Panel1.Visible);
                Assert.True(Grilla(v, "dtGestores").Visible && FilaGestor(v) >= 0);
            }
        }

        [Fact]
        public void R3_elegir_otro_notario_muestra_su_email()
        {
            Caso();
            using (Ventana v = new Ventana("frmRPI", 1001))
            {
                ComboBox combo = v.Campo<ComboBox>("comboN");
                // Setting SelectedValue in code and then calling DoEvents is enough for the form
                // to refresh the e-mail box.
                combo.SelectedValue = 1002;
                Application.DoEvents();
                Assert.Equal("Esc. Otero (1002)", combo.Text);
                Assert.Equal(Mail2, v.Campo<TextBox>("textEMail").Text);
                combo.SelectedValue = 1001;
                Application.DoEvents();
                Assert.Equal(Mail1, v.Campo<TextBox>("textEMail").Text);
            }
        }

        [Fact]
        public void R4_editar_casillero_del_gestor_lo_graba_y_uno_no_numerico_no()
        {
            Caso();
            using (Ventana v = new Ventana("frmRPI", 1001))
            {
                DataGridView g = Grilla(v, "dtGestores");
                int fila = FilaGestor(v);
                // Each edit goes through the grid's own edit cycle on the CASILLERO cell and
                // returns what the database then holds for agent 1001.
                Func<string, object> editar = texto =>
                {
                    g.CurrentCell = g.Rows[fila].Cells["CASILLERO"];
                    g.BeginEdit(true);
                    g.EditingControl.Text = texto;
                    g.EndEdit();
                    Application.DoEvents();
                    return Base.Leer("SELECT CASILLERO FROM CLIENTES WHERE C_CLIENTE = @C", new { C = 1001 });
                };

                Assert.Equal(4321, Convert.ToInt32(editar("4321")));
                Assert.Empty(v.Mensajes);

                // "12A" is refused with a message, and the database keeps 4321.
                Assert.Equal(4321, Convert.ToInt32(editar("12A")));
                Assert.Equal(new[] { "Casillero del Gestor debe ser un campo numérico" }, v.Mensajes);

                // Vaciado se guarda como 0.
                Assert.Equal(0, Convert.ToInt32(editar("")));
                Assert.Equal("0", g.Rows[fila].Cells["CASILLERO"].Value);
                // Still one message: emptying the cell raised no new one.
                Assert.Single(v.Mensajes);
            }
        }

        [Fact]
        public void R5_tildar_un_inmueble_destilda_los_demas()
        {
            Caso();
            using (Ventana v = new Ventana("frmRPI", 1001))
            {
                Ventana.Clic(Grilla(v, "dgInmueble"), 0, "SEL_INMUEBLE");
                Assert.True(Convert.ToBoolean(Celda(v, "dgInmueble", 0, "SEL_INMUEBLE")));
                // Clicking row 1 also clears row 0, which the test never touches directly.
                Ventana.Clic(Grilla(v, "dgInmueble"), 1, "SEL_INMUEBLE");
                Assert.True(Convert.ToBoolean(Celda(v, "dgInmueble", 1, "SEL_INMUEBLE")));
                Assert.False(Convert.ToBoolean(Celda(v, "dgInmueble", 0, "SEL_INMUEBLE")));
            }
        }

        [Fact]
        public void R6_750FR_llena_notario_motivos_casillero_inmueble_y_titulares_y_rechaza_dos_inmuebles()
        {
            Caso();
            using (Ventana v = new Ventana("frmRPI", 1001))
            {
                Tildar(v, new[] { 0 }, 0, 1);
                // Un clic destilda los demás inmuebles (R5): dos tildados solo pueden venir de la grilla misma.
                Grilla(v, "dgInmueble").Rows[1].Cells["SEL_INMUEBLE"].Value = true;
                // With two ticked properties, pressing 750FR shows one message and opens no
                // browser, so Driver stays null.
                Boton(v, "Formulario750FR");
                Assert.Equal(new[] { "Debe seleccionar un solo Inmueble" }, v.Mensajes);
                Assert.Null(v.Driver);

                Grilla(v, "dgInmueble").Rows[1].Cells["SEL_INMUEBLE"].Value = false;
                Boton(v, "Formulario750FR");
                // Still one message: the second press, with one property ticked, raised none.
                Assert.Single(v.Mensajes);
                Assert.EndsWith("/formularios/750FR.php", v.Driver.Url);
                // The notary's names lose their accents but keep ñ, circunscripcion XIV becomes
                // 14, and INSCRIPCION 12.345 becomes matricula 12345. Titulares lists both ticked
                // parts joined by ", ".
                Campos(v, "email", Mail1, "email2", Mail1, "organismo", "Col.Esc.Prov.Bs.As.", "nombre", "Jose Maria",
                    "apellido", "Nuñez", "carnetsoli", "5678", "provinciasoli", "B", "partidosoli", "45", "registro", "12",
                    "titusoli", "T", "casillero", "1234", "partidoins", "45", "matricula", "12345", "ufins", "7",
                    "circunscripcion", "14", "seccion", "B", "chacraN", "5", "chacraL", "b", "quintaN", "8", "quintaL", "",
                    "fraccionN", "", "fraccionL", "c", "manzanaN", "12", "manzanaL", "a", "parcelaN", "3", "parcelaL", "",
                    "subparcela", "0001", "designacion", " Lote 9 Mza. 12a",
                    "titularesyobservaciones", "Perez Juan, Agropecuaria Santa Lucia SA ");
                Assert.Equal(new[] { "17", "3" }, new SelectElement(v.Driver.FindElement(By.Id("motivos"))).AllSelectedOptions.Select(o => o.GetAttribute("value")).OrderBy(s => s));
                // tipla index 0 is expected for a property by title; R8 expects index 1 for a
                // property by plan.
                Assert.True(Marcado(v, By.Id("tipla"), 0));
            }
        }

        [Fact]
        public void R7_750NM_agrega_folio_anio_designacion_linderos_superficie_y_titular()
        {
            Caso();
            using (Ventana v = new Ventana("frmRPI", 1001))
            {
                Tildar(v, new[] { 0 }, 0);
                Boton(v, "Formulario750NM");
                Assert.EndsWith("/formularios/750NM.php", v.Driver.Url);
                // 750NM adds folio and year and orders the designation as Serie, Manzana, Lote.
                // titularDominio holds the single ticked part.
                Campos(v, "email", Mail1, "nombre", "Jose Maria", "carnetsoli", "5678", "provinciasoli", "B", "titusoli", "T",
                    "casillero", "1234", "folioins", "345", "anioins", "2019", "partidoins", "45", "circunscripcion", "14",
                    "chacraN", "5", "chacraL", "b", "subparcela", "0001", "designacion", " Serie A Manzana 12a Lote 9",
                    "medidaslinderos", "10 x 30 m", "superficie", "300 m2", "titularDominio", "Perez Juan");
                Assert.Equal(new[] { "17", "3" }, new SelectElement(v.Driver.FindElement(By.Id("motivos"))).AllSelectedOptions.Select(o => o.GetAttribute("value")).OrderBy(s => s));
                Assert.Empty(v.Mensajes);
            }
        }

        [Fact]
        public void R8_752NM_con_otro_notario_e_inmueble_segun_plano()
        {
            Caso();
            using (Ventana v = new Ventana("frmRPI", 1001))
            {
                // Switching to notary 1002 before ticking changes the notary fields and both
                // e-mails. The property fields still come from property 1002.
                v.Campo<ComboBox>("comboN").SelectedValue = 1002;
                Application.DoEvents();
                Tildar(v, new[] { 1 }, 0, 1);
                Boton(v, "Formulario752NM");
                Assert.EndsWith("/formularios/752NM.php", v.Driver.Url);
                // partidoins 7 is property 1002's CODIGO. R10 keeps it apart from a notary partido
                // that differs.
                Campos(v, "email", Mail2, "email2", Mail2, "organismo", "Col.Esc.Prov.Bs.As.", "nombre", "Ana", "apellido", "Otero",
                    "carnetauto", "91", "registroauto", "3", "provinciaauto", "X", "tituaut", "A", "motivos", "21",
                    "folioins", "345", "anioins", "2019", "casillero", "1234", "partidoins", "7", "circunscripcion", "3",
                    "seccion", "A", "chacraN", "", "quintaN", "2", "quintaL", "c", "manzanaN", "40", "manzanaL", "",
                    "parcelaN", "7", "parcelaL", "b", "subparcela", "0002", "designacion", " Plano 7-123-95 Parc. 7b Mza. 40",
                    "medidaslinderos", "8,66 x 40", "superficie", "346,40 m2",
                    "titularDominio", "Perez Juan, Agropecuaria Santa Lucia SA ");
                Assert.True(Marcado(v, By.Id("tipla"), 1));
                Assert.False(Marcado(v, By.Id("tipla"), 0));
                Assert.Empty(v.Mensajes);
            }
        }

        [Fact]
        public void R9_752FR_llena_matricula_uf_designacion_segun_titulo_y_titulares()
        {
            Caso();
            using (Ventana v = new Ventana("frmRPI", 1001))
            {
                Tildar(v, new[] { 0 }, 1);
                Boton(v, "Formulario752FR");
                Assert.EndsWith("/formularios/752FR.php", v.Driver.Url);
                Campos(v, "email", Mail1, "apellido", "Nuñez", "carnetauto", "5678", "registroauto", "12", "provinciaauto", "B",
                    "tituaut", "T", "motivos", "21", "casillero", "1234", "partidoins", "45", "matricula", "12345", "ufins", "7",
                    "circunscripcion", "14", "fraccionL", "c", "manzanaN", "12", "manzanaL", "a", "designacion", " Lote 9 Mza. 12a",
                    "titularesyobservaciones", "Agropecuaria Santa Lucia SA ");
                // 752FR marks tipla1 for the property by title; 754FR with the property by plan
                // marks tipla2 (R10).
                Assert.True(Marcado(v, By.Id("tipla1")));
            }
        }

        [Fact]
        public void R10_754FR_llena_partido_notarial_motivo_e_inmueble_segun_plano()
        {
            Caso();
            using (Ventana v = new Ventana("frmRPI", 1001))
            {
                Tildar(v, new[] { 1 });
                Boton(v, "Formulario754FR");
                Assert.EndsWith("/formularios/754FR.php", v.Driver.Url);
                // partidoauto 45 is notary 1001's C_PARTIDO_NOTARIAL, while partidoins 7 is
                // property 1002's CODIGO.
                Campos(v, "email2", Mail1, "nombre", "Jose Maria", "carnetauto", "5678", "registroauto", "12", "provinciaauto", "B",
                    "partidoauto", "45", "tituaut", "T", "motivos", "21", "casillero", "1234", "partidoins", "7",
                    "circunscripcion", "3", "quintaN", "2", "quintaL", "c", "parcelaL", "b", "subparcela", "0002",
                    "designacion", " Plano 7-123-95 Parc. 7b Mza. 40");
                Assert.True(Marcado(v, By.Id("tipla2")));
            }
        }

        [Fact]
        public void R11_754NM_agrega_folio_y_anio()
        {
            Caso();
            using (Ventana v = new Ventana("frmRPI", 1001))
            {
                Tildar(v, new[] { 0 });
                Boton(v, "Formulario754NM");
                Assert.EndsWith("/formularios/754NM.php", v.Driver.Url);
                // 754NM has the 754FR fields plus folioins and anioins.
                Campos(v, "email", Mail1, "apellido", "Nuñez", "partidoauto", "45", "tituaut", "T", "folioins", "345",
                    "anioins", "2019", "motivos", "21", "casillero", "1234", "partidoins", "45", "circunscripcion", "14",
                    "seccion", "B", "chacraL", "b", "designacion", " Lote 9 Mza. 12a");
                Assert.True(Marcado(v, By.Id("tipla1")));
            }
        }

        /// <summary>
        /// Checks the natural-person block: per1 on, perj off, the document number without dots,
        /// the birth day and month without leading zeros, and an empty nombreSociedad.
        /// </summary>
        static void Persona(Ventana v, string Apellido, string Nombres, string TipoDoc, string Nro, string Dia, string Mes, string Anio, string ApMadre, string NomMadre)
        {
            Assert.True(Marcado(v, By.Name("per1")));
            Assert.False(Marcado(v, By.Name("perj")));
            Campos(v, "apelli1", Apellido, "nomb1", Nombres, "tipoDoc1", TipoDoc, "nroDocumento1", Nro, "dia_nacim1", Dia,
                "mes_nacim1", Mes, "anio_nacim1", Anio, "apellidoMaterno1", ApMadre, "nombreMaterno1", NomMadre, "nombreSociedad", "");
        }

        /// <summary>
        /// Checks the company block: perj on, per1 off, the CUIT split at its dashes, and an empty
        /// apelli1.
        /// </summary>
        static void Sociedad(Ventana v)
        {
            Assert.True(Marcado(v, By.Name("perj")));
            Assert.False(Marcado(v, By.Name("per1")));
            Campos(v, "nombreSociedad", "Agropecuaria Santa Lucia SA", "idTipoSocietario", "14", "cuit1", "30", "cuit2", "71234567",
                "cuit3", "8", "apelli1", "");
        }

        [Fact]
        public void R12_751PHJ_rechaza_dos_partes_y_llena_una_persona()
        {
            Caso();
            using (Ventana v = new Ventana("frmRPI", 1001))
            {
                // No property is ticked and parts 0 and 1 are, but 751PHJ accepts only one part.
                Tildar(v, new int[0], 0, 1);
                Boton(v, "Formulario751PHJ");
                Assert.Equal(new[] { "Debe seleccionar una sola Parte" }, v.Mensajes);
                Assert.Null(v.Driver);

                // Clicking row 1 again unticks it and leaves only part 0.
                Ventana.Clic(Grilla(v, "dtPartes"), 1, "SELECCION");
                Boton(v, "Formulario751PHJ");
                Assert.EndsWith("/formularios/751PHJ.php", v.Driver.Url);
                Campos(v, "email", Mail1, "organismo", "Col.Esc.Prov.Bs.As.", "nombre", "Jose Maria", "apellido", "Nuñez",
                    "carnetsoli", "5678", "registro", "12", "partidosoli", "45", "provinciaauto", "B", "tituaut", "T",
                    "motivos", "3", "casillero", "1234");
                // A part whose type is not a Cesión marks inhi.
                Assert.True(Marcado(v, By.Id("inhi")));
                Assert.False(Marcado(v, By.Id("cesion")));
                Persona(v, "Perez", "Juan", "3", "12345678", "7", "5", "1980", "Gomez", "Ines");
                Assert.Single(v.Mensajes);
            }
        }

        [Fact]
        public void R12_751PHJ_sociedad_y_participante_en_cesion()
        {
            Caso();
            // Un tipo que empieza con "Cesión", y un asunto sin motivo (NULL).
            Base.Ejecutar("UPDATE T_PARTES SET DESCRIPCION = @D WHERE C_PARTE = 1002", new { D = "Cesión de derechos" });
            Base.Ejecutar("UPDATE ASUNTOS SET ARBA1 = NULL WHERE C_ASUNTO = 1001");
            using (Ventana v = new Ventana("frmRPI", 1001))
            {
                Tildar(v, new int[0], 1);
                Boton(v, "Formulario751PHJ");
                Assert.True(Marcado(v, By.Id("cesion")));
                Sociedad(v);

                // Untick the company and tick row 3, the participant's Cesión row. cesion stays
                // marked and the person block shows the participant.
                Ventana.Clic(Grilla(v, "dtPartes"), 1, "SELECCION");
                Ventana.Clic(Grilla(v, "dtPartes"), 3, "SELECCION");
                Boton(v, "Formulario751PHJ");
                Assert.True(Marcado(v, By.Id("cesion")));
                Assert.False(Marcado(v, By.Id("inhi")));
                Persona(v, "Sanchez", "Lucia", "2", "5432100", "23", "11", "1975", "Diaz", "Rosa");
                // ARBA1 NULL raises no message.
                Assert.Empty(v.Mensajes);
            }
        }

        [Fact]
        public void R13_753PHJ_persona_sociedad_y_participante()
        {
            Caso();
            using (Ventana v = new Ventana("frmRPI", 1001))
            {
                Tildar(v, new int[0], 0);
                Boton(v, "Formulario753PHJ");
                Assert.EndsWith("/formularios/753PHJ.php", v.Driver.Url);
                Campos(v, "email", Mail1, "nombre", "Jose Maria", "apellido", "Nuñez", "carnetauto", "5678", "registroauto", "12",
                    "partidoauto", "45", "provinciaauto", "B", "tituaut", "T", "casillero", "1234");
                Persona(v, "Perez", "Juan", "3", "12345678", "7", "5", "1980", "Gomez", "Ines");

                // Untick the person and tick the company.
                Ventana.Clic(Grilla(v, "dtPartes"), 0, "SELECCION");
                Ventana.Clic(Grilla(v, "dtPartes"), 1, "SELECCION");
                Boton(v, "Formulario753PHJ");
                Sociedad(v);

                // Untick the company and tick row 2, the participant's Inhibición row.
                Ventana.Clic(Grilla(v, "dtPartes"), 1, "SELECCION");
                Ventana.Clic(Grilla(v, "dtPartes"), 2, "SELECCION");
                Boton(v, "Formulario753PHJ");
                Persona(v, "Sanchez", "Lucia", "2", "5432100", "23", "11", "1975", "Diaz", "Rosa");
                Assert.Empty(v.Mensajes);
            }
        }

        [Fact]
        public void R16_751PHJ_752FR_753PHJ_754FR_754NM_avisan_el_error_de_carga()
        {
            Caso();
            // Un notario sin condición no puede cargarse como titular ni como adscripto.
            Base.Ejecutar("UPDATE NOTARIOS SET C_CONDICION = NULL WHERE C_NOTARIO = 1001");
            using (Ventana v = new Ventana("frmRPI", 1001))
            {
                Tildar(v, new[] { 0 }, 0);
                // 750FR and 750NM are left out. The test expects each of the other five presses to
                // show the same message once.
                foreach (string boton in new[] { "Formulario752FR", "Formulario754FR", "Formulario754NM", "Formulario751PHJ", "Formulario753PHJ" })
                    Boton(v, boton);
                Assert.Equal(Enumerable.Repeat("Error de Carga Página", 5), v.Mensajes);
            }
        }

        [Fact]
        public void R14_descargas_abre_la_pagina_de_descargas()
        {
            Caso();
            using (Ventana v = new Ventana("frmRPI", 1001))
            {
                Boton(v, "Descargas");
                // The test checks only how the address ends and the page title.
                Assert.EndsWith("//www.rpba.gov.ar/descargas/", v.Driver.Url);
                Assert.Equal("Descargas", v.Driver.Title);
            }
        }

        [Fact]
        public void R15_salir_cierra_la_ventana_y_el_navegador()
        {
            Caso();
            using (Ventana v = new Ventana("frmRPI", 1001))
            {
                Boton(v, "Descargas");
                // The driver is kept before Salir so the browser can still be checked after the
                // form is gone.
                OpenQA.Selenium.Chrome.ChromeDriver navegador = v.Driver;
                Assert.NotNull(navegador.Url);
                v.Campo<ToolStripButton>("Salir").PerformClick();
                Application.DoEvents();
                Assert.True(v.Form.IsDisposed);
                // A call on a driver whose session has ended throws, which shows the browser was
                // closed.
                Assert.ThrowsAny<Exception>(() => navegador.Url);
                // No chromedriver process may remain, so Salir must also end the driver service.
                Assert.Empty(Process.GetProcessesByName("chromedriver"));
            }
        }
    }
}
