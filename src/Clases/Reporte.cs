/*
 * Packs report filters into an eleven-slot array and runs the accionesReporte procedure on
 * Modulos.Globales.oQueryReportes; afterwards that object's Resultado holds the report rows.
 */
namespace SelbeFen.Clases
{
    public class Reporte
    {
        public int Operacion;
        public string FechaInicio;
        public string FechaFin;
        public string Usuario;
        public int idPedido;
        public string codigoBarra;
        public int ordenamiento;
        public int idLinea;
        public int idSucursal;
        public int soloPagados;
        public int idFormaPago;
        /// <summary>
        /// Returns 0 only when the procedure succeeds and returns at least one row. Zero ints go as
        /// "0", which EjecutarAccion does not count as blank, while blank dates become today if the
        /// parameter is typed date or datetime.
        /// </summary>
        public int ReporteTickets() 
        {
            string[] parametros = new string[11];
            parametros[0] = Operacion.ToString();
            parametros[1] = FechaInicio;
            parametros[2] = FechaFin;
            parametros[3] = Usuario;
            parametros[4] = idSucursal.ToString();
            parametros[5] = idPedido.ToString();
            parametros[6] = codigoBarra;
            parametros[7] = ordenamiento.ToString();
            parametros[8] = idLinea.ToString();
            parametros[9] = soloPagados.ToString();
            parametros[10] = idFormaPago.ToString();
            Modulos.Globales.oQueryReportes.Limpiar();
            if (Modulos.Globales.oQueryReportes.EjecutarAccion("accionesReporte", parametros) == 0 && Modulos.Globales.oQueryReportes.Registros > 0)
            {
                return 0;
            }
            return 1;
        }

    }
}
