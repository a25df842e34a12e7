/*
 * Shows the notifications as a five-column listing through frmListado's mostrarDatos, then opens
 * the form without blocking.
 */
using System.Collections.Generic;
using System.Linq;
using SelbeFen.Clases;

namespace SelbeFen.Formularios
{
    /// <summary>
    /// Notificaciones del servidor central (Globales.listaNotificaciones), abierta desde la barra de estado.
    /// </summary>
    public partial class frmNotificaciones : frmListado
    {
        public frmNotificaciones()
        {
            InitializeComponent();
        }

        public void inicializar(List<Notificaciones> lista)
        {
            // Each row array keeps its fields in the same order as the headers, so adding a column
            // means changing both.
            mostrarDatos(new string[] { "Tipo", "Descripción", "Usuario", "Fecha y hora", "Sucursal" },
                lista.Select(n => new string[] { n.tipo, n.descripcion, n.usuario, n.fechaHora, n.sucursal }));
            this.Show();
        }
    }
}
