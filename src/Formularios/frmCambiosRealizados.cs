using System.Collections.Generic;
using System.Linq;
using SelbeFen.Clases;

namespace SelbeFen.Formularios
{
    /// <summary>
    /// Resultado de aplicar los cambios de otras sucursales (frmCambiosSucursales). Se crea en un hilo de
    /// trabajo, por eso se muestra modal.
    /// </summary>
    public partial class frmCambiosRealizados : frmListado
    {
        public frmCambiosRealizados()
        {
            InitializeComponent();
        }

        public void inicializar(List<Acciones> listaAcciones)
        {
            mostrarDatos(new string[] { "Secuencia", "Objeto modificado", "Movimiento", "Estatus", "Mensaje" },
                listaAcciones.Select(a => new string[] { a.secuencia.ToString(), a.objetoModificado, a.movimiento, a.estatus, a.mensaje }));
            this.ShowDialog();
        }
    }
}
