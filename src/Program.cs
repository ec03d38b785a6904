using System;
using System.Configuration;
using System.Windows.Forms;
using OBRALOR.CapaWEB;

namespace OBRALOR
{
    public static class Program
    {
        public static class Variables
        {
            // Cadena de conexión a la base de la escribanía, tomada de App.config.
            public static string WBaseMG = ConfigurationManager.ConnectionStrings["WBaseMG"].ConnectionString;
        }

        /// <summary>
        /// Abre la ventana que nombra el primer argumento (frmRPI, frmMinuta o frmRPIFirma) para el
        /// asunto del segundo; sin segundo argumento el asunto es 0.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            int C_Asunto = args.Length > 1 ? Convert.ToInt32(args[1]) : 0;
            Application.Run(Abrir_Formulario(args[0], C_Asunto));
        }

        public static Form Abrir_Formulario(string Formulario, int C_Asunto)
        {
            switch (Formulario)
            {
                case "frmRPI":
                    return new frmRPI(C_Asunto);
                case "frmMinuta":
                    return new frmMinuta(C_Asunto);
                case "frmRPIFirma":
                    return new frmRPIFirma(C_Asunto);
                default:
                    throw new ArgumentException("Formulario desconocido: " + Formulario);
            }
        }
    }
}
