/*
 * Works with municipalities, and lists states, through the action "accionesColonias" with nine
 * positional strings. Slots 4 to 7 are fixed fillers and slot 8 is the configured sucursal.
 * idTabla carries the state id: it goes out in slot 1 and is filled from "idEstado". These methods
 * have no try/catch, so query or parse exceptions reach the caller. A new municipality can also be
 * inserted through Globales.oQueryInternet when AFECTAR_INTERNET_MUNICIPIOS is on.
 */
using System.Data;
using System.Configuration;
using System.Windows.Forms;
using SelbeFen.Modulos;
using MySql.Data.MySqlClient;

namespace SelbeFen.Clases
{
    public class Municipio
    {
        public int idMunicipio;
        /// <summary>
        /// The state id travels in idTabla, not idEstado.
        /// </summary>
        public string descripcion, idEstado,idTabla;
        /// <summary>
        /// Obtiene todos los municipios
        /// </summary>
        public int ObtenerMunicipios()
        {
            string[] Parametros = new string[9] { "0", idTabla, "", "", "0.00", "0.00", "0", "0", ConfigurationManager.AppSettings["sucursal"].ToString() };
            Globales.oQuery.Limpiar();
            if (Globales.oQuery.EjecutarAccion("accionesColonias",Parametros) == 0 && Globales.oQuery.Registros > 0)
            {
                return 0;
            }
            else
                return 1;
        }
        /// <summary>
        /// Busca/lista el municipio con los datos que se mandan
        /// </summary>
        public int BuscarMunicipio()
        {
            // Code "3" sends idTabla and descripcion; the results stay in
            // Globales.oQuery.Resultado.
            string[] Parametros = new string[9] { "3",idTabla, descripcion, "", "0.00", "0.00", "0", "0", ConfigurationManager.AppSettings["sucursal"].ToString() };
            Globales.oQuery.Limpiar();
            if (Globales.oQuery.EjecutarAccion("accionesColonias", Parametros) == 0 && Globales.oQuery.Registros > 0)
            {
                return 0;
            }
            else
                return 1;
        }
        /// <summary>
        /// Consulta la informacion de el municipio seleccionado
        /// </summary>
        public int InformacionMunicipio()
        {
            string[] Parametros = new string[9] { "22", idMunicipio.ToString(), "", "", "0.00", "0.00", "0", "0", ConfigurationManager.AppSettings["sucursal"].ToString() };
            Globales.oQuery.Limpiar();
            if (Globales.oQuery.EjecutarAccion("accionesColonias", Parametros) == 0 && Globales.oQuery.Registros > 0)
            {
                // Every row is copied in turn, so with two rows the fields end up holding the
                // second one. A parse failure throws with the fields partly updated.
                foreach (DataRow row in Globales.oQuery.Resultado.Rows)
                {
                    idMunicipio = int.Parse(row["idMunicipio"].ToString());
                    descripcion = row["descripcion"].ToString();
                    idTabla = row["idEstado"].ToString();
                }return 0;
            }else
                return 1;            
        }

        /// <summary>
        /// The idMunicipio parameter hides the field, and descripcion comes from the field.
        /// Parametros[8] is the sucursal, estatusMunicipio is 1, and nulls become empty strings
        /// after escaping.
        /// </summary>
        public void GuardarMunicipioInternet(string[] Parametros, string idMunicipio)
        {
            string insert = "";
            if (Parametros[0] == "1")
            {
                insert = string.Format("insert into municipios (descripcion,idMunicipio,estatusMunicipio,idSucursal)values ('{0}','{1}','{2}','{3}');",
                    MySqlHelper.EscapeString(descripcion ?? ""), MySqlHelper.EscapeString(idMunicipio ?? ""), 1, MySqlHelper.EscapeString(Parametros[8] ?? ""));
                Globales.oQueryInternet.EjecutarSelect(insert);
            }
        }
        /// <summary>
        /// Agrega un municipio nuevo o actualiza uno ya exxistente
        /// </summary>
        public int GuardarMunicipio()
        {
            // Slots are filled one by one. Slot 3 carries idMunicipio, which is "0" on a new
            // object because the int field defaults to 0.
            string[] Parametros = new string[9];
            if (Globales.Accion == Globales.Nuevo)
                Parametros[0] = "1";
            else
                Parametros[0] = "2";
            Parametros[1] = idTabla;
            Parametros[2] = descripcion;
            Parametros[3] = idMunicipio.ToString();
            Parametros[4] = "0.00";
            Parametros[5] = "0.00";
            Parametros[6] = "0";
            Parametros[7] = "0";
            Parametros[8] = ConfigurationManager.AppSettings["sucursal"].ToString();
            Globales.oQuery.Limpiar();
            if (Globales.oQuery.EjecutarAccion("accionesColonias", Parametros) == 0 && Globales.oQuery.Registros > 0)
            {
                // Status "0" is success; any other value shows a message and returns 1.
                switch (Globales.oQuery.Resultado.Rows[0][0].ToString())
                {
                    case "0":
                        // Column 1 is passed as the new id. Nothing here catches an exception from
                        // the insert, so it goes to the caller.
                        if (Parametros[0] == "1" && Globales.estatusParametro((int)Globales.Parametros.AFECTAR_INTERNET_MUNICIPIOS))
                            GuardarMunicipioInternet(Parametros, Globales.oQuery.Resultado.Rows[0][1].ToString());
                        return 0;
                    default:
                        MessageBox.Show("No se pudo guardar la información", "Municipios");
                        return 1;
                }
            }else 
                return 1;
        }

        /// <summary>
        /// obtiene los estados activos
        /// </summary>
        public int ObtenerEstados()
        {
            // Code "23" sends the fixed string "MX" in slot 1 and empty strings in slots 2 to 7
            // instead of the usual fillers. The states found stay in Globales.oQuery.Resultado.
            string[] Parametros = new string[9] { "23", "MX", "", "", "", "", "","", ConfigurationManager.AppSettings["sucursal"].ToString() };
            Globales.oQuery.Limpiar();
            if (Globales.oQuery.EjecutarAccion("accionesColonias", Parametros) == 0 && Globales.oQuery.Registros > 0)
            {
                return 0;
            }else
                return 1;
        }
    }
}
