using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SelbeFen.Clases;
using SelbeFen.Modulos;

namespace SelbeFen.Formularios
{
    /// <summary>
    /// Registro y consulta de egresos con la clase Egresos (accionesEgresos: operación 1 graba,
    /// 0 lista los egresos con fecha entre "Del" y "al"); el tipo de gasto sale de Gastos.buscarGastos.
    /// </summary>
    public partial class frmEgresos : Form
    {
        Egresos oEgreso = new Egresos();
        Gastos oGasto = new Gastos();
        List<string> idGastos = new List<string>();

        public frmEgresos()
        {
            InitializeComponent();
            Globales.cambiarColor(new List<Control> { this }, Globales.ColorElemento.PANEL_TICKETS);
        }

        private void frmEgresos_Load(object sender, EventArgs e)
        {
            frmCatalogoLugares.LlenarCombo(cboGasto, idGastos, oGasto.buscarGastos());
            Consultar();
            new Seguridad().ActivarControles(this);
        }

        private void frmEgresos_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
                this.Close();
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            if (cboGasto.SelectedIndex < 0 || !double.TryParse(txtMonto.Text, out oEgreso.monto))
            {
                MessageBox.Show("Favor de seleccionar el gasto y capturar el monto.", this.Text);
                return;
            }
            oEgreso.operacion = 1;
            oEgreso.idEgreso = 0;
            oEgreso.idGasto = int.Parse(idGastos[cboGasto.SelectedIndex]);
            oEgreso.fecha = DateTime.Now.ToString("yyyy-MM-dd");
            oEgreso.fechaEgreso = dtpFechaEgreso.Value.ToString("yyyy-MM-dd");
            oEgreso.descripcion = txtDescripcion.Text.Trim();
            oEgreso.referencia = txtReferencia.Text.Trim();
            if (oEgreso.GuardarEgreso() != 0)
            {
                MessageBox.Show("No se pudo guardar el egreso.", this.Text);
                return;
            }
            MessageBox.Show("Egreso " + oEgreso.idEgreso + " registrado.", this.Text);
            txtMonto.Text = txtDescripcion.Text = txtReferencia.Text = "";
            Consultar();
        }

        private void btnConsultar_Click(object sender, EventArgs e)
        {
            Consultar();
        }

        private void Consultar()
        {
            oEgreso.operacion = 0;
            oEgreso.fecha = dtpDesde.Value.ToString("yyyy-MM-dd");
            oEgreso.fechaEgreso = dtpHasta.Value.ToString("yyyy-MM-dd");
            dgvEgresos.DataSource = oEgreso.ConsultaEgresos() == 0 ? Globales.oQuery.Resultado.Copy() : null;
        }
    }
}
