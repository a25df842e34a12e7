/*
 * Runs three operations on the action accionesProductosFactura through the shared
 * Modulos.Globales.oQuery, each with a four-slot array of operation code, idFactura,
 * cadenaInsertar or empty text, and Modulos.Globales.Sucursal. Each method returns 0 on success
 * and 1 otherwise; none of them catches exceptions, so parse or query errors reach the caller.
 */
using System;

namespace SelbeFen.Clases {
    public class ProductosFactura {

        public int idFactura;
        public String cadenaInsertar;
        public int idSucursal;

        public int ObtenerProductosFactura() {
            String[] valores = new String[4];
            valores[0] = "0";
            valores[1] = this.idFactura.ToString();
            valores[2] = "";
            // The branch comes from Modulos.Globales.Sucursal, not from the idSucursal field or
            // the app setting the other classes use.
            valores[3] = Modulos.Globales.Sucursal.ToString();

            Modulos.Globales.oQuery.Limpiar();
            if (Modulos.Globales.oQuery.EjecutarAccion("accionesProductosFactura", valores) == 0 && Modulos.Globales.oQuery.Registros > 0) {
                // The rows themselves are left unread in oQuery.Resultado for the caller.
                if (Modulos.Globales.oQuery.Resultado.Rows.Count > 0)
                    return 0;
                else
                    return 1;
            }
            else
                return 1;
        }

        public int GuardarProductosFactura() {
            String[] valores = new String[4];
            valores[0] = "1";
            valores[1] = this.idFactura.ToString();
            // Only this operation sends cadenaInsertar; the other two send empty text in slot 2.
            valores[2] = cadenaInsertar;
            valores[3] = Modulos.Globales.Sucursal.ToString();

            Modulos.Globales.oQuery.Limpiar();
            if (Modulos.Globales.oQuery.EjecutarAccion("accionesProductosFactura", valores) == 0 && Modulos.Globales.oQuery.Registros > 0) {
                // A non-numeric first cell makes int.Parse throw out of the method, since nothing
                // here catches it.
                if (int.Parse(Modulos.Globales.oQuery.Resultado.Rows[0][0].ToString()) == 0)
                    return 0;
                else
                    return 1;
            }
            else
                return 1;
        }

        public int EliminarTodosProductosFactura() {
            String[] valores = new String[4];
            valores[0] = "2";
            valores[1] = this.idFactura.ToString();
            valores[2] = "";
            valores[3] = Modulos.Globales.Sucursal.ToString();

            Modulos.Globales.oQuery.Limpiar();
            if (Modulos.Globales.oQuery.EjecutarAccion("accionesProductosFactura", valores) == 0 && Modulos.Globales.oQuery.Registros > 0) {
                if (int.Parse(Modulos.Globales.oQuery.Resultado.Rows[0][0].ToString()) == 0)
                    return 0;
                else
                    return 1;
            }
            else
                return 1;
        }
    }
}
