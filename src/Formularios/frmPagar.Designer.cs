using System.Drawing;
using System.Windows.Forms;

namespace SelbeFen.Formularios
{
    partial class frmPagar
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1, label2, label3, label4, label5, label6;
        private Label lblTicket, lblFecha, lblTotal, lblEstatus, lblCambio;
        private TextBox txtRecibido;
        private Button btnAceptar, btnCancelar;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            Font grande = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
            this.label1 = new Label { Name = "label1", Text = "Ticket:", Location = new Point(12, 14), AutoSize = true };
            this.lblTicket = new Label { Name = "lblTicket", Location = new Point(110, 14), AutoSize = true };
            this.label2 = new Label { Name = "label2", Text = "Fecha:", Location = new Point(12, 38), AutoSize = true };
            this.lblFecha = new Label { Name = "lblFecha", Location = new Point(110, 38), AutoSize = true };
            this.label3 = new Label { Name = "label3", Text = "Estatus:", Location = new Point(12, 62), AutoSize = true };
            this.lblEstatus = new Label { Name = "lblEstatus", Location = new Point(110, 62), AutoSize = true };
            this.label4 = new Label { Name = "label4", Text = "Total:", Location = new Point(12, 92), AutoSize = true, Font = grande };
            this.lblTotal = new Label { Name = "lblTotal", Location = new Point(110, 92), AutoSize = true, Font = grande };
            this.label5 = new Label { Name = "label5", Text = "Recibido:", Location = new Point(12, 126), AutoSize = true };
            this.txtRecibido = new TextBox { Name = "txtRecibido", Location = new Point(110, 122), Size = new Size(120, 20), TextAlign = HorizontalAlignment.Right, TabIndex = 0 };
            this.txtRecibido.KeyPress += this.txtRecibido_KeyPress;
            this.txtRecibido.TextChanged += this.txtRecibido_TextChanged;
            this.label6 = new Label { Name = "label6", Text = "Cambio:", Location = new Point(12, 156), AutoSize = true, Font = grande };
            this.lblCambio = new Label { Name = "lblCambio", Text = "0.00", Location = new Point(110, 156), AutoSize = true, Font = grande };
            this.btnAceptar = new Button { Name = "btnAceptar", Text = "&Pagar", Location = new Point(74, 192), Size = new Size(75, 25), TabIndex = 1 };
            this.btnAceptar.Click += this.btnAceptar_Click;
            this.btnCancelar = new Button { Name = "btnCancelar", Text = "&Cancelar", Location = new Point(155, 192), Size = new Size(75, 25), TabIndex = 2 };
            this.btnCancelar.Click += this.btnCancelar_Click;
            this.AcceptButton = this.btnAceptar;
            this.ClientSize = new Size(250, 230);
            this.Controls.AddRange(new Control[] { this.label1, this.lblTicket, this.label2, this.lblFecha, this.label3, this.lblEstatus,
                this.label4, this.lblTotal, this.label5, this.txtRecibido, this.label6, this.lblCambio, this.btnAceptar, this.btnCancelar });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPagar";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Pagar ticket";
            this.Load += this.frmPagar_Load;
            this.KeyDown += this.frmPagar_KeyDown;
        }
    }
}
