/*
 * Lets the user pick, from the printers installed on this machine, which one prints tickets,
 * delivery notes and quotes. tipos and Combos() are parallel by index: the setting key at position
 * i belongs to the combo at position i, so both arrays must keep the same order and length.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.VisualBasic.PowerPacks.Printing.Compatibility.VB6;
using SelbeFen.Clases;
using SelbeFen.Modulos;

namespace SelbeFen.Formularios
{
    /// <summary>
    /// Impresoras de este equipo: cada tipo que lee el programa (ticket, remisión, presupuesto) se elige
    /// entre las impresoras instaladas y se guarda con Globales.establecerImpresora.
    /// </summary>
    public partial class frmImpresoras : Form
    {
        static readonly string[] tipos = { "impresoraTicket", "impresoraRemision", "impresoraPresupuesto" };

        public frmImpresoras()
        {
            InitializeComponent();
            Globales.cambiarColor(new List<Control> { this }, Globales.ColorElemento.PANEL_TICKETS);
        }

        private ComboBox[] Combos()
        {
            return new[] { cboTicket, cboRemision, cboPresupuesto };
        }

        private void frmImpresoras_Load(object sender, EventArgs e)
        {
            Globales.cargarImpresoras();
            ComboBox[] combos = Combos();
            // Every installed printer name goes into all three lists, so each type can use any
            // printer.
            foreach (Printer impresora in GlobalModule.Printers)
                foreach (ComboBox combo in combos)
                    combo.Items.Add(impresora.DeviceName);
            // A saved printer is preselected only when its key is already stored.
            for (int i = 0; i < tipos.Length; i++)
                if (Globales.listaImpresoras.ContainsKey(tipos[i]))
                    combos[i].SelectedItem = Globales.listaImpresoras[tipos[i]];
            new Seguridad().ActivarControles(this);
        }

        private void frmImpresoras_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
                this.Close();
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            ComboBox[] combos = Combos();
            // A list left with no selection is skipped, so that type is not passed to
            // establecerImpresora.
            for (int i = 0; i < tipos.Length; i++)
                if (combos[i].SelectedIndex >= 0)
                    Globales.establecerImpresora(tipos[i], combos[i].Text);
            MessageBox.Show("Impresoras guardadas.", this.Text);
        }
    }
}
