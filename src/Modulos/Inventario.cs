using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using SelbeFen.Clases;

namespace SelbeFen.Modulos
{
    /// <summary>
    /// Piezas que comparten las ventanas de inventario y compras.
    /// </summary>
    public static class Inventario
    {
        /// <summary>
        /// Corre el reporte (accionesReporte) para la sucursal de la configuración; regresa una copia de sus filas,
        /// o null cuando no arrojó ninguna.
        /// </summary>
        public static DataTable reporte(Reporte oReporte)
        {
            oReporte.idSucursal = int.Parse(ConfigurationManager.AppSettings["sucursal"].ToString());
            return oReporte.ReporteTickets() == 0 ? Globales.oQueryReportes.Resultado.Copy() : null;
        }

        /// <summary>
        /// Llena el combo con los proveedores (columna 0 el id, 1 el nombre) y regresa los ids en el orden del combo.
        /// </summary>
        public static List<int> cargarProveedores(ComboBox combo)
        {
            List<int> ids = new List<int>();
            combo.Items.Clear();
            if (new Proveedor().buscarProveedores() == 0)
            {
                foreach (DataRow dr in Globales.oQuery.Resultado.Rows)
                {
                    ids.Add(int.Parse(dr[0].ToString()));
                    combo.Items.Add(dr[1].ToString());
                }
            }
            return ids;
        }

        /// <summary>
        /// Las filas del grid como datos "idProducto,cantidad,precio;" (punto decimal) que el procedimiento separa;
        /// total = suma de cantidad por precio.
        /// </summary>
        public static string cadenaLineas(DataGridView grid, string idProducto, string cantidad, string precio, out double total)
        {
            StringBuilder cadena = new StringBuilder();
            total = 0;
            foreach (DataGridViewRow fila in grid.Rows)
            {
                if (fila.IsNewRow) continue;
                double c = Convert.ToDouble(fila.Cells[cantidad].Value), p = Convert.ToDouble(fila.Cells[precio].Value);
                total += c * p;
                cadena.Append(fila.Cells[idProducto].Value).Append(',').Append(c.ToString(CultureInfo.InvariantCulture))
                      .Append(',').Append(p.ToString(CultureInfo.InvariantCulture)).Append(';');
            }
            return cadena.ToString();
        }
    }
}
