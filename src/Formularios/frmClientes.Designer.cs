using System;
using System.Drawing;
using System.Windows.Forms;

namespace SelbeFen.Formularios
{
    partial class frmClientes
    {
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.menuStrip1 = new MenuStrip();
            this.registroToolStripMenuItem = new ToolStripMenuItem();
            this.nuevoToolStripMenuItem = new ToolStripMenuItem();
            this.editarToolStripMenuItem = new ToolStripMenuItem();
            this.grabarToolStripMenuItem = new ToolStripMenuItem();
            this.cancelarToolStripMenuItem = new ToolStripMenuItem();
            this.salirToolStripMenuItem = new ToolStripMenuItem();
            this.label1 = new Label();
            this.txtBuscar = new TextBox();
            this.clientesList = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.datosGroupBox = new GroupBox();
            this.label2 = new Label();
            this.txtTelefono = new TextBox();
            this.label3 = new Label();
            this.txtCelular = new TextBox();
            this.label4 = new Label();
            this.txtNombre = new TextBox();
            this.label5 = new Label();
            this.txtRfc = new TextBox();
            this.label6 = new Label();
            this.txtEmail = new TextBox();
            this.label7 = new Label();
            this.txtDireccion = new TextBox();
            this.label8 = new Label();
            this.txtEntreCalles = new TextBox();
            this.label9 = new Label();
            this.txtReferencias = new TextBox();
            this.label10 = new Label();
            this.txtRecibe = new TextBox();
            this.label11 = new Label();
            this.txtAlerta = new TextBox();
            this.label12 = new Label();
            this.cboEstado = new ComboBox();
            this.label13 = new Label();
            this.cboMunicipio = new ComboBox();
            this.label14 = new Label();
            this.cboColonia = new ComboBox();
            this.label15 = new Label();
            this.txtCp = new TextBox();
            this.label16 = new Label();
            this.txtLimiteCredito = new TextBox();
            this.chkDeshabilitado = new CheckBox();
            this.direccionesGroupBox = new GroupBox();
            this.direccionesList = new ListView();
            this.columnHeader3 = new ColumnHeader();
            this.columnHeader4 = new ColumnHeader();
            this.columnHeader5 = new ColumnHeader();
            this.columnHeader6 = new ColumnHeader();
            this.columnHeader7 = new ColumnHeader();
            this.label17 = new Label();
            this.txtDirEntrega = new TextBox();
            this.label18 = new Label();
            this.txtDirRecibe = new TextBox();
            this.label19 = new Label();
            this.txtDirEntreCalles = new TextBox();
            this.label20 = new Label();
            this.txtDirReferencias = new TextBox();
            this.btnAgregarDireccion = new Button();
            this.btnQuitarDireccion = new Button();
            this.cmdRegresar = new Button();
            this.menuStrip1.SuspendLayout();
            this.datosGroupBox.SuspendLayout();
            this.direccionesGroupBox.SuspendLayout();
            this.SuspendLayout();
            // menuStrip1
            this.menuStrip1.Location = new Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Items.AddRange(new ToolStripItem[] { this.registroToolStripMenuItem, this.salirToolStripMenuItem });
            // registroToolStripMenuItem
            this.registroToolStripMenuItem.Name = "registroToolStripMenuItem";
            this.registroToolStripMenuItem.Text = "&Registro";
            this.registroToolStripMenuItem.Tag = "0";
            this.registroToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.nuevoToolStripMenuItem, this.editarToolStripMenuItem, this.grabarToolStripMenuItem, this.cancelarToolStripMenuItem });
            // nuevoToolStripMenuItem
            this.nuevoToolStripMenuItem.Name = "nuevoToolStripMenuItem";
            this.nuevoToolStripMenuItem.Text = "&Nuevo";
            this.nuevoToolStripMenuItem.Tag = "21";
            this.nuevoToolStripMenuItem.Click += new EventHandler(this.nuevoToolStripMenuItem_Click);
            // editarToolStripMenuItem
            this.editarToolStripMenuItem.Name = "editarToolStripMenuItem";
            this.editarToolStripMenuItem.Text = "&Editar";
            this.editarToolStripMenuItem.Tag = "21";
            this.editarToolStripMenuItem.Click += new EventHandler(this.editarToolStripMenuItem_Click);
            // grabarToolStripMenuItem
            this.grabarToolStripMenuItem.Name = "grabarToolStripMenuItem";
            this.grabarToolStripMenuItem.Text = "&Grabar";
            this.grabarToolStripMenuItem.Click += new EventHandler(this.grabarToolStripMenuItem_Click);
            // cancelarToolStripMenuItem
            this.cancelarToolStripMenuItem.Name = "cancelarToolStripMenuItem";
            this.cancelarToolStripMenuItem.Text = "&Cancelar";
            this.cancelarToolStripMenuItem.Click += new EventHandler(this.cancelarToolStripMenuItem_Click);
            // salirToolStripMenuItem
            this.salirToolStripMenuItem.Name = "salirToolStripMenuItem";
            this.salirToolStripMenuItem.Text = "&Salir";
            this.salirToolStripMenuItem.Tag = "0";
            this.salirToolStripMenuItem.Click += new EventHandler(this.salirToolStripMenuItem_Click);
            // label1
            this.label1.Location = new Point(10, 34);
            this.label1.Name = "label1";
            this.label1.AutoSize = true;
            this.label1.Text = "Buscar:";
            // txtBuscar
            this.txtBuscar.Location = new Point(60, 31);
            this.txtBuscar.Size = new Size(250, 20);
            this.txtBuscar.Name = "txtBuscar";
            this.txtBuscar.TextChanged += new EventHandler(this.txtBuscar_TextChanged);
            this.txtBuscar.TabIndex = 0;
            // clientesList
            this.clientesList.Location = new Point(10, 58);
            this.clientesList.Size = new Size(300, 520);
            this.clientesList.Name = "clientesList";
            this.clientesList.View = View.Details;
            this.clientesList.FullRowSelect = true;
            this.clientesList.HideSelection = false;
            this.clientesList.MultiSelect = false;
            this.clientesList.Columns.AddRange(new ColumnHeader[] { this.columnHeader1, this.columnHeader2 });
            this.clientesList.SelectedIndexChanged += new EventHandler(this.clientesList_SelectedIndexChanged);
            this.clientesList.TabIndex = 1;
            // columnHeader1
            this.columnHeader1.Name = "columnHeader1";
            this.columnHeader1.Text = "Teléfono";
            this.columnHeader1.Width = 90;
            // columnHeader2
            this.columnHeader2.Name = "columnHeader2";
            this.columnHeader2.Text = "Nombre";
            this.columnHeader2.Width = 200;
            // datosGroupBox
            this.datosGroupBox.Location = new Point(320, 28);
            this.datosGroupBox.Size = new Size(520, 300);
            this.datosGroupBox.Name = "datosGroupBox";
            this.datosGroupBox.Text = "Cliente";
            this.datosGroupBox.Controls.Add(this.label2);
            this.datosGroupBox.Controls.Add(this.txtTelefono);
            this.datosGroupBox.Controls.Add(this.label3);
            this.datosGroupBox.Controls.Add(this.txtCelular);
            this.datosGroupBox.Controls.Add(this.label4);
            this.datosGroupBox.Controls.Add(this.txtNombre);
            this.datosGroupBox.Controls.Add(this.label5);
            this.datosGroupBox.Controls.Add(this.txtRfc);
            this.datosGroupBox.Controls.Add(this.label6);
            this.datosGroupBox.Controls.Add(this.txtEmail);
            this.datosGroupBox.Controls.Add(this.label7);
            this.datosGroupBox.Controls.Add(this.txtDireccion);
            this.datosGroupBox.Controls.Add(this.label8);
            this.datosGroupBox.Controls.Add(this.txtEntreCalles);
            this.datosGroupBox.Controls.Add(this.label9);
            this.datosGroupBox.Controls.Add(this.txtReferencias);
            this.datosGroupBox.Controls.Add(this.label10);
            this.datosGroupBox.Controls.Add(this.txtRecibe);
            this.datosGroupBox.Controls.Add(this.label11);
            this.datosGroupBox.Controls.Add(this.txtAlerta);
            this.datosGroupBox.Controls.Add(this.label12);
            this.datosGroupBox.Controls.Add(this.cboEstado);
            this.datosGroupBox.Controls.Add(this.label13);
            this.datosGroupBox.Controls.Add(this.cboMunicipio);
            this.datosGroupBox.Controls.Add(this.label14);
            this.datosGroupBox.Controls.Add(this.cboColonia);
            this.datosGroupBox.Controls.Add(this.label15);
            this.datosGroupBox.Controls.Add(this.txtCp);
            this.datosGroupBox.Controls.Add(this.label16);
            this.datosGroupBox.Controls.Add(this.txtLimiteCredito);
            this.datosGroupBox.Controls.Add(this.chkDeshabilitado);
            // label2
            this.label2.Location = new Point(10, 24);
            this.label2.Name = "label2";
            this.label2.AutoSize = true;
            this.label2.Text = "Teléfono:";
            // txtTelefono
            this.txtTelefono.Location = new Point(100, 21);
            this.txtTelefono.Size = new Size(130, 20);
            this.txtTelefono.Name = "txtTelefono";
            this.txtTelefono.MaxLength = 15;
            this.txtTelefono.TabIndex = 2;
            // label3
            this.label3.Location = new Point(240, 24);
            this.label3.Name = "label3";
            this.label3.AutoSize = true;
            this.label3.Text = "Celular:";
            // txtCelular
            this.txtCelular.Location = new Point(300, 21);
            this.txtCelular.Size = new Size(130, 20);
            this.txtCelular.Name = "txtCelular";
            this.txtCelular.MaxLength = 15;
            this.txtCelular.TabIndex = 3;
            // label4
            this.label4.Location = new Point(10, 50);
            this.label4.Name = "label4";
            this.label4.AutoSize = true;
            this.label4.Text = "Nombre:";
            // txtNombre
            this.txtNombre.Location = new Point(100, 47);
            this.txtNombre.Size = new Size(400, 20);
            this.txtNombre.Name = "txtNombre";
            this.txtNombre.MaxLength = 150;
            this.txtNombre.TabIndex = 4;
            // label5
            this.label5.Location = new Point(10, 76);
            this.label5.Name = "label5";
            this.label5.AutoSize = true;
            this.label5.Text = "RFC:";
            // txtRfc
            this.txtRfc.Location = new Point(100, 73);
            this.txtRfc.Size = new Size(130, 20);
            this.txtRfc.Name = "txtRfc";
            this.txtRfc.MaxLength = 20;
            this.txtRfc.TabIndex = 5;
            // label6
            this.label6.Location = new Point(240, 76);
            this.label6.Name = "label6";
            this.label6.AutoSize = true;
            this.label6.Text = "Correo:";
            // txtEmail
            this.txtEmail.Location = new Point(300, 73);
            this.txtEmail.Size = new Size(200, 20);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.MaxLength = 100;
            this.txtEmail.TabIndex = 6;
            // label7
            this.label7.Location = new Point(10, 102);
            this.label7.Name = "label7";
            this.label7.AutoSize = true;
            this.label7.Text = "Dirección:";
            // txtDireccion
            this.txtDireccion.Location = new Point(100, 99);
            this.txtDireccion.Size = new Size(400, 20);
            this.txtDireccion.Name = "txtDireccion";
            this.txtDireccion.MaxLength = 255;
            this.txtDireccion.TabIndex = 7;
            // label8
            this.label8.Location = new Point(10, 128);
            this.label8.Name = "label8";
            this.label8.AutoSize = true;
            this.label8.Text = "Entre calles:";
            // txtEntreCalles
            this.txtEntreCalles.Location = new Point(100, 125);
            this.txtEntreCalles.Size = new Size(400, 20);
            this.txtEntreCalles.Name = "txtEntreCalles";
            this.txtEntreCalles.MaxLength = 255;
            this.txtEntreCalles.TabIndex = 8;
            // label9
            this.label9.Location = new Point(10, 154);
            this.label9.Name = "label9";
            this.label9.AutoSize = true;
            this.label9.Text = "Referencias:";
            // txtReferencias
            this.txtReferencias.Location = new Point(100, 151);
            this.txtReferencias.Size = new Size(400, 20);
            this.txtReferencias.Name = "txtReferencias";
            this.txtReferencias.MaxLength = 255;
            this.txtReferencias.TabIndex = 9;
            // label10
            this.label10.Location = new Point(10, 180);
            this.label10.Name = "label10";
            this.label10.AutoSize = true;
            this.label10.Text = "Recibe:";
            // txtRecibe
            this.txtRecibe.Location = new Point(100, 177);
            this.txtRecibe.Size = new Size(180, 20);
            this.txtRecibe.Name = "txtRecibe";
            this.txtRecibe.MaxLength = 100;
            this.txtRecibe.TabIndex = 10;
            // label11
            this.label11.Location = new Point(290, 180);
            this.label11.Name = "label11";
            this.label11.AutoSize = true;
            this.label11.Text = "Alerta:";
            // txtAlerta
            this.txtAlerta.Location = new Point(340, 177);
            this.txtAlerta.Size = new Size(160, 20);
            this.txtAlerta.Name = "txtAlerta";
            this.txtAlerta.MaxLength = 255;
            this.txtAlerta.TabIndex = 11;
            // label12
            this.label12.Location = new Point(10, 206);
            this.label12.Name = "label12";
            this.label12.AutoSize = true;
            this.label12.Text = "Estado:";
            // cboEstado
            this.cboEstado.Location = new Point(100, 203);
            this.cboEstado.Size = new Size(150, 21);
            this.cboEstado.Name = "cboEstado";
            this.cboEstado.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboEstado.SelectedIndexChanged += new EventHandler(this.cboEstado_SelectedIndexChanged);
            this.cboEstado.TabIndex = 12;
            // label13
            this.label13.Location = new Point(260, 206);
            this.label13.Name = "label13";
            this.label13.AutoSize = true;
            this.label13.Text = "Municipio:";
            // cboMunicipio
            this.cboMunicipio.Location = new Point(330, 203);
            this.cboMunicipio.Size = new Size(170, 21);
            this.cboMunicipio.Name = "cboMunicipio";
            this.cboMunicipio.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboMunicipio.SelectedIndexChanged += new EventHandler(this.cboMunicipio_SelectedIndexChanged);
            this.cboMunicipio.TabIndex = 13;
            // label14
            this.label14.Location = new Point(10, 232);
            this.label14.Name = "label14";
            this.label14.AutoSize = true;
            this.label14.Text = "Colonia:";
            // cboColonia
            this.cboColonia.Location = new Point(100, 229);
            this.cboColonia.Size = new Size(250, 21);
            this.cboColonia.Name = "cboColonia";
            this.cboColonia.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboColonia.SelectedIndexChanged += new EventHandler(this.cboColonia_SelectedIndexChanged);
            this.cboColonia.TabIndex = 14;
            // label15
            this.label15.Location = new Point(360, 232);
            this.label15.Name = "label15";
            this.label15.AutoSize = true;
            this.label15.Text = "CP:";
            // txtCp
            this.txtCp.Location = new Point(400, 229);
            this.txtCp.Size = new Size(100, 20);
            this.txtCp.Name = "txtCp";
            this.txtCp.MaxLength = 10;
            this.txtCp.TabIndex = 15;
            // label16
            this.label16.Location = new Point(10, 262);
            this.label16.Name = "label16";
            this.label16.AutoSize = true;
            this.label16.Text = "Límite de crédito:";
            // txtLimiteCredito
            this.txtLimiteCredito.Location = new Point(120, 259);
            this.txtLimiteCredito.Size = new Size(110, 20);
            this.txtLimiteCredito.Name = "txtLimiteCredito";
            this.txtLimiteCredito.TabIndex = 16;
            // chkDeshabilitado
            this.chkDeshabilitado.Location = new Point(300, 259);
            this.chkDeshabilitado.Size = new Size(150, 20);
            this.chkDeshabilitado.Name = "chkDeshabilitado";
            this.chkDeshabilitado.Text = "Deshabilitado";
            this.chkDeshabilitado.TabIndex = 17;
            // direccionesGroupBox
            this.direccionesGroupBox.Location = new Point(320, 334);
            this.direccionesGroupBox.Size = new Size(520, 244);
            this.direccionesGroupBox.Name = "direccionesGroupBox";
            this.direccionesGroupBox.Text = "Direcciones de entrega";
            this.direccionesGroupBox.Controls.Add(this.direccionesList);
            this.direccionesGroupBox.Controls.Add(this.label17);
            this.direccionesGroupBox.Controls.Add(this.txtDirEntrega);
            this.direccionesGroupBox.Controls.Add(this.label18);
            this.direccionesGroupBox.Controls.Add(this.txtDirRecibe);
            this.direccionesGroupBox.Controls.Add(this.label19);
            this.direccionesGroupBox.Controls.Add(this.txtDirEntreCalles);
            this.direccionesGroupBox.Controls.Add(this.label20);
            this.direccionesGroupBox.Controls.Add(this.txtDirReferencias);
            this.direccionesGroupBox.Controls.Add(this.btnAgregarDireccion);
            this.direccionesGroupBox.Controls.Add(this.btnQuitarDireccion);
            // direccionesList
            this.direccionesList.Location = new Point(10, 20);
            this.direccionesList.Size = new Size(500, 110);
            this.direccionesList.Name = "direccionesList";
            this.direccionesList.View = View.Details;
            this.direccionesList.FullRowSelect = true;
            this.direccionesList.HideSelection = false;
            this.direccionesList.MultiSelect = false;
            this.direccionesList.Columns.AddRange(new ColumnHeader[] { this.columnHeader3, this.columnHeader4, this.columnHeader5, this.columnHeader6, this.columnHeader7 });
            this.direccionesList.TabIndex = 18;
            // columnHeader3
            this.columnHeader3.Name = "columnHeader3";
            this.columnHeader3.Text = "Dirección";
            this.columnHeader3.Width = 170;
            // columnHeader4
            this.columnHeader4.Name = "columnHeader4";
            this.columnHeader4.Text = "Colonia";
            this.columnHeader4.Width = 100;
            // columnHeader5
            this.columnHeader5.Name = "columnHeader5";
            this.columnHeader5.Text = "Recibe";
            this.columnHeader5.Width = 80;
            // columnHeader6
            this.columnHeader6.Name = "columnHeader6";
            this.columnHeader6.Text = "Entre calles";
            this.columnHeader6.Width = 80;
            // columnHeader7
            this.columnHeader7.Name = "columnHeader7";
            this.columnHeader7.Text = "Referencias";
            this.columnHeader7.Width = 80;
            // label17
            this.label17.Location = new Point(10, 140);
            this.label17.Name = "label17";
            this.label17.AutoSize = true;
            this.label17.Text = "Dirección:";
            // txtDirEntrega
            this.txtDirEntrega.Location = new Point(100, 137);
            this.txtDirEntrega.Size = new Size(410, 20);
            this.txtDirEntrega.Name = "txtDirEntrega";
            this.txtDirEntrega.MaxLength = 255;
            this.txtDirEntrega.TabIndex = 19;
            // label18
            this.label18.Location = new Point(10, 166);
            this.label18.Name = "label18";
            this.label18.AutoSize = true;
            this.label18.Text = "Recibe:";
            // txtDirRecibe
            this.txtDirRecibe.Location = new Point(100, 163);
            this.txtDirRecibe.Size = new Size(150, 20);
            this.txtDirRecibe.Name = "txtDirRecibe";
            this.txtDirRecibe.MaxLength = 100;
            this.txtDirRecibe.TabIndex = 20;
            // label19
            this.label19.Location = new Point(260, 166);
            this.label19.Name = "label19";
            this.label19.AutoSize = true;
            this.label19.Text = "Entre calles:";
            // txtDirEntreCalles
            this.txtDirEntreCalles.Location = new Point(340, 163);
            this.txtDirEntreCalles.Size = new Size(170, 20);
            this.txtDirEntreCalles.Name = "txtDirEntreCalles";
            this.txtDirEntreCalles.MaxLength = 255;
            this.txtDirEntreCalles.TabIndex = 21;
            // label20
            this.label20.Location = new Point(10, 192);
            this.label20.Name = "label20";
            this.label20.AutoSize = true;
            this.label20.Text = "Referencias:";
            // txtDirReferencias
            this.txtDirReferencias.Location = new Point(100, 189);
            this.txtDirReferencias.Size = new Size(410, 20);
            this.txtDirReferencias.Name = "txtDirReferencias";
            this.txtDirReferencias.MaxLength = 255;
            this.txtDirReferencias.TabIndex = 22;
            // btnAgregarDireccion
            this.btnAgregarDireccion.Location = new Point(290, 214);
            this.btnAgregarDireccion.Size = new Size(110, 24);
            this.btnAgregarDireccion.Name = "btnAgregarDireccion";
            this.btnAgregarDireccion.Text = "Guardar dirección";
            this.btnAgregarDireccion.Click += new EventHandler(this.btnAgregarDireccion_Click);
            this.btnAgregarDireccion.TabIndex = 23;
            // btnQuitarDireccion
            this.btnQuitarDireccion.Location = new Point(405, 214);
            this.btnQuitarDireccion.Size = new Size(105, 24);
            this.btnQuitarDireccion.Name = "btnQuitarDireccion";
            this.btnQuitarDireccion.Text = "Quitar dirección";
            this.btnQuitarDireccion.Click += new EventHandler(this.btnQuitarDireccion_Click);
            this.btnQuitarDireccion.TabIndex = 24;
            // cmdRegresar
            this.cmdRegresar.Location = new Point(720, 584);
            this.cmdRegresar.Size = new Size(120, 36);
            this.cmdRegresar.Name = "cmdRegresar";
            this.cmdRegresar.Text = "Regresar";
            this.cmdRegresar.Visible = false;
            this.cmdRegresar.Click += new EventHandler(this.cmdRegresar_Click);
            this.cmdRegresar.TabIndex = 25;
            // frmClientes
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtBuscar);
            this.Controls.Add(this.clientesList);
            this.Controls.Add(this.datosGroupBox);
            this.Controls.Add(this.direccionesGroupBox);
            this.Controls.Add(this.cmdRegresar);
            this.ClientSize = new Size(850, 626);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MainMenuStrip = this.menuStrip1;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Clientes";
            this.Load += new EventHandler(this.frmClientes_Load);
            this.KeyDown += new KeyEventHandler(this.frmClientes_KeyDown);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.datosGroupBox.ResumeLayout(false);
            this.datosGroupBox.PerformLayout();
            this.direccionesGroupBox.ResumeLayout(false);
            this.direccionesGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private MenuStrip menuStrip1;
        private ToolStripMenuItem registroToolStripMenuItem;
        private ToolStripMenuItem nuevoToolStripMenuItem;
        private ToolStripMenuItem editarToolStripMenuItem;
        private ToolStripMenuItem grabarToolStripMenuItem;
        private ToolStripMenuItem cancelarToolStripMenuItem;
        private ToolStripMenuItem salirToolStripMenuItem;
        private Label label1;
        private TextBox txtBuscar;
        private ListView clientesList;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private GroupBox datosGroupBox;
        private Label label2;
        private TextBox txtTelefono;
        private Label label3;
        private TextBox txtCelular;
        private Label label4;
        private TextBox txtNombre;
        private Label label5;
        private TextBox txtRfc;
        private Label label6;
        private TextBox txtEmail;
        private Label label7;
        private TextBox txtDireccion;
        private Label label8;
        private TextBox txtEntreCalles;
        private Label label9;
        private TextBox txtReferencias;
        private Label label10;
        private TextBox txtRecibe;
        private Label label11;
        private TextBox txtAlerta;
        private Label label12;
        private ComboBox cboEstado;
        private Label label13;
        private ComboBox cboMunicipio;
        private Label label14;
        private ComboBox cboColonia;
        private Label label15;
        private TextBox txtCp;
        private Label label16;
        private TextBox txtLimiteCredito;
        private CheckBox chkDeshabilitado;
        private GroupBox direccionesGroupBox;
        private ListView direccionesList;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader7;
        private Label label17;
        private TextBox txtDirEntrega;
        private Label label18;
        private TextBox txtDirRecibe;
        private Label label19;
        private TextBox txtDirEntreCalles;
        private Label label20;
        private TextBox txtDirReferencias;
        private Button btnAgregarDireccion;
        private Button btnQuitarDireccion;
        private Button cmdRegresar;
    }
}
