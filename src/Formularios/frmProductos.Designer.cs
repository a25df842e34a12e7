using System;
using System.Drawing;
using System.Windows.Forms;
namespace SelbeFen.Formularios
{
    partial class frmProductos : Form
    {
        private System.ComponentModel.IContainer components = null;
        private ToolStripButton toolStripButton4;
        private ToolStripButton toolStripButton5;
        private ToolStripMenuItem registroToolStripMenuItem;
        private ToolStripMenuItem nuevoToolStripMenuItem;
        private ToolStripMenuItem editarToolStripMenuItem;
        private ToolStripMenuItem grabarToolStripMenuItem;
        private ToolStripMenuItem borrarToolStripMenuItem;
        private ToolStripMenuItem cancelarToolStripMenuItem;
        private ToolStripButton toolStripButton3;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButton1;
        private ToolStripButton toolStripButton2;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem archivoToolStripMenuItem;
        private ToolStripMenuItem ventasToolStripMenuItem;
        private ToolStripMenuItem salirToolStripMenuItem;
        private ImageList imageList1;
        private Label label10;
        private Label label2;
        private TextBox txtMinimo;
        private TextBox txtDescripcion2;
        private Label label1;
        private ComboBox cboMarca;
        private TextBox txtCodigo;
        private Label label4;
        private TextBox txtDescripcion;
        private ComboBox cboLinea;
        private Label label3;
        private ComboBox cboProveedor;
        private TextBox txtBarra;
        private Label label8;
        private TextBox txtPrecioCompra;
        private Label label11;
        private Label label7;
        private TextBox txtFecha;
        private TextBox txtPrecioVenta;
        private Label label12;
        private Label label6;
        private Label label5;
        private Button button1;
        public Button cmdSalir;
        private Label label9;
        private TextBox txtCantidad;
        private Label label13;
        private TextBox txtUbicacion;
        private ComboBox cboReferencia;
        private Label label14;
        private CheckBox esPropio;
        private CheckBox esEstacionario;
        private Label label15;
        private TextBox txtCodigoCompuesto;
        private Label label16;
        private TextBox txtCantidadVenta;
        private CheckBox chkDisponible;
        private Label label17;
        private TextBox txtDiasProveedor;
        private TextBox txtDiasSeguridad;
        private Label label18;
        private TextBox txtClasificacion;
        private Label label19;
        private TextBox txtVentaDiaria;
        private Label label20;
        private Label label21;
        private TextBox txtMaximo;
        private Label label22;
        private TextBox txtCicloRevision;
        private PictureBox imgCargar;
        private ListView productosList;
        private ColumnHeader productosListIdProducto;
        private ColumnHeader productosListCodigoInterno;
        private ColumnHeader productosListDescripcion;
        private ColumnHeader productosListPrecioVenta;
        private TextBox txtBuscar;
        private Button button2;
        private System.Windows.Forms.ComboBox cboFlujoProducto;
        private System.Windows.Forms.Label label23;
        public Modulos.IReceptorBusqueda Opener { get; set; }
        private System.Windows.Forms.ImageList imgClaseProductos;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProductos));
            this.registroToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nuevoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.grabarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.borrarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cancelarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.archivoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ventasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.salirToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.label10 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtMinimo = new System.Windows.Forms.TextBox();
            this.txtDescripcion2 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cboMarca = new System.Windows.Forms.ComboBox();
            this.txtCodigo = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtDescripcion = new System.Windows.Forms.TextBox();
            this.cboLinea = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cboProveedor = new System.Windows.Forms.ComboBox();
            this.txtBarra = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtPrecioCompra = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtFecha = new System.Windows.Forms.TextBox();
            this.txtPrecioVenta = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.txtCantidad = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtUbicacion = new System.Windows.Forms.TextBox();
            this.cboReferencia = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.esPropio = new System.Windows.Forms.CheckBox();
            this.esEstacionario = new System.Windows.Forms.CheckBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtCodigoCompuesto = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtCantidadVenta = new System.Windows.Forms.TextBox();
            this.chkDisponible = new System.Windows.Forms.CheckBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txtDiasProveedor = new System.Windows.Forms.TextBox();
            this.txtDiasSeguridad = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txtClasificacion = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txtVentaDiaria = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.txtMaximo = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txtCicloRevision = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.cmdSalir = new System.Windows.Forms.Button();
            this.imgCargar = new System.Windows.Forms.PictureBox();
            this.productosList = new System.Windows.Forms.ListView();
            this.productosListIdProducto = new System.Windows.Forms.ColumnHeader();
            this.productosListCodigoInterno = new System.Windows.Forms.ColumnHeader();
            this.productosListDescripcion = new System.Windows.Forms.ColumnHeader();
            this.productosListPrecioVenta = new System.Windows.Forms.ColumnHeader();
            this.imgClaseProductos = new System.Windows.Forms.ImageList(this.components);
            this.txtBuscar = new System.Windows.Forms.TextBox();
            this.button2 = new System.Windows.Forms.Button();
            this.cboFlujoProducto = new System.Windows.Forms.ComboBox();
            this.label23 = new System.Windows.Forms.Label();
            this.toolStrip1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgCargar)).BeginInit();
            this.SuspendLayout();
            // 
            // registroToolStripMenuItem
            // 
            this.registroToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.nuevoToolStripMenuItem,
            this.editarToolStripMenuItem,
            this.grabarToolStripMenuItem,
            this.borrarToolStripMenuItem,
            this.cancelarToolStripMenuItem});
            this.registroToolStripMenuItem.Name = "registroToolStripMenuItem";
            this.registroToolStripMenuItem.Size = new System.Drawing.Size(62, 20);
            this.registroToolStripMenuItem.Tag = "0";
            this.registroToolStripMenuItem.Text = "&Registro";
            // 
            // nuevoToolStripMenuItem
            // 
            this.nuevoToolStripMenuItem.Name = "nuevoToolStripMenuItem";
            this.nuevoToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.nuevoToolStripMenuItem.Tag = "221";
            this.nuevoToolStripMenuItem.Text = "Nuevo";
            this.nuevoToolStripMenuItem.Click += new System.EventHandler(this.nuevoToolStripMenuItem_Click);
            // 
            // editarToolStripMenuItem
            // 
            this.editarToolStripMenuItem.Name = "editarToolStripMenuItem";
            this.editarToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.editarToolStripMenuItem.Tag = "222";
            this.editarToolStripMenuItem.Text = "Editar";
            this.editarToolStripMenuItem.Click += new System.EventHandler(this.editarToolStripMenuItem_Click);
            // 
            // grabarToolStripMenuItem
            // 
            this.grabarToolStripMenuItem.Name = "grabarToolStripMenuItem";
            this.grabarToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.grabarToolStripMenuItem.Text = "Grabar";
            this.grabarToolStripMenuItem.Click += new System.EventHandler(this.grabarToolStripMenuItem_Click);
            // 
            // borrarToolStripMenuItem
            // 
            this.borrarToolStripMenuItem.Name = "borrarToolStripMenuItem";
            this.borrarToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.borrarToolStripMenuItem.Tag = "223";
            this.borrarToolStripMenuItem.Text = "Borrar";
            this.borrarToolStripMenuItem.Click += new System.EventHandler(this.borrarToolStripMenuItem_Click);
            // 
            // cancelarToolStripMenuItem
            // 
            this.cancelarToolStripMenuItem.Name = "cancelarToolStripMenuItem";
            this.cancelarToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.cancelarToolStripMenuItem.Text = "Cancelar";
            this.cancelarToolStripMenuItem.Click += new System.EventHandler(this.cancelarToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripButton2,
            this.toolStripButton3,
            this.toolStripButton4,
            this.toolStripButton5,
            this.toolStripSeparator1});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(848, 25);
            this.toolStrip1.TabIndex = 53;
            this.toolStrip1.TabStop = true;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = global::SelbeFen.Properties.Resources.nuevo;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton1.Tag = "221";
            this.toolStripButton1.Text = "toolStripButton1";
            this.toolStripButton1.ToolTipText = "Nuevo";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton2.Image = global::SelbeFen.Properties.Resources.editar;
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton2.Tag = "222";
            this.toolStripButton2.Text = "toolStripButton2";
            this.toolStripButton2.ToolTipText = "Editar";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton3.Image = global::SelbeFen.Properties.Resources.guardar;
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton3.Text = "toolStripButton3";
            this.toolStripButton3.ToolTipText = "Grabar";
            this.toolStripButton3.Click += new System.EventHandler(this.toolStripButton3_Click);
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton4.Image = global::SelbeFen.Properties.Resources.eliminar;
            this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton4.Tag = "223";
            this.toolStripButton4.Text = "toolStripButton4";
            this.toolStripButton4.ToolTipText = "Borrar";
            this.toolStripButton4.Click += new System.EventHandler(this.toolStripButton4_Click);
            // 
            // toolStripButton5
            // 
            this.toolStripButton5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton5.Image = global::SelbeFen.Properties.Resources._1689068621811559433;
            this.toolStripButton5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton5.Text = "toolStripButton5";
            this.toolStripButton5.ToolTipText = "Cancelar";
            this.toolStripButton5.Click += new System.EventHandler(this.toolStripButton5_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.archivoToolStripMenuItem,
            this.registroToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(848, 24);
            this.menuStrip1.TabIndex = 52;
            this.menuStrip1.TabStop = true;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // archivoToolStripMenuItem
            // 
            this.archivoToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ventasToolStripMenuItem,
            this.salirToolStripMenuItem});
            this.archivoToolStripMenuItem.Name = "archivoToolStripMenuItem";
            this.archivoToolStripMenuItem.Size = new System.Drawing.Size(60, 20);
            this.archivoToolStripMenuItem.Tag = "0";
            this.archivoToolStripMenuItem.Text = "&Archivo";
            // 
            // ventasToolStripMenuItem
            // 
            this.ventasToolStripMenuItem.Name = "ventasToolStripMenuItem";
            this.ventasToolStripMenuItem.Size = new System.Drawing.Size(108, 22);
            this.ventasToolStripMenuItem.Tag = "0";
            this.ventasToolStripMenuItem.Text = "&Ventas";
            this.ventasToolStripMenuItem.Click += new System.EventHandler(this.ventasToolStripMenuItem_Click);
            // 
            // salirToolStripMenuItem
            // 
            this.salirToolStripMenuItem.Name = "salirToolStripMenuItem";
            this.salirToolStripMenuItem.Size = new System.Drawing.Size(108, 22);
            this.salirToolStripMenuItem.Tag = "0";
            this.salirToolStripMenuItem.Text = "&Salir";
            this.salirToolStripMenuItem.Click += new System.EventHandler(this.salirToolStripMenuItem_Click);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(11, 505);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(42, 13);
            this.label10.TabIndex = 90;
            this.label10.Text = "Mínimo";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(11, 127);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(63, 13);
            this.label2.TabIndex = 88;
            this.label2.Text = "Descripcion";
            // 
            // txtMinimo
            // 
            this.txtMinimo.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.txtMinimo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMinimo.Location = new System.Drawing.Point(105, 502);
            this.txtMinimo.MaxLength = 50;
            this.txtMinimo.Name = "txtMinimo";
            this.txtMinimo.ReadOnly = true;
            this.txtMinimo.Size = new System.Drawing.Size(100, 20);
            this.txtMinimo.TabIndex = 13;
            this.txtMinimo.TabStop = false;
            this.txtMinimo.Text = "0.00";
            this.txtMinimo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtMinimo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMinimo_KeyPress);
            // 
            // txtDescripcion2
            // 
            this.txtDescripcion2.BackColor = System.Drawing.SystemColors.Window;
            this.txtDescripcion2.Location = new System.Drawing.Point(105, 124);
            this.txtDescripcion2.Multiline = true;
            this.txtDescripcion2.Name = "txtDescripcion2";
            this.txtDescripcion2.Size = new System.Drawing.Size(308, 42);
            this.txtDescripcion2.TabIndex = 3;
            this.txtDescripcion2.Leave += new System.EventHandler(this.txtDescripcion2_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 55);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 13);
            this.label1.TabIndex = 79;
            this.label1.Text = "Codigo:";
            // 
            // cboMarca
            // 
            this.cboMarca.BackColor = System.Drawing.SystemColors.Window;
            this.cboMarca.FormattingEnabled = true;
            this.cboMarca.Location = new System.Drawing.Point(105, 363);
            this.cboMarca.Name = "cboMarca";
            this.cboMarca.Size = new System.Drawing.Size(308, 21);
            this.cboMarca.TabIndex = 10;
            this.cboMarca.SelectedIndexChanged += new System.EventHandler(this.cboMarca_SelectedIndexChanged);
            // 
            // txtCodigo
            // 
            this.txtCodigo.BackColor = System.Drawing.SystemColors.Window;
            this.txtCodigo.Location = new System.Drawing.Point(105, 52);
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.Size = new System.Drawing.Size(140, 20);
            this.txtCodigo.TabIndex = 1;
            this.txtCodigo.Tag = "0";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(11, 91);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(44, 13);
            this.label4.TabIndex = 80;
            this.label4.Text = "Nombre";
            // 
            // txtDescripcion
            // 
            this.txtDescripcion.BackColor = System.Drawing.SystemColors.Window;
            this.txtDescripcion.Location = new System.Drawing.Point(105, 88);
            this.txtDescripcion.MaxLength = 50;
            this.txtDescripcion.Name = "txtDescripcion";
            this.txtDescripcion.Size = new System.Drawing.Size(308, 20);
            this.txtDescripcion.TabIndex = 2;
            this.txtDescripcion.Leave += new System.EventHandler(this.txtDescripcion_Leave);
            // 
            // cboLinea
            // 
            this.cboLinea.BackColor = System.Drawing.SystemColors.Window;
            this.cboLinea.FormattingEnabled = true;
            this.cboLinea.Location = new System.Drawing.Point(105, 292);
            this.cboLinea.Name = "cboLinea";
            this.cboLinea.Size = new System.Drawing.Size(308, 21);
            this.cboLinea.TabIndex = 8;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(11, 185);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(88, 13);
            this.label3.TabIndex = 81;
            this.label3.Text = "Codigo de Barras";
            // 
            // cboProveedor
            // 
            this.cboProveedor.BackColor = System.Drawing.SystemColors.Window;
            this.cboProveedor.FormattingEnabled = true;
            this.cboProveedor.Location = new System.Drawing.Point(105, 256);
            this.cboProveedor.Name = "cboProveedor";
            this.cboProveedor.Size = new System.Drawing.Size(308, 21);
            this.cboProveedor.TabIndex = 7;
            // 
            // txtBarra
            // 
            this.txtBarra.BackColor = System.Drawing.SystemColors.Window;
            this.txtBarra.Location = new System.Drawing.Point(105, 182);
            this.txtBarra.Name = "txtBarra";
            this.txtBarra.Size = new System.Drawing.Size(308, 20);
            this.txtBarra.TabIndex = 4;
            this.txtBarra.Leave += new System.EventHandler(this.txtBarra_Leave);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(219, 221);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(91, 13);
            this.label8.TabIndex = 82;
            this.label8.Text = "Precio de Compra";
            // 
            // txtPrecioCompra
            // 
            this.txtPrecioCompra.BackColor = System.Drawing.SystemColors.Window;
            this.txtPrecioCompra.Location = new System.Drawing.Point(313, 218);
            this.txtPrecioCompra.Name = "txtPrecioCompra";
            this.txtPrecioCompra.Size = new System.Drawing.Size(100, 20);
            this.txtPrecioCompra.TabIndex = 6;
            this.txtPrecioCompra.Text = "0.00";
            this.txtPrecioCompra.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPrecioCompra.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPrecioCompra_KeyPress);
            this.txtPrecioCompra.Leave += new System.EventHandler(this.txtPrecioCompra_Leave);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(11, 366);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(61, 13);
            this.label11.TabIndex = 87;
            this.label11.Text = "SubFamilia:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(11, 221);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(86, 13);
            this.label7.TabIndex = 83;
            this.label7.Text = "Precio de Venta:";
            // 
            // txtFecha
            // 
            this.txtFecha.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.txtFecha.Location = new System.Drawing.Point(105, 327);
            this.txtFecha.Name = "txtFecha";
            this.txtFecha.ReadOnly = true;
            this.txtFecha.Size = new System.Drawing.Size(308, 20);
            this.txtFecha.TabIndex = 9;
            this.txtFecha.TabStop = false;
            // 
            // txtPrecioVenta
            // 
            this.txtPrecioVenta.BackColor = System.Drawing.SystemColors.Window;
            this.txtPrecioVenta.Location = new System.Drawing.Point(105, 218);
            this.txtPrecioVenta.Name = "txtPrecioVenta";
            this.txtPrecioVenta.Size = new System.Drawing.Size(100, 20);
            this.txtPrecioVenta.TabIndex = 5;
            this.txtPrecioVenta.Text = "0.00";
            this.txtPrecioVenta.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPrecioVenta.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPrecioVenta_KeyPress);
            this.txtPrecioVenta.Leave += new System.EventHandler(this.txtPrecioVenta_Leave);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(11, 295);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(39, 13);
            this.label12.TabIndex = 86;
            this.label12.Text = "Familia";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(11, 259);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(56, 13);
            this.label6.TabIndex = 84;
            this.label6.Text = "Proveedor";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(11, 330);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(77, 13);
            this.label5.TabIndex = 85;
            this.label5.Text = "Fecha Modific.";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(11, 420);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(52, 13);
            this.label9.TabIndex = 92;
            this.label9.Text = "Cantidad:";
            // 
            // txtCantidad
            // 
            this.txtCantidad.BackColor = System.Drawing.SystemColors.Window;
            this.txtCantidad.Location = new System.Drawing.Point(105, 417);
            this.txtCantidad.MaxLength = 50;
            this.txtCantidad.Name = "txtCantidad";
            this.txtCantidad.Size = new System.Drawing.Size(100, 20);
            this.txtCantidad.TabIndex = 12;
            this.txtCantidad.Text = "0.00";
            this.txtCantidad.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCantidad.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCantidad_KeyPress);
            this.txtCantidad.Leave += new System.EventHandler(this.txtCantidad_Leave);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(11, 558);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(58, 13);
            this.label13.TabIndex = 94;
            this.label13.Text = "Ubicación:";
            // 
            // txtUbicacion
            // 
            this.txtUbicacion.BackColor = System.Drawing.SystemColors.Window;
            this.txtUbicacion.Location = new System.Drawing.Point(105, 555);
            this.txtUbicacion.MaxLength = 50;
            this.txtUbicacion.Name = "txtUbicacion";
            this.txtUbicacion.Size = new System.Drawing.Size(140, 20);
            this.txtUbicacion.TabIndex = 16;
            // 
            // cboReferencia
            // 
            this.cboReferencia.BackColor = System.Drawing.SystemColors.Window;
            this.cboReferencia.FormattingEnabled = true;
            this.cboReferencia.Location = new System.Drawing.Point(105, 390);
            this.cboReferencia.Name = "cboReferencia";
            this.cboReferencia.Size = new System.Drawing.Size(308, 21);
            this.cboReferencia.TabIndex = 11;
            this.cboReferencia.SelectedIndexChanged += new System.EventHandler(this.cboReferencia_SelectedIndexChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(11, 393);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(73, 13);
            this.label14.TabIndex = 96;
            this.label14.Text = "Producto Ref.";
            // 
            // esPropio
            // 
            this.esPropio.AutoSize = true;
            this.esPropio.Location = new System.Drawing.Point(14, 581);
            this.esPropio.Name = "esPropio";
            this.esPropio.Size = new System.Drawing.Size(138, 17);
            this.esPropio.TabIndex = 17;
            this.esPropio.Text = "Es propio de la sucursal";
            this.esPropio.UseVisualStyleBackColor = true;
            // 
            // esEstacionario
            // 
            this.esEstacionario.AutoSize = true;
            this.esEstacionario.Location = new System.Drawing.Point(164, 581);
            this.esEstacionario.Name = "esEstacionario";
            this.esEstacionario.Size = new System.Drawing.Size(98, 17);
            this.esEstacionario.TabIndex = 18;
            this.esEstacionario.Text = "Es estacionario";
            this.esEstacionario.UseVisualStyleBackColor = true;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(251, 55);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(73, 13);
            this.label15.TabIndex = 100;
            this.label15.Text = "Codigo Comp.";
            // 
            // txtCodigoCompuesto
            // 
            this.txtCodigoCompuesto.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.txtCodigoCompuesto.Location = new System.Drawing.Point(327, 52);
            this.txtCodigoCompuesto.Name = "txtCodigoCompuesto";
            this.txtCodigoCompuesto.ReadOnly = true;
            this.txtCodigoCompuesto.Size = new System.Drawing.Size(86, 20);
            this.txtCodigoCompuesto.TabIndex = 99;
            this.txtCodigoCompuesto.Text = "000-000-0000";
            this.txtCodigoCompuesto.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(219, 420);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(83, 13);
            this.label16.TabIndex = 102;
            this.label16.Text = "Cantidad Venta:";
            // 
            // txtCantidadVenta
            // 
            this.txtCantidadVenta.BackColor = System.Drawing.SystemColors.Window;
            this.txtCantidadVenta.Location = new System.Drawing.Point(313, 417);
            this.txtCantidadVenta.MaxLength = 50;
            this.txtCantidadVenta.Name = "txtCantidadVenta";
            this.txtCantidadVenta.Size = new System.Drawing.Size(100, 20);
            this.txtCantidadVenta.TabIndex = 13;
            this.txtCantidadVenta.Text = "0.00";
            this.txtCantidadVenta.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCantidadVenta.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCantidadVenta_KeyPress);
            this.txtCantidadVenta.Leave += new System.EventHandler(this.txtCantidadVenta_Leave);
            // 
            // chkDisponible
            // 
            this.chkDisponible.AutoSize = true;
            this.chkDisponible.Location = new System.Drawing.Point(268, 581);
            this.chkDisponible.Name = "chkDisponible";
            this.chkDisponible.Size = new System.Drawing.Size(145, 17);
            this.chkDisponible.TabIndex = 19;
            this.chkDisponible.Text = "Disponible en Sucursales";
            this.chkDisponible.UseVisualStyleBackColor = true;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(11, 479);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(96, 13);
            this.label17.TabIndex = 105;
            this.label17.Text = "Dias Entrega Prov.";
            // 
            // txtDiasProveedor
            // 
            this.txtDiasProveedor.BackColor = System.Drawing.SystemColors.Window;
            this.txtDiasProveedor.Location = new System.Drawing.Point(105, 476);
            this.txtDiasProveedor.MaxLength = 50;
            this.txtDiasProveedor.Name = "txtDiasProveedor";
            this.txtDiasProveedor.Size = new System.Drawing.Size(100, 20);
            this.txtDiasProveedor.TabIndex = 14;
            this.txtDiasProveedor.Text = "0.00";
            this.txtDiasProveedor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDiasProveedor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDiasProveedor_KeyPress);
            this.txtDiasProveedor.Leave += new System.EventHandler(this.txtDiasProveedor_Leave);
            // 
            // txtDiasSeguridad
            // 
            this.txtDiasSeguridad.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.txtDiasSeguridad.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDiasSeguridad.Location = new System.Drawing.Point(313, 476);
            this.txtDiasSeguridad.MaxLength = 50;
            this.txtDiasSeguridad.Name = "txtDiasSeguridad";
            this.txtDiasSeguridad.ReadOnly = true;
            this.txtDiasSeguridad.Size = new System.Drawing.Size(100, 20);
            this.txtDiasSeguridad.TabIndex = 14;
            this.txtDiasSeguridad.TabStop = false;
            this.txtDiasSeguridad.Text = "0.00";
            this.txtDiasSeguridad.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtDiasSeguridad.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDiasSeguridad_KeyPress);
            this.txtDiasSeguridad.Leave += new System.EventHandler(this.txtDiasSeguridad_Leave);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(219, 479);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(79, 13);
            this.label18.TabIndex = 107;
            this.label18.Text = "Dias Seguridad";
            // 
            // txtClasificacion
            // 
            this.txtClasificacion.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.txtClasificacion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtClasificacion.Location = new System.Drawing.Point(105, 443);
            this.txtClasificacion.MaxLength = 50;
            this.txtClasificacion.Name = "txtClasificacion";
            this.txtClasificacion.ReadOnly = true;
            this.txtClasificacion.Size = new System.Drawing.Size(100, 20);
            this.txtClasificacion.TabIndex = 108;
            this.txtClasificacion.TabStop = false;
            this.txtClasificacion.Text = "B";
            this.txtClasificacion.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(11, 446);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(66, 13);
            this.label19.TabIndex = 109;
            this.label19.Text = "Clasificación";
            // 
            // txtVentaDiaria
            // 
            this.txtVentaDiaria.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.txtVentaDiaria.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtVentaDiaria.Location = new System.Drawing.Point(313, 443);
            this.txtVentaDiaria.MaxLength = 50;
            this.txtVentaDiaria.Name = "txtVentaDiaria";
            this.txtVentaDiaria.ReadOnly = true;
            this.txtVentaDiaria.Size = new System.Drawing.Size(100, 20);
            this.txtVentaDiaria.TabIndex = 110;
            this.txtVentaDiaria.TabStop = false;
            this.txtVentaDiaria.Text = "0.00";
            this.txtVentaDiaria.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtVentaDiaria.Leave += new System.EventHandler(this.txtVentaDiaria_Leave);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(219, 446);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(95, 13);
            this.label20.TabIndex = 111;
            this.label20.Text = "Prom. Venta Diario";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(219, 505);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(43, 13);
            this.label21.TabIndex = 113;
            this.label21.Text = "Máximo";
            // 
            // txtMaximo
            // 
            this.txtMaximo.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.txtMaximo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMaximo.Location = new System.Drawing.Point(313, 502);
            this.txtMaximo.MaxLength = 50;
            this.txtMaximo.Name = "txtMaximo";
            this.txtMaximo.ReadOnly = true;
            this.txtMaximo.Size = new System.Drawing.Size(100, 20);
            this.txtMaximo.TabIndex = 112;
            this.txtMaximo.TabStop = false;
            this.txtMaximo.Text = "0.00";
            this.txtMaximo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(11, 531);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(89, 13);
            this.label22.TabIndex = 115;
            this.label22.Text = "Ciclo de Revisión";
            // 
            // txtCicloRevision
            // 
            this.txtCicloRevision.BackColor = System.Drawing.SystemColors.Window;
            this.txtCicloRevision.Location = new System.Drawing.Point(105, 528);
            this.txtCicloRevision.MaxLength = 50;
            this.txtCicloRevision.Name = "txtCicloRevision";
            this.txtCicloRevision.Size = new System.Drawing.Size(308, 20);
            this.txtCicloRevision.TabIndex = 15;
            this.txtCicloRevision.Text = "0.00";
            this.txtCicloRevision.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCicloRevision.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCicloRevision_KeyPress);
            this.txtCicloRevision.Leave += new System.EventHandler(this.txtCicloRevision_Leave);
            // 
            // button1
            // 
            this.button1.BackgroundImage = SelbeFen.Properties.Resources.salir2;
            this.button1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button1.Font = new System.Drawing.Font("Arial Black", 18F, System.Drawing.FontStyle.Bold);
            this.button1.Location = new System.Drawing.Point(685, 555);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(155, 43);
            this.button1.TabIndex = 17;
            this.button1.Text = "Salir";
            this.button1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button1.UseCompatibleTextRendering = true;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // cmdSalir
            // 
            this.cmdSalir.BackgroundImage = SelbeFen.Properties.Resources.regresar;
            this.cmdSalir.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.cmdSalir.Font = new System.Drawing.Font("Arial Black", 15F, System.Drawing.FontStyle.Bold);
            this.cmdSalir.Location = new System.Drawing.Point(419, 555);
            this.cmdSalir.Name = "cmdSalir";
            this.cmdSalir.Size = new System.Drawing.Size(134, 43);
            this.cmdSalir.TabIndex = 16;
            this.cmdSalir.Text = "Regresar";
            this.cmdSalir.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdSalir.UseCompatibleTextRendering = true;
            this.cmdSalir.UseVisualStyleBackColor = true;
            this.cmdSalir.Click += new System.EventHandler(this.cmdSalir_Click);
            // 
            // imgCargar
            // 
            this.imgCargar.Image = SelbeFen.Properties.Resources.progreso2;
            this.imgCargar.Location = new System.Drawing.Point(222, 172);
            this.imgCargar.Name = "imgCargar";
            this.imgCargar.Size = new System.Drawing.Size(226, 19);
            this.imgCargar.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imgCargar.TabIndex = 116;
            this.imgCargar.TabStop = false;
            this.imgCargar.Visible = false;
            // 
            // productosList
            // 
            this.productosList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.productosListIdProducto,
            this.productosListCodigoInterno,
            this.productosListDescripcion,
            this.productosListPrecioVenta});
            this.productosList.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.productosList.FullRowSelect = true;
            this.productosList.HideSelection = false;
            this.productosList.Location = new System.Drawing.Point(419, 78);
            this.productosList.MultiSelect = false;
            this.productosList.Name = "productosList";
            this.productosList.Size = new System.Drawing.Size(421, 471);
            this.productosList.SmallImageList = this.imgClaseProductos;
            this.productosList.TabIndex = 28;
            this.productosList.UseCompatibleStateImageBehavior = false;
            this.productosList.View = System.Windows.Forms.View.Details;
            this.productosList.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(this.productosList_ColumnWidthChanging);
            this.productosList.SelectedIndexChanged += new System.EventHandler(this.productosList_SelectedIndexChanged);
            this.productosList.DoubleClick += new System.EventHandler(this.productosList_DoubleClick);
            this.productosList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.productosList_KeyDown);
            // 
            // productosListIdProducto
            // 
            this.productosListIdProducto.Text = "";
            this.productosListIdProducto.Width = 0;
            // 
            // productosListCodigoInterno
            // 
            this.productosListCodigoInterno.DisplayIndex = 3;
            this.productosListCodigoInterno.Width = 0;
            // 
            // productosListDescripcion
            // 
            this.productosListDescripcion.DisplayIndex = 1;
            this.productosListDescripcion.Text = "Producto";
            this.productosListDescripcion.Width = 330;
            // 
            // productosListPrecioVenta
            // 
            this.productosListPrecioVenta.DisplayIndex = 2;
            this.productosListPrecioVenta.Text = "Precio";
            this.productosListPrecioVenta.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.productosListPrecioVenta.Width = 70;
            // 
            // imgClaseProductos
            // 
            this.imgClaseProductos.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgClaseProductos.ImageStream")));
            this.imgClaseProductos.TransparentColor = System.Drawing.Color.Transparent;
            this.imgClaseProductos.Images.SetKeyName(0, "grey.png");
            this.imgClaseProductos.Images.SetKeyName(1, "yellow.gif");
            this.imgClaseProductos.Images.SetKeyName(2, "green.gif");
            this.imgClaseProductos.Images.SetKeyName(3, "red.gif");
            // 
            // txtBuscar
            // 
            this.txtBuscar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBuscar.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F);
            this.txtBuscar.Location = new System.Drawing.Point(419, 48);
            this.txtBuscar.Name = "txtBuscar";
            this.txtBuscar.Size = new System.Drawing.Size(421, 30);
            this.txtBuscar.TabIndex = 0;
            this.txtBuscar.TextChanged += new System.EventHandler(this.txtBuscar_TextChanged_1);
            this.txtBuscar.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBuscar_KeyDown);
            this.txtBuscar.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBuscar_KeyPress);
            // 
            // button2
            // 
            this.button2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button2.Font = new System.Drawing.Font("Arial Black", 18F, System.Drawing.FontStyle.Bold);
            this.button2.Location = new System.Drawing.Point(559, 556);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(120, 43);
            this.button2.TabIndex = 117;
            this.button2.Text = "Imagen";
            this.button2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button2.UseCompatibleTextRendering = true;
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // cboFlujoProducto
            // 
            this.cboFlujoProducto.BackColor = System.Drawing.SystemColors.Window;
            this.cboFlujoProducto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFlujoProducto.FormattingEnabled = true;
            this.cboFlujoProducto.Items.AddRange(new object[] {
            "Negro",
            "\nAzul",
            "\nNaranja",
            "\nAmarillo\n",
            "Rojo\n",
            "Verde"});
            this.cboFlujoProducto.Location = new System.Drawing.Point(313, 554);
            this.cboFlujoProducto.Name = "cboFlujoProducto";
            this.cboFlujoProducto.Size = new System.Drawing.Size(100, 21);
            this.cboFlujoProducto.TabIndex = 118;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(268, 558);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(34, 13);
            this.label23.TabIndex = 119;
            this.label23.Text = "Color:";
            // 
            // frmProductos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(848, 605);
            this.Controls.Add(this.cboFlujoProducto);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.txtBuscar);
            this.Controls.Add(this.productosList);
            this.Controls.Add(this.imgCargar);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.txtCicloRevision);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.txtMaximo);
            this.Controls.Add(this.txtVentaDiaria);
            this.Controls.Add(this.txtClasificacion);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.txtDiasSeguridad);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.txtDiasProveedor);
            this.Controls.Add(this.chkDisponible);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.txtCantidadVenta);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.txtCodigoCompuesto);
            this.Controls.Add(this.esEstacionario);
            this.Controls.Add(this.esPropio);
            this.Controls.Add(this.cboReferencia);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.txtUbicacion);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtCantidad);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtMinimo);
            this.Controls.Add(this.txtDescripcion2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cboMarca);
            this.Controls.Add(this.txtCodigo);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtDescripcion);
            this.Controls.Add(this.cboLinea);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cboProveedor);
            this.Controls.Add(this.txtBarra);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtPrecioCompra);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtFecha);
            this.Controls.Add(this.txtPrecioVenta);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cmdSalir);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label20);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmProductos";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Productos";
            this.Load += new System.EventHandler(this.frmProductos_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmProductos_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgCargar)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
