using System;
using System.Drawing;
using System.Windows.Forms;

namespace SelbeFen.Formularios
{
    partial class frmNota
    {
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.groupBox2 = new GroupBox();
            this.label1 = new Label();
            this.txtNumero = new TextBox();
            this.label2 = new Label();
            this.txtCliente = new TextBox();
            this.lblAlerta = new Label();
            this.label3 = new Label();
            this.txtAtendio = new TextBox();
            this.label4 = new Label();
            this.txtRecibe = new TextBox();
            this.label5 = new Label();
            this.txtEntrega = new TextBox();
            this.label6 = new Label();
            this.txtDireccion = new TextBox();
            this.label7 = new Label();
            this.txtReferencias = new TextBox();
            this.label8 = new Label();
            this.txtEntreCalles = new TextBox();
            this.lblCredito = new Label();
            this.label9 = new Label();
            this.txtRfc = new TextBox();
            this.label10 = new Label();
            this.txtCP = new TextBox();
            this.label11 = new Label();
            this.txtEmail = new TextBox();
            this.groupBox1 = new GroupBox();
            this.label12 = new Label();
            this.txtCodigo = new TextBox();
            this.label13 = new Label();
            this.txtTicket = new TextBox();
            this.label14 = new Label();
            this.txtBuscarTicket = new TextBox();
            this.label15 = new Label();
            this.txtFecha = new TextBox();
            this.chkFrente = new CheckBox();
            this.productos = new DataGridView();
            this.label16 = new Label();
            this.cuantosProductos = new Label();
            this.label17 = new Label();
            this.lblParametro = new Label();
            this.label18 = new Label();
            this.txtSubtotal = new TextBox();
            this.label19 = new Label();
            this.txtIva = new TextBox();
            this.label20 = new Label();
            this.txtFlete = new TextBox();
            this.label21 = new Label();
            this.txtTotal = new TextBox();
            this.btnNueva = new Button();
            this.btnGrabar = new Button();
            this.btnBuscar = new Button();
            this.btnCancelar = new Button();
            this.btnImprimir = new Button();
            this.btnFactura = new Button();
            this.btnSalir = new Button();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.Column3 = new DataGridViewTextBoxColumn();
            this.Column4 = new DataGridViewTextBoxColumn();
            this.Column5 = new DataGridViewTextBoxColumn();
            this.Column6 = new DataGridViewTextBoxColumn();
            this.Column7 = new DataGridViewTextBoxColumn();
            this.Column8 = new DataGridViewTextBoxColumn();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.productos)).BeginInit();
            this.SuspendLayout();
            // groupBox2
            this.groupBox2.Location = new Point(5, 4);
            this.groupBox2.Size = new Size(811, 160);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Text = "Cliente";
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.txtNumero);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.txtCliente);
            this.groupBox2.Controls.Add(this.lblAlerta);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.txtAtendio);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.txtRecibe);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.txtEntrega);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.txtDireccion);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.txtReferencias);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.txtEntreCalles);
            this.groupBox2.Controls.Add(this.lblCredito);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.txtRfc);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.txtCP);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.txtEmail);
            // label1
            this.label1.Location = new Point(10, 20);
            this.label1.Name = "label1";
            this.label1.AutoSize = true;
            this.label1.Text = "Teléfono:";
            // txtNumero
            this.txtNumero.Location = new Point(90, 17);
            this.txtNumero.Size = new Size(110, 20);
            this.txtNumero.Name = "txtNumero";
            this.txtNumero.MaxLength = 15;
            this.txtNumero.KeyDown += new KeyEventHandler(this.txtNumero_KeyDown);
            this.txtNumero.KeyPress += new KeyPressEventHandler(this.txtNumero_KeyPress);
            this.txtNumero.TabIndex = 0;
            // label2
            this.label2.Location = new Point(210, 20);
            this.label2.Name = "label2";
            this.label2.AutoSize = true;
            this.label2.Text = "Nombre:";
            // txtCliente
            this.txtCliente.Location = new Point(275, 17);
            this.txtCliente.Size = new Size(330, 20);
            this.txtCliente.Name = "txtCliente";
            this.txtCliente.ReadOnly = true;
            this.txtCliente.TabIndex = 1;
            // lblAlerta
            this.lblAlerta.Location = new Point(615, 20);
            this.lblAlerta.Name = "lblAlerta";
            this.lblAlerta.AutoSize = true;
            this.lblAlerta.Text = "";
            // label3
            this.label3.Location = new Point(10, 46);
            this.label3.Name = "label3";
            this.label3.AutoSize = true;
            this.label3.Text = "Atendió:";
            // txtAtendio
            this.txtAtendio.Location = new Point(90, 43);
            this.txtAtendio.Size = new Size(110, 20);
            this.txtAtendio.Name = "txtAtendio";
            this.txtAtendio.MaxLength = 7;
            this.txtAtendio.TabIndex = 2;
            // label4
            this.label4.Location = new Point(210, 46);
            this.label4.Name = "label4";
            this.label4.AutoSize = true;
            this.label4.Text = "Recibe:";
            // txtRecibe
            this.txtRecibe.Location = new Point(275, 43);
            this.txtRecibe.Size = new Size(180, 20);
            this.txtRecibe.Name = "txtRecibe";
            this.txtRecibe.MaxLength = 100;
            this.txtRecibe.TabIndex = 3;
            // label5
            this.label5.Location = new Point(465, 46);
            this.label5.Name = "label5";
            this.label5.AutoSize = true;
            this.label5.Text = "Entrega:";
            // txtEntrega
            this.txtEntrega.Location = new Point(530, 43);
            this.txtEntrega.Size = new Size(270, 20);
            this.txtEntrega.Name = "txtEntrega";
            this.txtEntrega.MaxLength = 100;
            this.txtEntrega.TabIndex = 4;
            // label6
            this.label6.Location = new Point(10, 72);
            this.label6.Name = "label6";
            this.label6.AutoSize = true;
            this.label6.Text = "Dirección:";
            // txtDireccion
            this.txtDireccion.Location = new Point(90, 69);
            this.txtDireccion.Size = new Size(365, 36);
            this.txtDireccion.Name = "txtDireccion";
            this.txtDireccion.Multiline = true;
            this.txtDireccion.TabIndex = 5;
            // label7
            this.label7.Location = new Point(465, 72);
            this.label7.Name = "label7";
            this.label7.AutoSize = true;
            this.label7.Text = "Referencias:";
            // txtReferencias
            this.txtReferencias.Location = new Point(550, 69);
            this.txtReferencias.Size = new Size(250, 36);
            this.txtReferencias.Name = "txtReferencias";
            this.txtReferencias.Multiline = true;
            this.txtReferencias.TabIndex = 6;
            // label8
            this.label8.Location = new Point(10, 114);
            this.label8.Name = "label8";
            this.label8.AutoSize = true;
            this.label8.Text = "Entre calles:";
            // txtEntreCalles
            this.txtEntreCalles.Location = new Point(90, 111);
            this.txtEntreCalles.Size = new Size(365, 20);
            this.txtEntreCalles.Name = "txtEntreCalles";
            this.txtEntreCalles.TabIndex = 7;
            // lblCredito
            this.lblCredito.Location = new Point(465, 114);
            this.lblCredito.Name = "lblCredito";
            this.lblCredito.AutoSize = true;
            this.lblCredito.Text = "";
            // label9
            this.label9.Location = new Point(10, 138);
            this.label9.Name = "label9";
            this.label9.AutoSize = true;
            this.label9.Text = "RFC:";
            // txtRfc
            this.txtRfc.Location = new Point(90, 135);
            this.txtRfc.Size = new Size(150, 20);
            this.txtRfc.Name = "txtRfc";
            this.txtRfc.ReadOnly = true;
            this.txtRfc.TabIndex = 8;
            // label10
            this.label10.Location = new Point(250, 138);
            this.label10.Name = "label10";
            this.label10.AutoSize = true;
            this.label10.Text = "CP:";
            // txtCP
            this.txtCP.Location = new Point(280, 135);
            this.txtCP.Size = new Size(70, 20);
            this.txtCP.Name = "txtCP";
            this.txtCP.ReadOnly = true;
            this.txtCP.TabIndex = 9;
            // label11
            this.label11.Location = new Point(360, 138);
            this.label11.Name = "label11";
            this.label11.AutoSize = true;
            this.label11.Text = "Correo:";
            // txtEmail
            this.txtEmail.Location = new Point(415, 135);
            this.txtEmail.Size = new Size(240, 20);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.ReadOnly = true;
            this.txtEmail.TabIndex = 10;
            // groupBox1
            this.groupBox1.Location = new Point(5, 166);
            this.groupBox1.Size = new Size(811, 45);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.txtCodigo);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.txtTicket);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.txtBuscarTicket);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.txtFecha);
            this.groupBox1.Controls.Add(this.chkFrente);
            // label12
            this.label12.Location = new Point(10, 19);
            this.label12.Name = "label12";
            this.label12.AutoSize = true;
            this.label12.Text = "Código";
            // txtCodigo
            this.txtCodigo.Location = new Point(60, 16);
            this.txtCodigo.Size = new Size(200, 20);
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.Enabled = false;
            this.txtCodigo.KeyDown += new KeyEventHandler(this.txtCodigo_KeyDown);
            this.txtCodigo.TabIndex = 11;
            // label13
            this.label13.Location = new Point(270, 19);
            this.label13.Name = "label13";
            this.label13.AutoSize = true;
            this.label13.Text = "Folio";
            // txtTicket
            this.txtTicket.Location = new Point(310, 16);
            this.txtTicket.Size = new Size(60, 20);
            this.txtTicket.Name = "txtTicket";
            this.txtTicket.ReadOnly = true;
            this.txtTicket.Text = "0";
            this.txtTicket.TabIndex = 12;
            // label14
            this.label14.Location = new Point(380, 19);
            this.label14.Name = "label14";
            this.label14.AutoSize = true;
            this.label14.Text = "Buscar";
            // txtBuscarTicket
            this.txtBuscarTicket.Location = new Point(430, 16);
            this.txtBuscarTicket.Size = new Size(90, 20);
            this.txtBuscarTicket.Name = "txtBuscarTicket";
            this.txtBuscarTicket.KeyDown += new KeyEventHandler(this.txtBuscarTicket_KeyDown);
            this.txtBuscarTicket.KeyPress += new KeyPressEventHandler(this.txtNumero_KeyPress);
            this.txtBuscarTicket.TabIndex = 13;
            // label15
            this.label15.Location = new Point(530, 19);
            this.label15.Name = "label15";
            this.label15.AutoSize = true;
            this.label15.Text = "Fecha";
            // txtFecha
            this.txtFecha.Location = new Point(575, 16);
            this.txtFecha.Size = new Size(100, 20);
            this.txtFecha.Name = "txtFecha";
            this.txtFecha.ReadOnly = true;
            this.txtFecha.TabIndex = 14;
            // chkFrente
            this.chkFrente.Location = new Point(690, 16);
            this.chkFrente.Size = new Size(100, 20);
            this.chkFrente.Name = "chkFrente";
            this.chkFrente.Text = "Frente";
            this.chkFrente.Enabled = false;
            this.chkFrente.Click += new System.EventHandler(this.chkFrente_Click);
            this.chkFrente.TabIndex = 15;
            // productos
            this.productos.Location = new Point(5, 216);
            this.productos.Size = new Size(811, 400);
            this.productos.Name = "productos";
            this.productos.AllowUserToAddRows = false;
            this.productos.AllowUserToDeleteRows = false;
            this.productos.MultiSelect = false;
            this.productos.RowHeadersVisible = false;
            this.productos.Columns.AddRange(new DataGridViewColumn[] { this.Column1, this.Column2, this.Column3, this.Column4, this.Column5, this.Column6, this.Column7, this.Column8 });
            this.productos.CellEndEdit += new DataGridViewCellEventHandler(this.productos_CellEndEdit);
            this.productos.CellValidating += new DataGridViewCellValidatingEventHandler(this.productos_CellValidating);
            this.productos.Leave += new System.EventHandler(this.productos_Leave);
            this.productos.TabIndex = 16;
            // label16
            this.label16.Location = new Point(825, 216);
            this.label16.Name = "label16";
            this.label16.AutoSize = true;
            this.label16.Text = "Productos:";
            // cuantosProductos
            this.cuantosProductos.Location = new Point(825, 234);
            this.cuantosProductos.Name = "cuantosProductos";
            this.cuantosProductos.AutoSize = true;
            this.cuantosProductos.Text = "0";
            // label17
            this.label17.Location = new Point(825, 262);
            this.label17.Name = "label17";
            this.label17.AutoSize = true;
            this.label17.Text = "Parámetro:";
            // lblParametro
            this.lblParametro.Location = new Point(825, 280);
            this.lblParametro.Name = "lblParametro";
            this.lblParametro.AutoSize = true;
            this.lblParametro.Text = "0.00";
            // label18
            this.label18.Location = new Point(825, 420);
            this.label18.Name = "label18";
            this.label18.AutoSize = true;
            this.label18.Text = "SubTotal:";
            // txtSubtotal
            this.txtSubtotal.Location = new Point(825, 438);
            this.txtSubtotal.Size = new Size(125, 20);
            this.txtSubtotal.Name = "txtSubtotal";
            this.txtSubtotal.ReadOnly = true;
            this.txtSubtotal.Text = "0.00";
            this.txtSubtotal.TabIndex = 17;
            // label19
            this.label19.Location = new Point(825, 466);
            this.label19.Name = "label19";
            this.label19.AutoSize = true;
            this.label19.Text = "IVA:";
            // txtIva
            this.txtIva.Location = new Point(825, 484);
            this.txtIva.Size = new Size(125, 20);
            this.txtIva.Name = "txtIva";
            this.txtIva.ReadOnly = true;
            this.txtIva.Text = "0.00";
            this.txtIva.TabIndex = 18;
            // label20
            this.label20.Location = new Point(825, 512);
            this.label20.Name = "label20";
            this.label20.AutoSize = true;
            this.label20.Text = "Flete:";
            // txtFlete
            this.txtFlete.Location = new Point(825, 530);
            this.txtFlete.Size = new Size(125, 20);
            this.txtFlete.Name = "txtFlete";
            this.txtFlete.ReadOnly = true;
            this.txtFlete.Text = "0.00";
            this.txtFlete.TabIndex = 19;
            // label21
            this.label21.Location = new Point(825, 558);
            this.label21.Name = "label21";
            this.label21.AutoSize = true;
            this.label21.Text = "Total:";
            // txtTotal
            this.txtTotal.Location = new Point(825, 576);
            this.txtTotal.Size = new Size(125, 20);
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.ReadOnly = true;
            this.txtTotal.Text = "0.00";
            this.txtTotal.TabIndex = 20;
            // btnNueva
            this.btnNueva.Location = new Point(5, 622);
            this.btnNueva.Size = new Size(90, 40);
            this.btnNueva.Name = "btnNueva";
            this.btnNueva.Text = "&Nueva";
            this.btnNueva.Click += new System.EventHandler(this.btnNueva_Click);
            this.btnNueva.TabIndex = 21;
            // btnGrabar
            this.btnGrabar.Location = new Point(100, 622);
            this.btnGrabar.Size = new Size(90, 40);
            this.btnGrabar.Name = "btnGrabar";
            this.btnGrabar.Text = "&Grabar";
            this.btnGrabar.Click += new System.EventHandler(this.btnGrabar_Click);
            this.btnGrabar.TabIndex = 22;
            // btnBuscar
            this.btnBuscar.Location = new Point(195, 622);
            this.btnBuscar.Size = new Size(90, 40);
            this.btnBuscar.Name = "btnBuscar";
            this.btnBuscar.Text = "&Buscar";
            this.btnBuscar.Click += new System.EventHandler(this.btnBuscar_Click);
            this.btnBuscar.TabIndex = 23;
            // btnCancelar
            this.btnCancelar.Location = new Point(290, 622);
            this.btnCancelar.Size = new Size(90, 40);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Text = "&Cancelar";
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            this.btnCancelar.Enabled = false;
            this.btnCancelar.TabIndex = 24;
            // btnImprimir
            this.btnImprimir.Location = new Point(385, 622);
            this.btnImprimir.Size = new Size(90, 40);
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.Text = "&Imprimir";
            this.btnImprimir.Click += new System.EventHandler(this.btnImprimir_Click);
            this.btnImprimir.Enabled = false;
            this.btnImprimir.TabIndex = 25;
            // btnFactura
            this.btnFactura.Location = new Point(480, 622);
            this.btnFactura.Size = new Size(90, 40);
            this.btnFactura.Name = "btnFactura";
            this.btnFactura.Text = "&Factura";
            this.btnFactura.Click += new System.EventHandler(this.btnFactura_Click);
            this.btnFactura.Enabled = false;
            this.btnFactura.TabIndex = 26;
            // btnSalir
            this.btnSalir.Location = new Point(726, 622);
            this.btnSalir.Size = new Size(90, 40);
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.Text = "&Salir";
            this.btnSalir.Click += new System.EventHandler(this.btnSalir_Click);
            this.btnSalir.TabIndex = 27;
            this.Column1.Name = "Column1";
            this.Column1.HeaderText = "CODIGO";
            this.Column1.ReadOnly = true;
            this.Column2.Name = "Column2";
            this.Column2.HeaderText = "CANTIDAD";
            this.Column3.Name = "Column3";
            this.Column3.HeaderText = "DESCRIPCION";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 390;
            this.Column4.Name = "Column4";
            this.Column4.HeaderText = "P. UNITARIO";
            this.Column4.ReadOnly = true;
            this.Column5.Name = "Column5";
            this.Column5.HeaderText = "IVA";
            this.Column5.Visible = false;
            this.Column6.Name = "Column6";
            this.Column6.HeaderText = "IMPORTE";
            this.Column6.ReadOnly = true;
            this.Column7.Name = "Column7";
            this.Column7.HeaderText = "idProducto";
            this.Column7.Visible = false;
            this.Column8.Name = "Column8";
            this.Column8.HeaderText = "estatus";
            this.Column8.Visible = false;
            // frmNota
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.productos);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.cuantosProductos);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.lblParametro);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.txtSubtotal);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.txtIva);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.txtFlete);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.txtTotal);
            this.Controls.Add(this.btnNueva);
            this.Controls.Add(this.btnGrabar);
            this.Controls.Add(this.btnBuscar);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnImprimir);
            this.Controls.Add(this.btnFactura);
            this.Controls.Add(this.btnSalir);
            this.ClientSize = new Size(960, 668);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Pedido";
            this.Load += new System.EventHandler(this.frmNota_Load);
            this.KeyDown += new KeyEventHandler(this.frmNota_KeyDown);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.productos)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private GroupBox groupBox2;
        private Label label1;
        private TextBox txtNumero;
        private Label label2;
        private TextBox txtCliente;
        private Label lblAlerta;
        private Label label3;
        private TextBox txtAtendio;
        private Label label4;
        private TextBox txtRecibe;
        private Label label5;
        private TextBox txtEntrega;
        private Label label6;
        private TextBox txtDireccion;
        private Label label7;
        private TextBox txtReferencias;
        private Label label8;
        private TextBox txtEntreCalles;
        private Label lblCredito;
        private Label label9;
        private TextBox txtRfc;
        private Label label10;
        private TextBox txtCP;
        private Label label11;
        private TextBox txtEmail;
        private GroupBox groupBox1;
        private Label label12;
        private TextBox txtCodigo;
        private Label label13;
        private TextBox txtTicket;
        private Label label14;
        private TextBox txtBuscarTicket;
        private Label label15;
        private TextBox txtFecha;
        private CheckBox chkFrente;
        private DataGridView productos;
        private Label label16;
        private Label cuantosProductos;
        private Label label17;
        private Label lblParametro;
        private Label label18;
        private TextBox txtSubtotal;
        private Label label19;
        private TextBox txtIva;
        private Label label20;
        private TextBox txtFlete;
        private Label label21;
        private TextBox txtTotal;
        private Button btnNueva;
        private Button btnGrabar;
        private Button btnBuscar;
        private Button btnCancelar;
        private Button btnImprimir;
        private Button btnFactura;
        private Button btnSalir;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column6;
        private DataGridViewTextBoxColumn Column7;
        private DataGridViewTextBoxColumn Column8;
    }
}
