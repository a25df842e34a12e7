using System;
using System.Drawing;
using System.Windows.Forms;

namespace SelbeFen.Formularios
{
    partial class frmTransformarTicket
    {
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.btnPedido = new Button();
            this.btnCredito = new Button();
            this.btnNotaSinEnvio = new Button();
            this.btnCancelar = new Button();
            this.SuspendLayout();
            this.label1.Location = new Point(12, 12);
            this.label1.Name = "label1";
            this.label1.AutoSize = true;
            this.label1.Text = "¿A qué nota se pasan los productos del ticket?";
            this.btnPedido.Location = new Point(12, 40);
            this.btnPedido.Size = new Size(120, 40);
            this.btnPedido.Name = "btnPedido";
            this.btnPedido.Text = "&Pedido";
            this.btnPedido.Click += new EventHandler(this.elegir);
            this.btnPedido.TabIndex = 0;
            this.btnCredito.Location = new Point(138, 40);
            this.btnCredito.Size = new Size(120, 40);
            this.btnCredito.Name = "btnCredito";
            this.btnCredito.Text = "&Crédito";
            this.btnCredito.Click += new EventHandler(this.elegir);
            this.btnCredito.TabIndex = 1;
            this.btnNotaSinEnvio.Location = new Point(264, 40);
            this.btnNotaSinEnvio.Size = new Size(120, 40);
            this.btnNotaSinEnvio.Name = "btnNotaSinEnvio";
            this.btnNotaSinEnvio.Text = "&Nota sin envío";
            this.btnNotaSinEnvio.Click += new EventHandler(this.elegir);
            this.btnNotaSinEnvio.TabIndex = 2;
            this.btnCancelar.Location = new Point(264, 90);
            this.btnCancelar.Size = new Size(120, 30);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Text = "C&ancelar";
            this.btnCancelar.Click += new EventHandler(this.btnCancelar_Click);
            this.btnCancelar.TabIndex = 3;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnPedido);
            this.Controls.Add(this.btnCredito);
            this.Controls.Add(this.btnNotaSinEnvio);
            this.Controls.Add(this.btnCancelar);
            this.ClientSize = new Size(396, 132);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Transformar ticket";
            this.KeyDown += new KeyEventHandler(this.frmTransformarTicket_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label label1;
        private Button btnPedido;
        private Button btnCredito;
        private Button btnNotaSinEnvio;
        private Button btnCancelar;
    }
}
