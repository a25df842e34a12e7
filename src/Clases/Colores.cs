/*
 * Loads and saves background colours per screen element through the stored procedure
 * "accionesColorFondo", and keeps the shared colorElementos map. The map's key is the element's
 * numeric value and its value is the colour string. obtenerColores rebuilds the whole map from the
 * result rows, and cambiarColorElemento saves one element and then updates its entry. cambiarFondo
 * drives the UI: it opens a colour picker seeded from the first control's background and stores
 * the choice through cambiarColorElemento. It repaints the controls only after that save reports
 * 0. Every call sends the same three parameters: opcion, the element as an integer, and the
 * colour.
 */
using System;
using System.Collections.Generic;
using MySql.Data.MySqlClient;
using MySql.Data;
using System.Windows.Forms;
using static SelbeFen.Modulos.Globales;

namespace SelbeFen.Clases
{
    public class Colores
    {
        #region Propiedades
        public string opcion;
        public ColorElemento elemento;
        public string color;
        #endregion

        #region Métodos
        public int obtenerColores(Query oQuery)
        {
            String[] parametros = new String[3] { opcion, ((int)elemento).ToString(), color };
            // The map is emptied before the query runs, so a failed or empty query leaves it
            // empty.
            colorElementos.Clear();
            oQuery.Limpiar();
            if (oQuery.EjecutarAccion("accionesColorFondo", parametros) == 0 && oQuery.Registros > 0)
            {
                foreach (System.Data.DataRow r in oQuery.Resultado.Rows)
                {
                    // Each row adds one entry, keyed by the row's "elemento" column.
                    colorElementos.Add(r["elemento"].ToString(), r["color"].ToString());
                }
                return 0;
            }
            return 1;
        }

        public int cambiarColorElemento(Query oQuery) {
            String[] parametros = new String[3] { opcion, ((int)elemento).ToString(), color };
            // A save updates only this element's entry in the shared colour map.
            oQuery.Limpiar();
            if (oQuery.EjecutarAccion("accionesColorFondo", parametros) == 0 && oQuery.Registros > 0)
            {
                colorElementos[((int)elemento).ToString()] = color;
                return 0;
            }
            return 1;
        }

        public void cambiarFondo(ColorElemento elemento, List<Control> objetos, Query oQuery)
        {
            // Any exception inside, for example from an empty objetos list at index 0, ends the
            // method with no message.
            try
            {
                ColorDialog cd = new ColorDialog();
                cd.AllowFullOpen = true;
                cd.FullOpen = true;                
                // Only R, G and B are copied, so the picker starts from the colour at full
                // opacity.
                cd.Color = System.Drawing.Color.FromArgb(objetos[0].BackColor.R, objetos[0].BackColor.G, objetos[0].BackColor.B);

                if (cd.ShowDialog() == DialogResult.OK)
                {
                    opcion = "1";
                    this.elemento = elemento;
                    // The colour is stored as decimal components joined by commas; for example,
                    // orange becomes "255,128,0".
                    this.color = String.Format("{0},{1},{2}",cd.Color.R, cd.Color.G, cd.Color.B);
                    if (cambiarColorElemento(oQuery) != 0)
                    {
                        MessageBox.Show("No se pudo guardar el color.", "Colores");
                        // On a failed save the controls keep their old colour.
                        return;
                    }
                    foreach (Control c in objetos)
                    {
                        c.BackColor = System.Drawing.Color.FromArgb(cd.Color.R, cd.Color.G, cd.Color.B);
                    }
                }
                cd.Dispose();
            }
            catch
            {

            }
        }
        #endregion
    }
}
