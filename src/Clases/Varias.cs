using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;

namespace OBRALOR.Clases
{
    public static class Varias
    {
        /// <summary>
        /// Llena el combo con las filas de la consulta: valor C_ID, texto DESCRIPCION. El origen se
        /// asigna antes que los miembros, así durante el enlace SelectedValue es la DataRowView.
        /// </summary>
        public static void Cargo_Combo(ComboBox Combo, string Consulta, string Tabla)
        {
            SqlConnection conexion = new SqlConnection(Program.Variables.WBaseMG);
            SqlDataAdapter adaptador = new SqlDataAdapter(Consulta, conexion);
            DataSet datos = new DataSet();
            adaptador.Fill(datos, Tabla);
            Combo.DataSource = datos.Tables[Tabla];
            Combo.DisplayMember = "DESCRIPCION";
            Combo.ValueMember = "C_ID";
        }

        /// <summary>
        /// El texto con las vocales acentuadas (y la ü) sin acento; lo demás no cambia.
        /// </summary>
        public static string SacoAcentos(string Texto)
        {
            string conAcento = "áéíóúüÁÉÍÓÚÜ";
            string sinAcento = "aeiouuAEIOUU";
            StringBuilder resultado = new StringBuilder(Texto);
            for (int i = 0; i < conAcento.Length; i++)
                resultado.Replace(conAcento[i], sinAcento[i]);
            return resultado.ToString();
        }

        /// <summary>
        /// Los dígitos de un dato catastral: "12a" da "12".
        /// </summary>
        public static string CamposNumericos(string Texto)
        {
            StringBuilder resultado = new StringBuilder();
            foreach (char c in Texto)
                if (char.IsDigit(c))
                    resultado.Append(c);
            return resultado.ToString();
        }

        /// <summary>
        /// Las letras de un dato catastral: "12a" da "a".
        /// </summary>
        public static string CamposLetras(string Texto)
        {
            StringBuilder resultado = new StringBuilder();
            foreach (char c in Texto)
                if (char.IsLetter(c))
                    resultado.Append(c);
            return resultado.ToString();
        }

        /// <summary>
        /// El número de una circunscripción escrita en romanos: "XIV" da 14.
        /// </summary>
        public static int Romano_a_Arabigo(string Romano)
        {
            string letras = "IVXLCDM";
            int[] valores = { 1, 5, 10, 50, 100, 500, 1000 };
            int resultado = 0;
            int anterior = 0;
            string texto = Romano.Trim().ToUpper();
            // Se recorre de derecha a izquierda: una letra menor que la de su derecha resta.
            for (int i = texto.Length - 1; i >= 0; i--)
            {
                int posicion = letras.IndexOf(texto[i]);
                int valor = posicion < 0 ? 0 : valores[posicion];
                if (valor < anterior)
                    resultado -= valor;
                else
                {
                    resultado += valor;
                    anterior = valor;
                }
            }
            return resultado;
        }

        /// <summary>
        /// Si el texto es un número entero.
        /// </summary>
        public static bool EsEntero(string Texto)
        {
            int numero;
            return int.TryParse(Texto, out numero);
        }
    }
}
