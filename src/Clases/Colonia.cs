using System;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using SelbeFen.Modulos;

namespace SelbeFen.Clases
{
    /// <summary>
    /// Colonias on the "accionesColonias" procedure shared with Municipio (nine values, the branch
    /// last): 4 lists the colonies of a municipality, 5 inserts, 6 updates, 24 fetches one. Slot 1
    /// carries the municipality and slot 3 the colony; slots 4-7 flete, parametro, fleteDomingo, cp.
    /// </summary>
    public class Colonia
    {
        public int idColonia, idMunicipio;
        public string descripcion, cp, nemonico;
        public double flete, parametro, fleteDomingo;

        private string[] Parametros(string operacion)
        {
            return new string[9] { operacion, idMunicipio.ToString(), descripcion, idColonia.ToString(),
                flete.ToString(CultureInfo.InvariantCulture), parametro.ToString(CultureInfo.InvariantCulture),
                fleteDomingo.ToString(CultureInfo.InvariantCulture), cp, ConfigurationManager.AppSettings["sucursal"].ToString() };
        }

        /// <summary>
        /// Colonias del municipio idMunicipio; los renglones quedan en Globales.oQuery.Resultado.
        /// </summary>
        public int ObtenerColonias()
        {
            Globales.oQuery.Limpiar();
            if (Globales.oQuery.EjecutarAccion("accionesColonias", Parametros("4")) == 0 && Globales.oQuery.Registros > 0)
                return 0;
            return 1;
        }

        /// <summary>
        /// Consulta la colonia idColonia y llena los campos.
        /// </summary>
        public int InformacionColonia()
        {
            Globales.oQuery.Limpiar();
            if (Globales.oQuery.EjecutarAccion("accionesColonias", Parametros("24")) == 0 && Globales.oQuery.Registros > 0)
            {
                DataRow row = Globales.oQuery.Resultado.Rows[0];
                idColonia = int.Parse(row["idColonia"].ToString());
                descripcion = row["descripcion"].ToString();
                idMunicipio = int.Parse(row["idMunicipio"].ToString());
                cp = row["cp"].ToString();
                flete = Convert.ToDouble(row["flete"]);
                parametro = Convert.ToDouble(row["parametro"]);
                fleteDomingo = Convert.ToDouble(row["fleteDomingo"]);
                nemonico = row["nemonico"].ToString();
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// Agrega (Globales.Accion == Globales.Nuevo) o actualiza la colonia. Con el parámetro 4
        /// (AFECTAR_INTERNET_COLONIAS) activo la copia en el servidor central y encola el cambio
        /// para las demás sucursales.
        /// </summary>
        public int GuardarColonia()
        {
            string[] Parametros = this.Parametros(Globales.Accion == Globales.Nuevo ? "5" : "6");
            Globales.oQuery.Limpiar();
            if (Globales.oQuery.EjecutarAccion("accionesColonias", Parametros) == 0 && Globales.oQuery.Registros > 0)
            {
                if (Globales.oQuery.Resultado.Rows[0][0].ToString() != "0")
                {
                    MessageBox.Show("No se pudo guardar la información", "Colonias");
                    return 1;
                }
                idColonia = int.Parse(Globales.oQuery.Resultado.Rows[0][1].ToString());
                nemonico = Globales.oQuery.Resultado.Rows[0][2].ToString();
                if (Globales.estatusParametro((int)Globales.Parametros.AFECTAR_INTERNET_COLONIAS))
                    GuardarColoniaInternet(Parametros);
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// Operación "5" (alta) manda "1" y "6" (cambio) manda "2" al procedimiento central, que
        /// encola los renglones 5 y 6 de accionesejecutar.
        /// </summary>
        public void GuardarColoniaInternet(string[] Parametros)
        {
            string[] datos = { Parametros[0] == "5" ? "1" : "2", idColonia.ToString(), descripcion, idMunicipio.ToString(),
                Parametros[4], Parametros[5], cp, Parametros[6], Parametros[8], nemonico, Environment.MachineName };
            Globales.oQueryInternet.Limpiar();
            Globales.oQueryInternet.EjecutarAccion("accionesColoniasInternet", datos);
        }
    }
}
