/*
 * Holds one sent order's values, including payment data and per-branch amounts, all kept as
 * strings. It has no methods.
 */
using System;

namespace SelbeFen.Clases
{
    public class pedidosEnviados
    {
        public String fecha;
        public String idPedido;
        public String importe;
        public String credito;
        public String pagado;
        public String tipo;
        public String montoMa;
        public String montoHuinala;
        public String montoTriunfo;
        public String montoCedis;
        public String idSucursalOrigen;
        public String chofer;
        public String fechaPago;
        public String montoAbono;
        public String montoRestante;
        public String idSucursalPago;
        public String firmas;
    }
}
