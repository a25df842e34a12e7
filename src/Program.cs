using System;
using System.Windows.Forms;
using SelbeFen.Formularios;
using SelbeFen.Modulos;

namespace SelbeFen
{
    static class Program
    {
        /// <summary>
        /// Inicio del programa: la ventana de acceso inicia la sesión (Seguridad.IniciarSesion); con la sesión
        /// iniciada se cargan los mensajes generales y se abre el punto de venta.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            if (new frmAcceso().ShowDialog() != DialogResult.OK)
                return;
            Globales.cargarMensajes();
            Application.Run(new frmPuntoDeVenta());
        }
    }
}
