using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using SelbeFen.Clases;
using SelbeFen.Modulos;

namespace SelbeFen.Formularios
{
    /// <summary>
    /// Calendario de compras: para el día elegido lista las claves (zonas y clases de productos) cuyo conteo o compra
    /// cae ese día, repitiéndose cada "parametro" días desde su fecha, como en el calendario de conteo.
    /// </summary>
    public partial class frmCalendario : Form
    {
        private CalendarioConteo oCalendario = new CalendarioConteo();

        public frmCalendario()
        {
            InitializeComponent();
            Globales.cambiarColor(new List<Control> { this }, Globales.ColorElemento.PANEL_TICKETS);
        }

        private void frmCalendario_Load(object sender, EventArgs e)
        {
            new Seguridad().ActivarControles(this);
            listar(mcFecha.SelectionStart);
        }

        private void frmCalendario_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape) Close();
        }

        private void mcFecha_DateChanged(object sender, DateRangeEventArgs e)
        {
            listar(e.Start);
        }

        private void listar(DateTime dia)
        {
            dgvProgramados.Rows.Clear();
            // opcion 3: todas las claves programadas de la sucursal.
            oCalendario.opcion = 3;
            if (oCalendario.ObtenerObjetosContabilizar() == 0)
            {
                foreach (DataRow dr in Globales.oQuery.Resultado.Rows)
                {
                    DateTime fecha = DateTime.ParseExact(dr["fecha"].ToString(), "dd/MM/yyyy", CultureInfo.InvariantCulture);
                    int cada = int.Parse(dr["parametro"].ToString());
                    int dias = (dia.Date - fecha).Days;
                    if (dias >= 0 && (cada > 0 ? dias % cada == 0 : dias == 0))
                        dgvProgramados.Rows.Add(dr["clave"], dr["descripcion"], dr["fecha"], cada);
                }
            }
            lblDia.Text = dgvProgramados.Rows.Count + " programados para el " + dia.ToString("dd/MM/yyyy");
        }
    }
}
