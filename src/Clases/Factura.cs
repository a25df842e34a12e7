/*
 * Keeps one invoice's fields and sends all of them as 14 positional strings to the action
 * "accionesFacturas" through the shared Globales.oQuery object. The caller sets operacion and the
 * needed fields, then calls a method, which clears oQuery with Limpiar, runs the action and checks
 * that rows came back. Only BuscarFactura copies columns back into the fields, and GuardarFactura
 * updates idFactura. Every method returns 0 on success and 1 on any other outcome, including
 * exceptions inside its try.
 */
using System.Configuration;
using System.Windows.Forms;
using SelbeFen.Modulos;

namespace SelbeFen.Clases
{
   public class Factura
   {
       public int operacion, idFactura, idProveedor, estatus, origen;
       public string factura, condicionesPago, Observaciones, Proveedor;
       public string fechaFactura, fechaRevision, fechaVencimiento, fechaPago;
       public double importe;

       /// <summary>
       /// Guarda la Factura, mientras no exista en la base de datos.
       /// </summary>
       /// <returns>0= Correcto, 1= Error</returns>
       public int GuardarFactura()
       {
           // Slot order is fixed and the same in all three methods, with the configured sucursal
           // always in slot 13. These ToString calls run before the try, so a missing "sucursal"
           // key throws to the caller instead of returning 1.
           string[] parametros = new string[14] { operacion.ToString(), idFactura.ToString(), idProveedor.ToString(), factura, importe.ToString(),
               condicionesPago, fechaFactura, fechaRevision, fechaVencimiento, Observaciones, estatus.ToString(), origen.ToString(), fechaPago, ConfigurationManager.AppSettings["sucursal"].ToString()  };
           Globales.oQuery.Limpiar();
           try
           {
               // Success needs both a 0 from EjecutarAccion and at least one row; a call that runs
               // but returns no rows falls through to return 1.
               if (Globales.oQuery.EjecutarAccion("accionesFacturas", parametros) == 0 && Globales.oQuery.Registros > 0)
               {
                   // Column 0 of the first row is a status: "0" means saved, "1" is the duplicate
                   // case and the only one that shows a message, and any other value fails
                   // silently.
                   switch (Globales.oQuery.Resultado.Rows[0][0].ToString())
                   {
                       case "0":
                           // Column 1 holds the new id. If it does not parse, the catch returns 1
                           // and idFactura keeps its old value.
                           idFactura = int.Parse(Globales.oQuery.Resultado.Rows[0][1].ToString());
                           return 0;
                       case "1":
                           MessageBox.Show("La Factura especificada ya existe.", "Pagos y liquidaciones");
                           return 1;
                       default:
                           return 1;
                   }
               }
           }
           catch
           {
               return 1;
           }
           return 1;
       }
       
       /// <summary>
        /// Busca la Factura Puede buscar atravez de id de la factura o de la clave de  la factura
       /// </summary>
       /// <returns>0= Correcto, 1= Error</returns>
       public int BuscarFactura()
       {
           // The array is built exactly as in GuardarFactura, so only the operacion value set by
           // the caller tells the two calls apart.
           string[] parametros = new string[14] { operacion.ToString(), idFactura.ToString(), idProveedor.ToString(), factura, importe.ToString(),
               condicionesPago, fechaFactura, fechaRevision, fechaVencimiento, Observaciones, estatus.ToString(),origen.ToString(), fechaPago,ConfigurationManager.AppSettings["sucursal"].ToString() };
           Globales.oQuery.Limpiar();
           try
           {
               if (Globales.oQuery.EjecutarAccion("accionesFacturas", parametros) == 0 && Globales.oQuery.Registros > 0)
               {
                   // Only the first row is copied, and column names must match exactly. A parse
                   // failure sends control to the catch with earlier fields already overwritten:
                   // an empty "estatus" leaves idFactura through Observaciones updated but returns
                   // 1.
                   idFactura = int.Parse(Globales.oQuery.Resultado.Rows[0]["idFactura"].ToString());
                   idProveedor = int.Parse(Globales.oQuery.Resultado.Rows[0]["idProveedor"].ToString());
                   factura = Globales.oQuery.Resultado.Rows[0]["factura"].ToString();
                   importe = double.Parse(Globales.oQuery.Resultado.Rows[0]["importe"].ToString());
                   condicionesPago = Globales.oQuery.Resultado.Rows[0]["condicionesPago"].ToString();
                   fechaFactura = Globales.oQuery.Resultado.Rows[0]["fechaFactura"].ToString();
                   fechaRevision = Globales.oQuery.Resultado.Rows[0]["fechaRevision"].ToString();
                   fechaVencimiento = Globales.oQuery.Resultado.Rows[0]["fechaVencimiento"].ToString();
                   Observaciones = Globales.oQuery.Resultado.Rows[0]["Observaciones"].ToString();
                   estatus = int.Parse(Globales.oQuery.Resultado.Rows[0]["estatus"].ToString());
                   origen = int.Parse(Globales.oQuery.Resultado.Rows[0]["origen"].ToString());
                   // Proveedor is never sent as a parameter and is only filled here, from the
                   // column "Descripcion".
                   Proveedor = Globales.oQuery.Resultado.Rows[0]["Descripcion"].ToString();
                   fechaPago = Globales.oQuery.Resultado.Rows[0]["fechaPago"].ToString();
                   return 0;
               }
           }
           catch
           {
               return 1;
           }
           return 1;
       }

       /// <summary>
       /// Consulta todas las Facturas en general.
       /// </summary>
       /// <returns>0= Correcto, 1= Error</returns>
       public int ConsultarFacturas()
       {
           string[] parametros = new string[14] { operacion.ToString(), idFactura.ToString(), idProveedor.ToString(), factura, importe.ToString(),
               condicionesPago, fechaFactura, fechaRevision, fechaVencimiento, Observaciones, estatus.ToString(),origen.ToString(), fechaPago, ConfigurationManager.AppSettings["sucursal"].ToString() };
           Globales.oQuery.Limpiar();
           try
           {
               // No rows are copied into this object. On 0 the caller reads them from
               // Globales.oQuery.Resultado; an empty result returns 1, the same as an error.
               if (Globales.oQuery.EjecutarAccion("accionesFacturas", parametros) == 0 && Globales.oQuery.Registros > 0)
                   return 0;
           }
           catch
           {
               return 1;
           }
           return 1;
       }
    }
}
