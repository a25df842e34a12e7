/*
 * Sends one client-address operation to the stored procedure "accionesDirecciones" as a
 * twelve-slot string array. opcion in slot 0 selects the action, the upper-cased "sucursal"
 * setting fills slot 9 and estatus fills slot 10. It uses oQueryDirecciones rather than oQuery, so
 * results land in that shared object. It returns 0 only when the call succeeds with rows.
 */
using System;
using MySql.Data.MySqlClient;
using static SelbeFen.Modulos.Globales;
using System.Configuration;


namespace SelbeFen.Clases
{
    public class DireccionesCliente
    {
        
        public int opcion;
        public int idDireccion;
        public string  idCliente;
        public int idMunicipio;
        public int idColonia;
        public int idCp;
        public string referencias;
        public string recibe;
        public string entrecalles;
        public int idSucursal;
        public int estatus;
        public string direccion;

        #region Metodos

        public int OperacionDirecciones()
        {
            //Llenar el arreglo con los datos para enviar a la BD
            String[] parametros = new String[12];
            parametros[0] = opcion.ToString();
            parametros[1] = idDireccion.ToString();
            // idCliente is already a string and is passed as it is, null included.
            parametros[2] = idCliente;
            parametros[3] = idMunicipio.ToString();
            parametros[4] = idColonia.ToString();
            parametros[5] = idCp.ToString();
            parametros[6] = referencias;
            parametros[7] = recibe;
            parametros[8] = entrecalles;
            // The branch comes from configuration; the idSucursal field is not sent.
            parametros[9] = ConfigurationManager.AppSettings["sucursal"].ToString().ToUpper();
            parametros[10] = estatus.ToString();
            parametros[11] = direccion;
            //Hacer la consulta
            oQueryDirecciones.Limpiar();
            if (oQueryDirecciones.EjecutarAccion("accionesDirecciones", parametros) == 0 && oQueryDirecciones.Registros > 0)
                return 0;
            return 1;
        }
        #endregion
    }
}
