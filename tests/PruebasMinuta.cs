using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace OBRALOR.Tests
{
    /// <summary>
    /// Jobs M1-M2 of frmMinuta through the real window, on cases of its own (codes 2000-2999):
    /// case 2001 of notary 2001 (with RPIFD credentials), case 2002 of notary 2002 (without).
    /// </summary>
    public class PruebasMinuta
    {
        const string Registro = "/var/lib/rpba-standin/server.log";

        public PruebasMinuta()
        {
            Base.Borrar(2000, 2999, "ASUNTOS.C_ASUNTO", "NOTARIOS.C_NOTARIO", "NOTARIOS_CLAVES_WEB.C_NOTARIO", "INMPBA.C_INMUEBLE",
                "INMPBA_PARTIDAS.C_INMUEBLE", "T_PARTIDAS.C_PARTIDA", "PARTES.ID_PARTE", "T_PARTES.C_PARTE",
                "PARTICIPANTES.ID_PARTICIPANTE", "T_PARTICIPANTES.C_PARTICIPANTE");

            Base.Insertar("NOTARIOS", new { C_NOTARIO = 2001, PREFIJO = "Esc. Ibáñez" });
            Base.Insertar("NOTARIOS", new { C_NOTARIO = 2002, PREFIJO = "Esc. Sin Clave" });
            Base.Insertar("NOTARIOS_CLAVES_WEB", new { C_NOTARIO = 2001, C_CLAVE_WEB = "RPIFD", USUARIO = "ibanez2001", CLAVE = "secreta2001" });
            // This is a second key of another type for the same notary, so M2 passes only if the
            // RPIFD row is the one used.
            Base.Insertar("NOTARIOS_CLAVES_WEB", new { C_NOTARIO = 2001, C_CLAVE_WEB = "OTRA", USUARIO = "otro", CLAVE = "otra" });
            Base.Insertar("ASUNTOS", new { C_ASUNTO = 2001, C_NOTARIO = 2001, C_JURISDICCION = 1, ACTO = "Compraventa", FECHA = new DateTime(2019, 3, 14), NUMERO = 345 });
            Base.Insertar("ASUNTOS", new { C_ASUNTO = 2002, C_NOTARIO = 2002, C_JURISDICCION = 1, ACTO = "Donación", FECHA = new DateTime(2020, 1, 2), NUMERO = 7 });
            Base.Insertar("INMPBA", new { C_INMUEBLE = 2001, C_ASUNTO = 2001, CALLE = "Calle 50", NRO = "123", PISO = "1", CCIRC = "IV", CSECC = "B", CMANZ = "12", CPARC = "5a", SUBPARCELA = "1" });
            Base.Insertar("INMPBA", new { C_INMUEBLE = 2002, C_ASUNTO = 2001, CALLE = "Av. 7", NRO = "900", PISO = "", CCIRC = "I", CSECC = "A", CMANZ = "3", CPARC = "8", SUBPARCELA = "1" });
            Base.Insertar("T_PARTIDAS", new { C_PARTIDA = 2001, DESCRIPCION = "ARBA" });
            Base.Insertar("T_PARTIDAS", new { C_PARTIDA = 2002, DESCRIPCION = "Municipal" });
            Base.Insertar("INMPBA_PARTIDAS", new { C_INMUEBLE = 2001, C_PARTIDA = 2001, DESCRIPCION = "055-1234" });
            // Both properties share SUBPARCELA, their partidas entered one of each in turn.
            Base.Insertar("INMPBA_PARTIDAS", new { C_INMUEBLE = 2002, C_PARTIDA = 2001, DESCRIPCION = "007-1" });
            Base.Insertar("INMPBA_PARTIDAS", new { C_INMUEBLE = 2001, C_PARTIDA = 2002, DESCRIPCION = "99" });
            Base.Insertar("INMPBA_PARTIDAS", new { C_INMUEBLE = 2002, C_PARTIDA = 2002, DESCRIPCION = "88" });
            Base.Insertar("T_PARTES", new { C_PARTE = 2001, DESCRIPCION = "Vendedor" });
            Base.Insertar("PARTES", new { ID_PARTE = 2001, C_ASUNTO = 2001, C_PARTE = 2001, APELLIDO = "Gómez", NOMBRES = "Raúl" });
            Base.Insertar("T_PARTICIPANTES", new { C_PARTICIPANTE = 2001, DESCRIPCION = "Apoderado" });
            // There is one participant, and M1 expects it twice in the parts grid, once as
            // Inhibición and once as Cesión.
            Base.Insertar("PARTICIPANTES", new { ID_PARTICIPANTE = 2001, C_ASUNTO = 2001, C_PARTICIPANTE = 2001, C_TIPO_PARTICIPANTE = 2001, APELLIDO = "Ruíz", NOMBRES = "Ana" });
        }

        [Fact]
        public void M1_AbreConAsuntoYSinAsunto()
        {
            using (Ventana v = new Ventana("frmMinuta", 2001))
            {
                Assert.Equal(2001, v.Campo<ComboBox>("comboN").SelectedValue);
                DataGridView inmuebles = v.Campo<DataGridView>("dgInmueble");
                Assert.Equal(2, inmuebles.Rows.Count);
                // The address is CALLE, NRO and PISO joined by single spaces.
                Assert.Equal("Calle 50 123 1", inmuebles.Rows[0].Cells["CALLE_N_DEP"].Value);
                // The nomenclature is CCIRC.CSECC.CMANZ.CPARC, and SUBPARCELA is not part of it
                // here.
                Assert.Equal("IV.B.12.5a", inmuebles.Rows[0].Cells["NOMENCLATURA"].Value);
                // Partidas arrive as one newline-joined cell in an order the test does not fix, so
                // both sides are sorted before comparing.
                Assert.Equal(new[] { "ARBA 055-1234", "Municipal 99" }, inmuebles.Rows[0].Cells["PARTIDA"].Value.ToString().Split('\n').OrderBy(p => p));
                Assert.Equal(new[] { "ARBA 007-1", "Municipal 88" }, inmuebles.Rows[1].Cells["PARTIDA"].Value.ToString().Split('\n').OrderBy(p => p));
                DataGridView partes = v.Campo<DataGridView>("dtPartes");
                // Accented letters in the seeded names come out plain in PARTE, while the type
                // labels keep their accents.
                Assert.Equal(new[] { "Vendedor|Gomez Raul", "Apoderado (Inhibición)|Ruiz Ana", "Apoderado (Cesión)|Ruiz Ana" },
                    partes.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["TIPO"].Value + "|" + r.Cells["PARTE"].Value));
            }
            // Code 0 opens the form without a case, so the title is the form's own fixed text and
            // both grids are hidden.
            using (Ventana v = new Ventana("frmMinuta", 0))
            {
                Assert.Equal("Forumularios de Provincia de Buenos Aires", v.Form.Text);
                Assert.False(v.Campo<DataGridView>("dtPartes").Visible);
                Assert.False(v.Campo<DataGridView>("dgInmueble").Visible);
            }
        }

        [Fact]
        public void M2_ImportaLaEscrituraConLasClavesDelNotario()
        {
            long inicio = new FileInfo(Registro).Length;
            using (Ventana v = new Ventana("frmMinuta", 2001))
            {
                v.Campo<Button>("ImportarEscrituraSIESBA").PerformClick();
                // No message box was caught by Ventana, so the import raised no warning.
                Assert.Empty(v.Mensajes);
                // anio=2019 comes from the case's FECHA and numero=345 from its NUMERO.
                Assert.EndsWith("/siesba/importacion.html?anio=2019&numero=345&accion=importar", v.Driver.Url);
            }
            Assert.Contains("josso_username=ibanez2001&josso_password=secreta2001&Ingresar", Nuevo(inicio));
        }

        [Fact]
        public void M2_SinClavesRPIFDIngresaEnBlanco()
        {
            long inicio = new FileInfo(Registro).Length;
            using (Ventana v = new Ventana("frmMinuta", 2002))
            {
                v.Campo<Button>("ImportarEscrituraSIESBA").PerformClick();
                // Without RPIFD credentials the test expects empty anio and numero in the address,
                // even though case 2002 has a date and a number. It also expects an empty login.
                Assert.EndsWith("/siesba/importacion.html?anio=&numero=&accion=importar", v.Driver.Url);
            }
            Assert.Contains("josso_username=&josso_password=&Ingresar", Nuevo(inicio));
        }

        static string Nuevo(long Desde)
        {
            // FileShare.ReadWrite lets the log be read while the server still holds it open for
            // writing.
            using (FileStream f = new FileStream(Registro, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                f.Seek(Desde, SeekOrigin.Begin);
                // This returns everything from Desde to the end, which is what the server logged
                // during the test.
                return new StreamReader(f).ReadToEnd();
            }
        }
    }
}
