/*
 * Saves and loads a client's fiscal address through the stored procedure
 * "accionesDireccionFiscal". Both methods send the same nineteen-slot string array in the same
 * order. opcion in slot 0 selects the action, and slot 17 carries the upper-cased "sucursal" app
 * setting instead of the idSucursal field. Both methods clear the shared oQuery first and return 0
 * on success and 1 otherwise. The save judges success from the "afectados" column of the first
 * row. The load copies that row's columns back into the fields.
 */
using System;
using static SelbeFen.Modulos.Globales;
using System.Configuration;

namespace SelbeFen.Clases
{
    public class DireccionFiscal
    {
        #region Propiedades
        public int opcion;
        public int idDireccionFiscal;
        public int idCliente;
        public string rfc;
        public string calle;
        public string noExterior;
        public string noInterior;
        public string referencia;
        public string pais;
        public int estado;
        public int municipio;
        public int colonia;
        public string codigoPostal;
        public string nuevaColonia;
        public string telefono;
        public string fax;
        public string correoElectronico;
        public string fechaAlta;
        public int idSucursal;
        public int idUsuario;
        #endregion

        #region Métodos

        public int guardarDireccionFiscal()
        {
       
               //Llenar el arreglo con los datos para enviar a la BD
            String[] parametros = new String[19];
            // Integer fields are sent as their decimal text, and string fields are sent as they
            // are, null included.
            parametros[0] = opcion.ToString();
            parametros[1] = idDireccionFiscal.ToString();
            parametros[2] = idCliente.ToString();
            parametros[3] = rfc;
            parametros[4] = calle;
            parametros[5] = noExterior;
            parametros[6] = noInterior;
            parametros[7] = referencia;
            parametros[8] = pais;
            parametros[9] = estado.ToString();
            parametros[10] = municipio.ToString();
            parametros[11] = colonia.ToString();
            parametros[12] = codigoPostal;
            parametros[13] = nuevaColonia;
            parametros[14] = telefono;
            parametros[15] = fax;
            parametros[16] = correoElectronico;
            parametros[17] = ConfigurationManager.AppSettings["sucursal"].ToString().ToUpper();
            parametros[18] = idUsuario.ToString();
            //Hacer la consulta
            oQuery.Limpiar();
            // Without at least one row there is nothing to check, so the method returns 1.
            if (oQuery.EjecutarAccion("accionesDireccionFiscal", parametros) == 0 && oQuery.Registros > 0)
            {
                // The save counts as done only when "afectados" is 0; for example, afectados = 1
                // returns 1. A non-numeric value makes int.Parse throw, and that exception reaches
                // the caller.
                if (int.Parse(oQuery.Resultado.Rows[0]["afectados"].ToString()) == 0)
                {
                    return 0;
                }
                else
                {
                    return 1;
                }
            }
            return 1;
        }

        public int obtenerDireccionFiscalCliente()
        {
            //Llenar el arreglo con los datos para enviar a la BD
            String[] parametros = new String[19];
            // The same nineteen slots as the save are sent, so the procedure gets the same shape
            // for both actions.
            parametros[0] = opcion.ToString();
            parametros[1] = idDireccionFiscal.ToString();
            parametros[2] = idCliente.ToString();
            parametros[3] = rfc;
            parametros[4] = calle;
            parametros[5] = noExterior;
            parametros[6] = noInterior;
            parametros[7] = referencia;
            parametros[8] = pais;
            parametros[9] = estado.ToString();
            parametros[10] = municipio.ToString();
            parametros[11] = colonia.ToString();
            parametros[12] = codigoPostal;
            parametros[13] = nuevaColonia;
            parametros[14] = telefono;
            parametros[15] = fax;
            parametros[16] = correoElectronico;
            parametros[17] = ConfigurationManager.AppSettings["sucursal"].ToString().ToUpper();
            parametros[18] = idUsuario.ToString();
            //Hacer la consulta
            oQuery.Limpiar();
            if (oQuery.EjecutarAccion("accionesDireccionFiscal", parametros) == 0 && oQuery.Registros > 0)
            {
                // Only the first row is read, and any further rows are ignored.
                idDireccionFiscal = int.Parse(oQuery.Resultado.Rows[0]["idDireccionFiscal"].ToString());
                idCliente = int.Parse(oQuery.Resultado.Rows[0]["idCliente"].ToString());
                rfc = oQuery.Resultado.Rows[0]["rfc"].ToString();
                calle = oQuery.Resultado.Rows[0]["calle"].ToString();
                noExterior = oQuery.Resultado.Rows[0]["noExterior"].ToString();
                noInterior = oQuery.Resultado.Rows[0]["noInterior"].ToString();
                referencia = oQuery.Resultado.Rows[0]["referencia"].ToString();
                pais = oQuery.Resultado.Rows[0]["pais"].ToString();
                // An empty or non-numeric value here makes int.Parse throw instead of returning 1.
                // Fields assigned before the failing line keep their new values.
                estado = int.Parse(oQuery.Resultado.Rows[0]["estado"].ToString());
                municipio = int.Parse(oQuery.Resultado.Rows[0]["municipio"].ToString());
                colonia = int.Parse(oQuery.Resultado.Rows[0]["colonia"].ToString());
                codigoPostal = oQuery.Resultado.Rows[0]["codigoPostal"].ToString();
                nuevaColonia = oQuery.Resultado.Rows[0]["nuevaColonia"].ToString();
                telefono = oQuery.Resultado.Rows[0]["telefono"].ToString();
                fax = oQuery.Resultado.Rows[0]["fax"].ToString();
                correoElectronico = oQuery.Resultado.Rows[0]["correoElectronico"].ToString();
                return 0;
            }
            return 1;
        }

        #endregion
    }

}
