/*
 * Base runs parameterized commands for the tests on a connection built from
 * Program.Variables.WBaseMG, opened for each command and closed when that command is disposed.
 * Ventana opens a form through Program.Abrir_Formulario and reads its private fields by
 * reflection. It imitates user clicks by invoking the control's protected On… handlers. A 300 ms
 * timer closes any message box that appears and keeps its text in Mensajes.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;

namespace OBRALOR.Tests
{
    /// <summary>Lee y escribe la base a través del SQL Server de prueba, con parámetros.</summary>
    static class Base
    {
        public static void Insertar(string Tabla, object Fila)
        {
            // The column list and the parameter names come from the same property array, so they
            // line up: new { C_NOTARIO = 2001, PREFIJO = "x" } gives INSERT INTO NOTARIOS
            // (C_NOTARIO, PREFIJO) VALUES (@C_NOTARIO, @PREFIJO).
            PropertyInfo[] campos = Fila.GetType().GetProperties();
            Ejecutar("INSERT INTO " + Tabla + " (" + string.Join(", ", campos.Select(c => c.Name)) + ") VALUES ("
                + string.Join(", ", campos.Select(c => "@" + c.Name)) + ")", Fila);
        }

        /// <summary>Borra de cada "TABLA.CLAVE" las filas cuya clave cae en el rango de la prueba.</summary>
        public static void Borrar(int Desde, int Hasta, params string[] TablasClaves)
        {
            // "ASUNTOS.C_ASUNTO" becomes DELETE FROM ASUNTOS WHERE C_ASUNTO BETWEEN @D AND @H, and
            // BETWEEN includes both ends.
            foreach (string t in TablasClaves)
                Ejecutar("DELETE FROM " + t.Replace(".", " WHERE ") + " BETWEEN @D AND @H", new { D = Desde, H = Hasta });
        }

        public static void Ejecutar(string Sql, object Parametros = null)
        {
            using (SqlCommand comando = Comando(Sql, Parametros))
                comando.ExecuteNonQuery();
        }

        public static object Leer(string Sql, object Parametros = null)
        {
            using (SqlCommand comando = Comando(Sql, Parametros))
                return comando.ExecuteScalar();
        }

        static SqlCommand Comando(string Sql, object Parametros)
        {
            SqlConnection conexion = new SqlConnection(Program.Variables.WBaseMG);
            SqlCommand comando = new SqlCommand(Sql, conexion);
            if (Parametros != null)
                foreach (PropertyInfo p in Parametros.GetType().GetProperties())
                    comando.Parameters.AddWithValue("@" + p.Name, p.GetValue(Parametros) ?? DBNull.Value);
            conexion.Open();
            // Only the command's Disposed event closes the connection, so it stays open until the
            // using blocks in Ejecutar and Leer dispose the command.
            comando.Disposed += (s, e) => conexion.Close();
            return comando;
        }
    }

    /// <summary>
    /// Una ventana abierta como la abre Program, con los mensajes que muestre cerrados y anotados.
    /// </summary>
    sealed class Ventana : IDisposable
    {
        public readonly Form Form;
        public readonly List<string> Mensajes = new List<string>();
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread, also while a modal message box runs its
        /// own message loop. That is how CerrarMensajes reaches boxes that the form shows.
        /// </summary>
        readonly Timer cierre = new Timer { Interval = 300 };

        public Ventana(string Nombre, int C_Asunto)
        {
            // The timer starts before the form opens, so boxes shown while the form loads are also
            // closed and recorded.
            cierre.Tick += CerrarMensajes;
            cierre.Start();
            Form = Program.Abrir_Formulario(Nombre, C_Asunto);
            Form.Show();
            Application.DoEvents();
        }

        public T Campo<T>(string Nombre)
        {
            return (T)Form.GetType().GetField(Nombre, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(Form);
        }

        /// <summary>
        /// The field is read anew on each call, so this is null until the form has started its
        /// browser.
        /// </summary>
        public ChromeDriver Driver { get { return Campo<ChromeDriver>("driver"); } }

        /// <summary>El valor de un campo de la página en que quedó el navegador.</summary>
        public string Valor(string Nombre)
        {
            return Driver.FindElement(By.Name(Nombre)).GetAttribute("value");
        }

        /// <summary>Un clic del usuario sobre el punto del control: presionar, soltar y clic.</summary>
        public static void Clic(Control Control, Point Punto)
        {
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, Punto.X, Punto.Y, 0);
            Invocar(Control, "OnMouseDown", e);
            Invocar(Control, "OnMouseUp", e);
            Invocar(Control, "OnClick", e);
            Invocar(Control, "OnMouseClick", e);
            Application.DoEvents();
        }

        /// <summary>Un clic del usuario en el centro de una celda de la grilla.</summary>
        public static void Clic(DataGridView Grilla, int Fila, string Columna)
        {
            // GetCellDisplayRectangle is empty for a cell that is not on screen, which would send
            // the click to the grid's corner. FilaGestor scrolls the agent row into view for this
            // reason.
            Rectangle r = Grilla.GetCellDisplayRectangle(Grilla.Columns[Columna].Index, Fila, false);
            Clic(Grilla, new Point(r.X + r.Width / 2, r.Y + r.Height / 2));
        }

        static void Invocar(Control Control, string Metodo, EventArgs e)
        {
            Control.GetType().GetMethod(Metodo, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e is MouseEventArgs ? typeof(MouseEventArgs) : typeof(EventArgs) }, null).Invoke(Control, new object[] { e });
        }

        void CerrarMensajes(object sender, EventArgs e)
        {
            // Iterating over a copied list lets forms be closed during the loop, since closing
            // removes them from OpenForms.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                if (f.GetType().Name == "MessageBoxForm")
                {
                    Mensajes.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f));
                    f.Close();
                }
        }

        public void Dispose()
        {
            cierre.Stop();
            // A form that the code under test has already closed, as Salir does in R15, is not
            // closed again.
            if (!Form.IsDisposed)
                Form.Close();
            Form.Dispose();
        }
    }
}
