using System.Data;
using SelbeFen.Modulos;

namespace SelbeFen.Formularios
{
    /// <summary>
    /// Recalcula con las ventas del rango el promedio de venta diaria, el mínimo y el máximo de cada producto
    /// de la sucursal (procedimiento recalcularInventario, una sola llamada) y lista los productos que cambiaron.
    /// </summary>
    public partial class frmRecalculo : frmBaseExistencias
    {
        public frmRecalculo()
        {
            InitializeComponent();
            mensajeVacio = "Ningún producto cambió su mínimo o su máximo con las ventas del rango.";
        }

        protected override DataTable consultar(string inicio, string fin)
        {
            Globales.oQuery.Limpiar();
            return copia(Globales.oQuery, Globales.oQuery.EjecutarAccion("recalcularInventario", new string[] { inicio, fin, sucursal }) == 0);
        }
    }
}
