namespace AsistCeramica.Forms
{
    partial class frmPrincipal
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tToolTipAyuda = new System.Windows.Forms.ToolTip(this.components);
            this.bCambiarAcabadoJuntaCerSuelo = new System.Windows.Forms.Button();
            this.bAplicarAleatorioCeramicaSuelo = new System.Windows.Forms.Button();
            this.bModificarJuntasSuelo = new System.Windows.Forms.Button();
            this.bImprimirPresupuesto = new System.Windows.Forms.Button();
            this.bAyuda = new System.Windows.Forms.Button();
            this.bImprimirPedido = new System.Windows.Forms.Button();
            this.bCambiarAcabadoJuntaCerPared = new System.Windows.Forms.Button();
            this.bAplicarAleatorioCeramica = new System.Windows.Forms.Button();
            this.bModificarJuntasParedes = new System.Windows.Forms.Button();
            this.msMenuPrincipal = new System.Windows.Forms.MenuStrip();
            this.asistenteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.datosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.informeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.presupuestoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pedidoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportaciónRápidaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.configuraciónToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.opcionesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.logotipoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.presupuestoToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.pedidoToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.salirToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.acercaDeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.acercaDeToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.acercaDeToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.pTitulo = new System.Windows.Forms.Panel();
            this.lDocumentacion = new System.Windows.Forms.Label();
            this.lTitulo = new System.Windows.Forms.Label();
            this.pAsistente = new System.Windows.Forms.Panel();
            this.scParedesSuelo = new System.Windows.Forms.SplitContainer();
            this.pParedesInf = new System.Windows.Forms.Panel();
            this.pGridTotales = new System.Windows.Forms.Panel();
            this.dgvTotales = new System.Windows.Forms.DataGridView();
            this.pTituloTotales = new System.Windows.Forms.Panel();
            this.lTotales = new System.Windows.Forms.Label();
            this.pParedesSup = new System.Windows.Forms.Panel();
            this.gbParedes = new System.Windows.Forms.GroupBox();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.pImagenMuro = new System.Windows.Forms.Panel();
            this.pbImagenMuro = new System.Windows.Forms.PictureBox();
            this.pMedidasMuro = new System.Windows.Forms.Panel();
            this.tbMCuadsReales = new System.Windows.Forms.TextBox();
            this.lMCuadsReales = new System.Windows.Forms.Label();
            this.tbPosY0 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbPosX0 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tbAnguloOY = new System.Windows.Forms.TextBox();
            this.lAngulo = new System.Windows.Forms.Label();
            this.tbPosY = new System.Windows.Forms.TextBox();
            this.lPosy = new System.Windows.Forms.Label();
            this.tbPosX = new System.Windows.Forms.TextBox();
            this.lPosX = new System.Windows.Forms.Label();
            this.tbAlto = new System.Windows.Forms.TextBox();
            this.lAlto = new System.Windows.Forms.Label();
            this.tbAncho = new System.Windows.Forms.TextBox();
            this.lAncho = new System.Windows.Forms.Label();
            this.tbMCuads = new System.Windows.Forms.TextBox();
            this.lMtsCuadsMuro = new System.Windows.Forms.Label();
            this.pSelectorMuro = new System.Windows.Forms.Panel();
            this.lMuro = new System.Windows.Forms.Label();
            this.cbMuro = new System.Windows.Forms.ComboBox();
            this.pGridCeramicaMuro = new System.Windows.Forms.Panel();
            this.dgvMuros = new System.Windows.Forms.DataGridView();
            this.pTotalesCeramicaPared = new System.Windows.Forms.Panel();
            this.lMetCuadSupPared = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.lSuperficiePared = new System.Windows.Forms.Label();
            this.pHerramientasParedes = new System.Windows.Forms.Panel();
            this.lCambiarAcabadoJuntaCerPared = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cbCorreccines = new System.Windows.Forms.CheckBox();
            this.lJuntamm = new System.Windows.Forms.Label();
            this.tbValorJuntaPared = new System.Windows.Forms.TextBox();
            this.lAleatorio = new System.Windows.Forms.Label();
            this.gbSuelo = new System.Windows.Forms.GroupBox();
            this.dgvSuelo = new System.Windows.Forms.DataGridView();
            this.pSuelo = new System.Windows.Forms.Panel();
            this.lCambiarAcabadoJuntaCerSuelo = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.tbValorJuntaSuelo = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.lMetCuadSup = new System.Windows.Forms.Label();
            this.tbSuperficieSuelo = new System.Windows.Forms.TextBox();
            this.lSuperficie = new System.Windows.Forms.Label();
            this.gbPrecios = new System.Windows.Forms.GroupBox();
            this.tbObservaciones = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.tbTotalSinDescuento = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.lTotal = new System.Windows.Forms.Label();
            this.tbTotalDescuento = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.lSueloDescuento = new System.Windows.Forms.Label();
            this.tbSueloPrecioDescuento = new System.Windows.Forms.TextBox();
            this.lParedesDescuento = new System.Windows.Forms.Label();
            this.tbParedesPrecioDescuento = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.lIvaSuelo = new System.Windows.Forms.Label();
            this.tbSueloPrecioIVA = new System.Windows.Forms.TextBox();
            this.lIvaParedes = new System.Windows.Forms.Label();
            this.tbParedesPrecioIVA = new System.Windows.Forms.TextBox();
            this.lPorcentajeEurosDescuento = new System.Windows.Forms.Label();
            this.cbTipoDescuento = new System.Windows.Forms.ComboBox();
            this.lDescuento = new System.Windows.Forms.Label();
            this.tbDescuento = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lSueloPrecio = new System.Windows.Forms.Label();
            this.tbSueloPrecio = new System.Windows.Forms.TextBox();
            this.lParedesPrecio = new System.Windows.Forms.Label();
            this.tbParedesPrecio = new System.Windows.Forms.TextBox();
            this.cmsBotDerechoDgvs = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ignorarReferenciaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.msMenuPrincipal.SuspendLayout();
            this.pTitulo.SuspendLayout();
            this.pAsistente.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scParedesSuelo)).BeginInit();
            this.scParedesSuelo.Panel1.SuspendLayout();
            this.scParedesSuelo.Panel2.SuspendLayout();
            this.scParedesSuelo.SuspendLayout();
            this.pParedesInf.SuspendLayout();
            this.pGridTotales.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTotales)).BeginInit();
            this.pTituloTotales.SuspendLayout();
            this.pParedesSup.SuspendLayout();
            this.gbParedes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.pImagenMuro.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbImagenMuro)).BeginInit();
            this.pMedidasMuro.SuspendLayout();
            this.pSelectorMuro.SuspendLayout();
            this.pGridCeramicaMuro.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMuros)).BeginInit();
            this.pTotalesCeramicaPared.SuspendLayout();
            this.pHerramientasParedes.SuspendLayout();
            this.gbSuelo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSuelo)).BeginInit();
            this.pSuelo.SuspendLayout();
            this.gbPrecios.SuspendLayout();
            this.cmsBotDerechoDgvs.SuspendLayout();
            this.SuspendLayout();
            // 
            // bCambiarAcabadoJuntaCerSuelo
            // 
            this.bCambiarAcabadoJuntaCerSuelo.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.bCambiarAcabadoJuntaCerSuelo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bCambiarAcabadoJuntaCerSuelo.Location = new System.Drawing.Point(681, 2);
            this.bCambiarAcabadoJuntaCerSuelo.Name = "bCambiarAcabadoJuntaCerSuelo";
            this.bCambiarAcabadoJuntaCerSuelo.Size = new System.Drawing.Size(29, 25);
            this.bCambiarAcabadoJuntaCerSuelo.TabIndex = 27;
            this.tToolTipAyuda.SetToolTip(this.bCambiarAcabadoJuntaCerSuelo, "Abre la ventana de acabados para cambiar color de la junta de la ceramica de suelo");
            this.bCambiarAcabadoJuntaCerSuelo.UseVisualStyleBackColor = true;
            this.bCambiarAcabadoJuntaCerSuelo.Click += new System.EventHandler(this.bCambiarAcabadoJuntaCerSuelo_Click);
            // 
            // bAplicarAleatorioCeramicaSuelo
            // 
            this.bAplicarAleatorioCeramicaSuelo.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.bAplicarAleatorioCeramicaSuelo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bAplicarAleatorioCeramicaSuelo.Location = new System.Drawing.Point(137, 2);
            this.bAplicarAleatorioCeramicaSuelo.Name = "bAplicarAleatorioCeramicaSuelo";
            this.bAplicarAleatorioCeramicaSuelo.Size = new System.Drawing.Size(29, 25);
            this.bAplicarAleatorioCeramicaSuelo.TabIndex = 25;
            this.tToolTipAyuda.SetToolTip(this.bAplicarAleatorioCeramicaSuelo, "Modifica acabados de la cerámica aleatoriamente dentro de la misma serie para el suelo");
            this.bAplicarAleatorioCeramicaSuelo.UseVisualStyleBackColor = true;
            this.bAplicarAleatorioCeramicaSuelo.Click += new System.EventHandler(this.bAplicarAleatorioCeramicaSuelo_Click);
            // 
            // bModificarJuntasSuelo
            // 
            this.bModificarJuntasSuelo.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.bModificarJuntasSuelo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bModificarJuntasSuelo.Location = new System.Drawing.Point(491, 2);
            this.bModificarJuntasSuelo.Name = "bModificarJuntasSuelo";
            this.bModificarJuntasSuelo.Size = new System.Drawing.Size(29, 25);
            this.bModificarJuntasSuelo.TabIndex = 23;
            this.tToolTipAyuda.SetToolTip(this.bModificarJuntasSuelo, "Modifica los valores de la junta para los azulejos del suelo");
            this.bModificarJuntasSuelo.UseVisualStyleBackColor = true;
            this.bModificarJuntasSuelo.Click += new System.EventHandler(this.bModificarJuntasSuelo_Click);
            // 
            // bImprimirPresupuesto
            // 
            this.bImprimirPresupuesto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bImprimirPresupuesto.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.bImprimirPresupuesto.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.bImprimirPresupuesto.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bImprimirPresupuesto.Font = new System.Drawing.Font("Open Sans", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bImprimirPresupuesto.ForeColor = System.Drawing.Color.Coral;
            this.bImprimirPresupuesto.Location = new System.Drawing.Point(864, 31);
            this.bImprimirPresupuesto.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.bImprimirPresupuesto.Name = "bImprimirPresupuesto";
            this.bImprimirPresupuesto.Size = new System.Drawing.Size(118, 75);
            this.bImprimirPresupuesto.TabIndex = 26;
            this.bImprimirPresupuesto.Text = "PRESUPUESTO";
            this.bImprimirPresupuesto.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tToolTipAyuda.SetToolTip(this.bImprimirPresupuesto, "Imprimir presupuesto");
            this.bImprimirPresupuesto.UseVisualStyleBackColor = true;
            this.bImprimirPresupuesto.Click += new System.EventHandler(this.bImprimirPresupuesto_Click);
            // 
            // bAyuda
            // 
            this.bAyuda.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bAyuda.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.bAyuda.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bAyuda.Location = new System.Drawing.Point(1065, 4);
            this.bAyuda.Name = "bAyuda";
            this.bAyuda.Size = new System.Drawing.Size(37, 25);
            this.bAyuda.TabIndex = 6;
            this.tToolTipAyuda.SetToolTip(this.bAyuda, "Navegar a ayuda online");
            this.bAyuda.UseVisualStyleBackColor = true;
            this.bAyuda.Click += new System.EventHandler(this.bAyuda_Click);
            // 
            // bImprimirPedido
            // 
            this.bImprimirPedido.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bImprimirPedido.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.bImprimirPedido.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.bImprimirPedido.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bImprimirPedido.Font = new System.Drawing.Font("Open Sans", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bImprimirPedido.ForeColor = System.Drawing.Color.Coral;
            this.bImprimirPedido.Location = new System.Drawing.Point(983, 32);
            this.bImprimirPedido.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.bImprimirPedido.Name = "bImprimirPedido";
            this.bImprimirPedido.Size = new System.Drawing.Size(118, 75);
            this.bImprimirPedido.TabIndex = 27;
            this.bImprimirPedido.Text = "PEDIDO";
            this.bImprimirPedido.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tToolTipAyuda.SetToolTip(this.bImprimirPedido, "Imprimir presupuesto");
            this.bImprimirPedido.UseVisualStyleBackColor = true;
            this.bImprimirPedido.Click += new System.EventHandler(this.bImprimirPedido_Click);
            // 
            // bCambiarAcabadoJuntaCerPared
            // 
            this.bCambiarAcabadoJuntaCerPared.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.bCambiarAcabadoJuntaCerPared.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bCambiarAcabadoJuntaCerPared.Location = new System.Drawing.Point(684, 5);
            this.bCambiarAcabadoJuntaCerPared.Name = "bCambiarAcabadoJuntaCerPared";
            this.bCambiarAcabadoJuntaCerPared.Size = new System.Drawing.Size(29, 25);
            this.bCambiarAcabadoJuntaCerPared.TabIndex = 30;
            this.tToolTipAyuda.SetToolTip(this.bCambiarAcabadoJuntaCerPared, "Abre la ventana de acabados para cambiar color de la junta");
            this.bCambiarAcabadoJuntaCerPared.UseVisualStyleBackColor = true;
            this.bCambiarAcabadoJuntaCerPared.Click += new System.EventHandler(this.bCambiarAcabadoJuntaCerPared_Click);
            // 
            // bAplicarAleatorioCeramica
            // 
            this.bAplicarAleatorioCeramica.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.bAplicarAleatorioCeramica.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bAplicarAleatorioCeramica.Location = new System.Drawing.Point(138, 5);
            this.bAplicarAleatorioCeramica.Name = "bAplicarAleatorioCeramica";
            this.bAplicarAleatorioCeramica.Size = new System.Drawing.Size(29, 25);
            this.bAplicarAleatorioCeramica.TabIndex = 28;
            this.tToolTipAyuda.SetToolTip(this.bAplicarAleatorioCeramica, "Modifica acabados de la cerámica aleatoriamente dentro de la misma serie");
            this.bAplicarAleatorioCeramica.UseVisualStyleBackColor = true;
            this.bAplicarAleatorioCeramica.Click += new System.EventHandler(this.bApliicarAleatorioCeramica_Click);
            // 
            // bModificarJuntasParedes
            // 
            this.bModificarJuntasParedes.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.bModificarJuntasParedes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bModificarJuntasParedes.Location = new System.Drawing.Point(492, 5);
            this.bModificarJuntasParedes.Name = "bModificarJuntasParedes";
            this.bModificarJuntasParedes.Size = new System.Drawing.Size(29, 25);
            this.bModificarJuntasParedes.TabIndex = 25;
            this.tToolTipAyuda.SetToolTip(this.bModificarJuntasParedes, "Modifica los valores de la junta para los azulejos de pared");
            this.bModificarJuntasParedes.UseVisualStyleBackColor = true;
            this.bModificarJuntasParedes.Click += new System.EventHandler(this.bModificarJuntas_Click);
            // 
            // msMenuPrincipal
            // 
            this.msMenuPrincipal.BackColor = System.Drawing.Color.White;
            this.msMenuPrincipal.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.asistenteToolStripMenuItem,
            this.acercaDeToolStripMenuItem});
            this.msMenuPrincipal.Location = new System.Drawing.Point(0, 0);
            this.msMenuPrincipal.Name = "msMenuPrincipal";
            this.msMenuPrincipal.Padding = new System.Windows.Forms.Padding(8, 3, 0, 3);
            this.msMenuPrincipal.Size = new System.Drawing.Size(1115, 25);
            this.msMenuPrincipal.TabIndex = 2;
            this.msMenuPrincipal.Text = "menuStrip1";
            // 
            // asistenteToolStripMenuItem
            // 
            this.asistenteToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.datosToolStripMenuItem,
            this.configuraciónToolStripMenuItem,
            this.salirToolStripMenuItem});
            this.asistenteToolStripMenuItem.Name = "asistenteToolStripMenuItem";
            this.asistenteToolStripMenuItem.Size = new System.Drawing.Size(69, 19);
            this.asistenteToolStripMenuItem.Text = "Opciones";
            // 
            // datosToolStripMenuItem
            // 
            this.datosToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.informeToolStripMenuItem,
            this.exportaciónRápidaToolStripMenuItem});
            this.datosToolStripMenuItem.Name = "datosToolStripMenuItem";
            this.datosToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.datosToolStripMenuItem.Text = "Datos";
            // 
            // informeToolStripMenuItem
            // 
            this.informeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.presupuestoToolStripMenuItem,
            this.pedidoToolStripMenuItem});
            this.informeToolStripMenuItem.Name = "informeToolStripMenuItem";
            this.informeToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.informeToolStripMenuItem.Text = "Documento";
            // 
            // presupuestoToolStripMenuItem
            // 
            this.presupuestoToolStripMenuItem.Name = "presupuestoToolStripMenuItem";
            this.presupuestoToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.presupuestoToolStripMenuItem.Text = "Presupuesto";
            this.presupuestoToolStripMenuItem.Click += new System.EventHandler(this.presupuestoToolStripMenuItem_Click);
            // 
            // pedidoToolStripMenuItem
            // 
            this.pedidoToolStripMenuItem.Name = "pedidoToolStripMenuItem";
            this.pedidoToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.pedidoToolStripMenuItem.Text = "Pedido";
            this.pedidoToolStripMenuItem.Click += new System.EventHandler(this.pedidoToolStripMenuItem_Click);
            // 
            // exportaciónRápidaToolStripMenuItem
            // 
            this.exportaciónRápidaToolStripMenuItem.Name = "exportaciónRápidaToolStripMenuItem";
            this.exportaciónRápidaToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.exportaciónRápidaToolStripMenuItem.Text = "Exportación XML";
            this.exportaciónRápidaToolStripMenuItem.Click += new System.EventHandler(this.exportaciónRápidaToolStripMenuItem_Click);
            // 
            // configuraciónToolStripMenuItem
            // 
            this.configuraciónToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.opcionesToolStripMenuItem,
            this.logotipoToolStripMenuItem});
            this.configuraciónToolStripMenuItem.Name = "configuraciónToolStripMenuItem";
            this.configuraciónToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.configuraciónToolStripMenuItem.Text = "Configuración";
            // 
            // opcionesToolStripMenuItem
            // 
            this.opcionesToolStripMenuItem.Name = "opcionesToolStripMenuItem";
            this.opcionesToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.opcionesToolStripMenuItem.Text = "Variables de configuración";
            this.opcionesToolStripMenuItem.Click += new System.EventHandler(this.opcionesToolStripMenuItem_Click);
            // 
            // logotipoToolStripMenuItem
            // 
            this.logotipoToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.presupuestoToolStripMenuItem1,
            this.pedidoToolStripMenuItem1});
            this.logotipoToolStripMenuItem.Name = "logotipoToolStripMenuItem";
            this.logotipoToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.logotipoToolStripMenuItem.Text = "Logotipos";
            // 
            // presupuestoToolStripMenuItem1
            // 
            this.presupuestoToolStripMenuItem1.Name = "presupuestoToolStripMenuItem1";
            this.presupuestoToolStripMenuItem1.Size = new System.Drawing.Size(139, 22);
            this.presupuestoToolStripMenuItem1.Text = "Presupuesto";
            this.presupuestoToolStripMenuItem1.Click += new System.EventHandler(this.presupuestoToolStripMenuItem1_Click);
            // 
            // pedidoToolStripMenuItem1
            // 
            this.pedidoToolStripMenuItem1.Name = "pedidoToolStripMenuItem1";
            this.pedidoToolStripMenuItem1.Size = new System.Drawing.Size(139, 22);
            this.pedidoToolStripMenuItem1.Text = "Pedido";
            this.pedidoToolStripMenuItem1.Click += new System.EventHandler(this.pedidoToolStripMenuItem1_Click);
            // 
            // salirToolStripMenuItem
            // 
            this.salirToolStripMenuItem.Name = "salirToolStripMenuItem";
            this.salirToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.salirToolStripMenuItem.Text = "Salir";
            this.salirToolStripMenuItem.Click += new System.EventHandler(this.salirToolStripMenuItem_Click);
            // 
            // acercaDeToolStripMenuItem
            // 
            this.acercaDeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.acercaDeToolStripMenuItem1,
            this.acercaDeToolStripMenuItem2});
            this.acercaDeToolStripMenuItem.Name = "acercaDeToolStripMenuItem";
            this.acercaDeToolStripMenuItem.Size = new System.Drawing.Size(53, 19);
            this.acercaDeToolStripMenuItem.Text = "Ayuda";
            // 
            // acercaDeToolStripMenuItem1
            // 
            this.acercaDeToolStripMenuItem1.Name = "acercaDeToolStripMenuItem1";
            this.acercaDeToolStripMenuItem1.Size = new System.Drawing.Size(159, 22);
            this.acercaDeToolStripMenuItem1.Text = "Documentación";
            // 
            // acercaDeToolStripMenuItem2
            // 
            this.acercaDeToolStripMenuItem2.Name = "acercaDeToolStripMenuItem2";
            this.acercaDeToolStripMenuItem2.Size = new System.Drawing.Size(159, 22);
            this.acercaDeToolStripMenuItem2.Text = "Acerca de ...";
            // 
            // pTitulo
            // 
            this.pTitulo.BackColor = System.Drawing.Color.White;
            this.pTitulo.Controls.Add(this.bAyuda);
            this.pTitulo.Controls.Add(this.lDocumentacion);
            this.pTitulo.Controls.Add(this.lTitulo);
            this.pTitulo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pTitulo.Location = new System.Drawing.Point(0, 25);
            this.pTitulo.Name = "pTitulo";
            this.pTitulo.Size = new System.Drawing.Size(1115, 35);
            this.pTitulo.TabIndex = 3;
            // 
            // lDocumentacion
            // 
            this.lDocumentacion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lDocumentacion.AutoSize = true;
            this.lDocumentacion.Font = new System.Drawing.Font("Open Sans", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lDocumentacion.ForeColor = System.Drawing.Color.DimGray;
            this.lDocumentacion.Location = new System.Drawing.Point(908, 4);
            this.lDocumentacion.Name = "lDocumentacion";
            this.lDocumentacion.Size = new System.Drawing.Size(160, 27);
            this.lDocumentacion.TabIndex = 5;
            this.lDocumentacion.Text = "Documentación";
            this.lDocumentacion.Click += new System.EventHandler(this.lDocumentacion_Click);
            // 
            // lTitulo
            // 
            this.lTitulo.AutoSize = true;
            this.lTitulo.Font = new System.Drawing.Font("Open Sans", 17.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lTitulo.ForeColor = System.Drawing.Color.Coral;
            this.lTitulo.Location = new System.Drawing.Point(5, 1);
            this.lTitulo.Name = "lTitulo";
            this.lTitulo.Size = new System.Drawing.Size(250, 32);
            this.lTitulo.TabIndex = 4;
            this.lTitulo.Text = "Asistente de cerámica";
            this.lTitulo.DoubleClick += new System.EventHandler(this.lTitulo_DoubleClick);
            // 
            // pAsistente
            // 
            this.pAsistente.BackColor = System.Drawing.Color.White;
            this.pAsistente.Controls.Add(this.scParedesSuelo);
            this.pAsistente.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pAsistente.Location = new System.Drawing.Point(0, 60);
            this.pAsistente.Name = "pAsistente";
            this.pAsistente.Size = new System.Drawing.Size(1115, 713);
            this.pAsistente.TabIndex = 5;
            // 
            // scParedesSuelo
            // 
            this.scParedesSuelo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scParedesSuelo.Location = new System.Drawing.Point(0, 0);
            this.scParedesSuelo.Name = "scParedesSuelo";
            this.scParedesSuelo.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // scParedesSuelo.Panel1
            // 
            this.scParedesSuelo.Panel1.Controls.Add(this.pParedesInf);
            this.scParedesSuelo.Panel1.Controls.Add(this.pParedesSup);
            // 
            // scParedesSuelo.Panel2
            // 
            this.scParedesSuelo.Panel2.Controls.Add(this.gbSuelo);
            this.scParedesSuelo.Panel2.Controls.Add(this.gbPrecios);
            this.scParedesSuelo.Size = new System.Drawing.Size(1115, 713);
            this.scParedesSuelo.SplitterDistance = 432;
            this.scParedesSuelo.TabIndex = 0;
            // 
            // pParedesInf
            // 
            this.pParedesInf.Controls.Add(this.pGridTotales);
            this.pParedesInf.Controls.Add(this.pTituloTotales);
            this.pParedesInf.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pParedesInf.Location = new System.Drawing.Point(0, 346);
            this.pParedesInf.Name = "pParedesInf";
            this.pParedesInf.Size = new System.Drawing.Size(1115, 86);
            this.pParedesInf.TabIndex = 1;
            // 
            // pGridTotales
            // 
            this.pGridTotales.Controls.Add(this.dgvTotales);
            this.pGridTotales.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pGridTotales.Location = new System.Drawing.Point(0, 29);
            this.pGridTotales.Name = "pGridTotales";
            this.pGridTotales.Size = new System.Drawing.Size(1115, 57);
            this.pGridTotales.TabIndex = 1;
            // 
            // dgvTotales
            // 
            this.dgvTotales.AllowUserToAddRows = false;
            this.dgvTotales.AllowUserToDeleteRows = false;
            this.dgvTotales.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTotales.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvTotales.Location = new System.Drawing.Point(0, 0);
            this.dgvTotales.Name = "dgvTotales";
            this.dgvTotales.ReadOnly = true;
            this.dgvTotales.Size = new System.Drawing.Size(1115, 57);
            this.dgvTotales.TabIndex = 1;
            this.dgvTotales.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dgvDataGridView_MouseClick);
            // 
            // pTituloTotales
            // 
            this.pTituloTotales.Controls.Add(this.lTotales);
            this.pTituloTotales.Dock = System.Windows.Forms.DockStyle.Top;
            this.pTituloTotales.Location = new System.Drawing.Point(0, 0);
            this.pTituloTotales.Name = "pTituloTotales";
            this.pTituloTotales.Size = new System.Drawing.Size(1115, 29);
            this.pTituloTotales.TabIndex = 0;
            // 
            // lTotales
            // 
            this.lTotales.AutoSize = true;
            this.lTotales.Location = new System.Drawing.Point(9, 5);
            this.lTotales.Name = "lTotales";
            this.lTotales.Size = new System.Drawing.Size(51, 18);
            this.lTotales.TabIndex = 4;
            this.lTotales.Text = "Totales";
            // 
            // pParedesSup
            // 
            this.pParedesSup.Controls.Add(this.gbParedes);
            this.pParedesSup.Dock = System.Windows.Forms.DockStyle.Top;
            this.pParedesSup.Location = new System.Drawing.Point(0, 0);
            this.pParedesSup.Name = "pParedesSup";
            this.pParedesSup.Size = new System.Drawing.Size(1115, 346);
            this.pParedesSup.TabIndex = 0;
            // 
            // gbParedes
            // 
            this.gbParedes.Controls.Add(this.splitContainer2);
            this.gbParedes.Controls.Add(this.pHerramientasParedes);
            this.gbParedes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbParedes.Location = new System.Drawing.Point(0, 0);
            this.gbParedes.Name = "gbParedes";
            this.gbParedes.Size = new System.Drawing.Size(1115, 346);
            this.gbParedes.TabIndex = 2;
            this.gbParedes.TabStop = false;
            this.gbParedes.Text = "Paredes";
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(3, 57);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.pImagenMuro);
            this.splitContainer2.Panel1.Controls.Add(this.pSelectorMuro);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.pGridCeramicaMuro);
            this.splitContainer2.Panel2.Controls.Add(this.pTotalesCeramicaPared);
            this.splitContainer2.Size = new System.Drawing.Size(1109, 286);
            this.splitContainer2.SplitterDistance = 463;
            this.splitContainer2.TabIndex = 1;
            // 
            // pImagenMuro
            // 
            this.pImagenMuro.Controls.Add(this.pbImagenMuro);
            this.pImagenMuro.Controls.Add(this.pMedidasMuro);
            this.pImagenMuro.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pImagenMuro.Location = new System.Drawing.Point(0, 32);
            this.pImagenMuro.Name = "pImagenMuro";
            this.pImagenMuro.Size = new System.Drawing.Size(463, 254);
            this.pImagenMuro.TabIndex = 1;
            // 
            // pbImagenMuro
            // 
            this.pbImagenMuro.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbImagenMuro.Location = new System.Drawing.Point(0, 0);
            this.pbImagenMuro.Name = "pbImagenMuro";
            this.pbImagenMuro.Size = new System.Drawing.Size(463, 185);
            this.pbImagenMuro.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbImagenMuro.TabIndex = 1;
            this.pbImagenMuro.TabStop = false;
            // 
            // pMedidasMuro
            // 
            this.pMedidasMuro.Controls.Add(this.tbMCuadsReales);
            this.pMedidasMuro.Controls.Add(this.lMCuadsReales);
            this.pMedidasMuro.Controls.Add(this.tbPosY0);
            this.pMedidasMuro.Controls.Add(this.label2);
            this.pMedidasMuro.Controls.Add(this.tbPosX0);
            this.pMedidasMuro.Controls.Add(this.label1);
            this.pMedidasMuro.Controls.Add(this.tbAnguloOY);
            this.pMedidasMuro.Controls.Add(this.lAngulo);
            this.pMedidasMuro.Controls.Add(this.tbPosY);
            this.pMedidasMuro.Controls.Add(this.lPosy);
            this.pMedidasMuro.Controls.Add(this.tbPosX);
            this.pMedidasMuro.Controls.Add(this.lPosX);
            this.pMedidasMuro.Controls.Add(this.tbAlto);
            this.pMedidasMuro.Controls.Add(this.lAlto);
            this.pMedidasMuro.Controls.Add(this.tbAncho);
            this.pMedidasMuro.Controls.Add(this.lAncho);
            this.pMedidasMuro.Controls.Add(this.tbMCuads);
            this.pMedidasMuro.Controls.Add(this.lMtsCuadsMuro);
            this.pMedidasMuro.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pMedidasMuro.Location = new System.Drawing.Point(0, 185);
            this.pMedidasMuro.Name = "pMedidasMuro";
            this.pMedidasMuro.Size = new System.Drawing.Size(463, 69);
            this.pMedidasMuro.TabIndex = 0;
            // 
            // tbMCuadsReales
            // 
            this.tbMCuadsReales.Location = new System.Drawing.Point(197, 8);
            this.tbMCuadsReales.Name = "tbMCuadsReales";
            this.tbMCuadsReales.ReadOnly = true;
            this.tbMCuadsReales.Size = new System.Drawing.Size(55, 25);
            this.tbMCuadsReales.TabIndex = 21;
            // 
            // lMCuadsReales
            // 
            this.lMCuadsReales.AutoSize = true;
            this.lMCuadsReales.Location = new System.Drawing.Point(131, 11);
            this.lMCuadsReales.Name = "lMCuadsReales";
            this.lMCuadsReales.Size = new System.Drawing.Size(61, 18);
            this.lMCuadsReales.TabIndex = 20;
            this.lMCuadsReales.Text = "M. reales";
            // 
            // tbPosY0
            // 
            this.tbPosY0.Location = new System.Drawing.Point(319, 40);
            this.tbPosY0.Name = "tbPosY0";
            this.tbPosY0.Size = new System.Drawing.Size(45, 25);
            this.tbPosY0.TabIndex = 19;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(271, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(44, 18);
            this.label2.TabIndex = 18;
            this.label2.Text = "PosY0";
            // 
            // tbPosX0
            // 
            this.tbPosX0.Location = new System.Drawing.Point(222, 40);
            this.tbPosX0.Name = "tbPosX0";
            this.tbPosX0.Size = new System.Drawing.Size(45, 25);
            this.tbPosX0.TabIndex = 17;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(175, 43);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(45, 18);
            this.label1.TabIndex = 16;
            this.label1.Text = "PosX0";
            // 
            // tbAnguloOY
            // 
            this.tbAnguloOY.Location = new System.Drawing.Point(415, 40);
            this.tbAnguloOY.Name = "tbAnguloOY";
            this.tbAnguloOY.Size = new System.Drawing.Size(45, 25);
            this.tbAnguloOY.TabIndex = 15;
            // 
            // lAngulo
            // 
            this.lAngulo.AutoSize = true;
            this.lAngulo.Location = new System.Drawing.Point(369, 43);
            this.lAngulo.Name = "lAngulo";
            this.lAngulo.Size = new System.Drawing.Size(44, 18);
            this.lAngulo.TabIndex = 14;
            this.lAngulo.Text = "Ang. Y";
            // 
            // tbPosY
            // 
            this.tbPosY.Location = new System.Drawing.Point(128, 40);
            this.tbPosY.Name = "tbPosY";
            this.tbPosY.Size = new System.Drawing.Size(45, 25);
            this.tbPosY.TabIndex = 13;
            // 
            // lPosy
            // 
            this.lPosy.AutoSize = true;
            this.lPosy.Location = new System.Drawing.Point(91, 43);
            this.lPosy.Name = "lPosy";
            this.lPosy.Size = new System.Drawing.Size(37, 18);
            this.lPosy.TabIndex = 12;
            this.lPosy.Text = "PosY";
            // 
            // tbPosX
            // 
            this.tbPosX.Location = new System.Drawing.Point(45, 40);
            this.tbPosX.Name = "tbPosX";
            this.tbPosX.Size = new System.Drawing.Size(45, 25);
            this.tbPosX.TabIndex = 11;
            // 
            // lPosX
            // 
            this.lPosX.AutoSize = true;
            this.lPosX.Location = new System.Drawing.Point(6, 43);
            this.lPosX.Name = "lPosX";
            this.lPosX.Size = new System.Drawing.Size(38, 18);
            this.lPosX.TabIndex = 10;
            this.lPosX.Text = "PosX";
            // 
            // tbAlto
            // 
            this.tbAlto.Location = new System.Drawing.Point(405, 8);
            this.tbAlto.Name = "tbAlto";
            this.tbAlto.ReadOnly = true;
            this.tbAlto.Size = new System.Drawing.Size(55, 25);
            this.tbAlto.TabIndex = 9;
            // 
            // lAlto
            // 
            this.lAlto.AutoSize = true;
            this.lAlto.Location = new System.Drawing.Point(360, 10);
            this.lAlto.Name = "lAlto";
            this.lAlto.Size = new System.Drawing.Size(32, 18);
            this.lAlto.TabIndex = 8;
            this.lAlto.Text = "Alto";
            // 
            // tbAncho
            // 
            this.tbAncho.Location = new System.Drawing.Point(302, 8);
            this.tbAncho.Name = "tbAncho";
            this.tbAncho.ReadOnly = true;
            this.tbAncho.Size = new System.Drawing.Size(55, 25);
            this.tbAncho.TabIndex = 7;
            // 
            // lAncho
            // 
            this.lAncho.AutoSize = true;
            this.lAncho.Location = new System.Drawing.Point(255, 10);
            this.lAncho.Name = "lAncho";
            this.lAncho.Size = new System.Drawing.Size(46, 18);
            this.lAncho.TabIndex = 6;
            this.lAncho.Text = "Ancho";
            // 
            // tbMCuads
            // 
            this.tbMCuads.Location = new System.Drawing.Point(73, 8);
            this.tbMCuads.Name = "tbMCuads";
            this.tbMCuads.ReadOnly = true;
            this.tbMCuads.Size = new System.Drawing.Size(55, 25);
            this.tbMCuads.TabIndex = 5;
            // 
            // lMtsCuadsMuro
            // 
            this.lMtsCuadsMuro.AutoSize = true;
            this.lMtsCuadsMuro.Location = new System.Drawing.Point(7, 11);
            this.lMtsCuadsMuro.Name = "lMtsCuadsMuro";
            this.lMtsCuadsMuro.Size = new System.Drawing.Size(66, 18);
            this.lMtsCuadsMuro.TabIndex = 4;
            this.lMtsCuadsMuro.Text = "M. Cuads.";
            // 
            // pSelectorMuro
            // 
            this.pSelectorMuro.Controls.Add(this.lMuro);
            this.pSelectorMuro.Controls.Add(this.cbMuro);
            this.pSelectorMuro.Dock = System.Windows.Forms.DockStyle.Top;
            this.pSelectorMuro.Location = new System.Drawing.Point(0, 0);
            this.pSelectorMuro.Name = "pSelectorMuro";
            this.pSelectorMuro.Size = new System.Drawing.Size(463, 32);
            this.pSelectorMuro.TabIndex = 0;
            // 
            // lMuro
            // 
            this.lMuro.AutoSize = true;
            this.lMuro.Location = new System.Drawing.Point(5, 4);
            this.lMuro.Name = "lMuro";
            this.lMuro.Size = new System.Drawing.Size(41, 18);
            this.lMuro.TabIndex = 3;
            this.lMuro.Text = "Muro";
            // 
            // cbMuro
            // 
            this.cbMuro.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbMuro.FormattingEnabled = true;
            this.cbMuro.Location = new System.Drawing.Point(52, 1);
            this.cbMuro.Name = "cbMuro";
            this.cbMuro.Size = new System.Drawing.Size(408, 26);
            this.cbMuro.TabIndex = 2;
            this.cbMuro.SelectedIndexChanged += new System.EventHandler(this.cbMuro_SelectedIndexChanged);
            // 
            // pGridCeramicaMuro
            // 
            this.pGridCeramicaMuro.Controls.Add(this.dgvMuros);
            this.pGridCeramicaMuro.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pGridCeramicaMuro.Location = new System.Drawing.Point(0, 0);
            this.pGridCeramicaMuro.Name = "pGridCeramicaMuro";
            this.pGridCeramicaMuro.Size = new System.Drawing.Size(642, 249);
            this.pGridCeramicaMuro.TabIndex = 2;
            // 
            // dgvMuros
            // 
            this.dgvMuros.AllowUserToAddRows = false;
            this.dgvMuros.AllowUserToDeleteRows = false;
            this.dgvMuros.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMuros.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvMuros.Location = new System.Drawing.Point(0, 0);
            this.dgvMuros.Name = "dgvMuros";
            this.dgvMuros.ReadOnly = true;
            this.dgvMuros.Size = new System.Drawing.Size(642, 249);
            this.dgvMuros.TabIndex = 1;
            this.dgvMuros.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dgvDataGridView_MouseClick);
            // 
            // pTotalesCeramicaPared
            // 
            this.pTotalesCeramicaPared.Controls.Add(this.lMetCuadSupPared);
            this.pTotalesCeramicaPared.Controls.Add(this.textBox1);
            this.pTotalesCeramicaPared.Controls.Add(this.lSuperficiePared);
            this.pTotalesCeramicaPared.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pTotalesCeramicaPared.Location = new System.Drawing.Point(0, 249);
            this.pTotalesCeramicaPared.Name = "pTotalesCeramicaPared";
            this.pTotalesCeramicaPared.Size = new System.Drawing.Size(642, 37);
            this.pTotalesCeramicaPared.TabIndex = 1;
            // 
            // lMetCuadSupPared
            // 
            this.lMetCuadSupPared.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lMetCuadSupPared.AutoSize = true;
            this.lMetCuadSupPared.Location = new System.Drawing.Point(576, 11);
            this.lMetCuadSupPared.Name = "lMetCuadSupPared";
            this.lMetCuadSupPared.Size = new System.Drawing.Size(55, 18);
            this.lMetCuadSupPared.TabIndex = 8;
            this.lMetCuadSupPared.Text = "m.cuad.";
            // 
            // textBox1
            // 
            this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox1.Location = new System.Drawing.Point(489, 8);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(83, 25);
            this.textBox1.TabIndex = 7;
            this.textBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lSuperficiePared
            // 
            this.lSuperficiePared.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lSuperficiePared.AutoSize = true;
            this.lSuperficiePared.Location = new System.Drawing.Point(414, 11);
            this.lSuperficiePared.Name = "lSuperficiePared";
            this.lSuperficiePared.Size = new System.Drawing.Size(67, 18);
            this.lSuperficiePared.TabIndex = 6;
            this.lSuperficiePared.Text = "Superficie";
            // 
            // pHerramientasParedes
            // 
            this.pHerramientasParedes.Controls.Add(this.bCambiarAcabadoJuntaCerPared);
            this.pHerramientasParedes.Controls.Add(this.lCambiarAcabadoJuntaCerPared);
            this.pHerramientasParedes.Controls.Add(this.bAplicarAleatorioCeramica);
            this.pHerramientasParedes.Controls.Add(this.label3);
            this.pHerramientasParedes.Controls.Add(this.cbCorreccines);
            this.pHerramientasParedes.Controls.Add(this.bModificarJuntasParedes);
            this.pHerramientasParedes.Controls.Add(this.lJuntamm);
            this.pHerramientasParedes.Controls.Add(this.tbValorJuntaPared);
            this.pHerramientasParedes.Controls.Add(this.lAleatorio);
            this.pHerramientasParedes.Dock = System.Windows.Forms.DockStyle.Top;
            this.pHerramientasParedes.Location = new System.Drawing.Point(3, 21);
            this.pHerramientasParedes.Name = "pHerramientasParedes";
            this.pHerramientasParedes.Size = new System.Drawing.Size(1109, 36);
            this.pHerramientasParedes.TabIndex = 0;
            // 
            // lCambiarAcabadoJuntaCerPared
            // 
            this.lCambiarAcabadoJuntaCerPared.AutoSize = true;
            this.lCambiarAcabadoJuntaCerPared.Location = new System.Drawing.Point(530, 8);
            this.lCambiarAcabadoJuntaCerPared.Name = "lCambiarAcabadoJuntaCerPared";
            this.lCambiarAcabadoJuntaCerPared.Size = new System.Drawing.Size(149, 18);
            this.lCambiarAcabadoJuntaCerPared.TabIndex = 29;
            this.lCambiarAcabadoJuntaCerPared.Text = "Cambiar acabado junta:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(190, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(215, 18);
            this.label3.TabIndex = 27;
            this.label3.Text = "Introduce la junta y pulsa el botón:";
            // 
            // cbCorreccines
            // 
            this.cbCorreccines.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbCorreccines.AutoSize = true;
            this.cbCorreccines.Checked = true;
            this.cbCorreccines.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbCorreccines.Location = new System.Drawing.Point(892, 7);
            this.cbCorreccines.Name = "cbCorreccines";
            this.cbCorreccines.Size = new System.Drawing.Size(210, 22);
            this.cbCorreccines.TabIndex = 26;
            this.cbCorreccines.Text = "Correcciones Pieza Compuesta";
            this.cbCorreccines.UseVisualStyleBackColor = true;
            this.cbCorreccines.CheckedChanged += new System.EventHandler(this.cbCorreccines_CheckedChanged);
            // 
            // lJuntamm
            // 
            this.lJuntamm.AutoSize = true;
            this.lJuntamm.Location = new System.Drawing.Point(458, 8);
            this.lJuntamm.Name = "lJuntamm";
            this.lJuntamm.Size = new System.Drawing.Size(35, 18);
            this.lJuntamm.TabIndex = 24;
            this.lJuntamm.Text = "mm.";
            // 
            // tbValorJuntaPared
            // 
            this.tbValorJuntaPared.Location = new System.Drawing.Point(411, 5);
            this.tbValorJuntaPared.Name = "tbValorJuntaPared";
            this.tbValorJuntaPared.Size = new System.Drawing.Size(45, 25);
            this.tbValorJuntaPared.TabIndex = 23;
            this.tbValorJuntaPared.Text = "0";
            this.tbValorJuntaPared.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lAleatorio
            // 
            this.lAleatorio.AutoSize = true;
            this.lAleatorio.Location = new System.Drawing.Point(6, 8);
            this.lAleatorio.Name = "lAleatorio";
            this.lAleatorio.Size = new System.Drawing.Size(131, 18);
            this.lAleatorio.TabIndex = 22;
            this.lAleatorio.Text = "Generador aleatorio:";
            // 
            // gbSuelo
            // 
            this.gbSuelo.Controls.Add(this.dgvSuelo);
            this.gbSuelo.Controls.Add(this.pSuelo);
            this.gbSuelo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbSuelo.Location = new System.Drawing.Point(0, 0);
            this.gbSuelo.Name = "gbSuelo";
            this.gbSuelo.Size = new System.Drawing.Size(1115, 154);
            this.gbSuelo.TabIndex = 2;
            this.gbSuelo.TabStop = false;
            this.gbSuelo.Text = "Suelo";
            // 
            // dgvSuelo
            // 
            this.dgvSuelo.AllowUserToAddRows = false;
            this.dgvSuelo.AllowUserToDeleteRows = false;
            this.dgvSuelo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSuelo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSuelo.Location = new System.Drawing.Point(3, 49);
            this.dgvSuelo.Name = "dgvSuelo";
            this.dgvSuelo.ReadOnly = true;
            this.dgvSuelo.Size = new System.Drawing.Size(1109, 102);
            this.dgvSuelo.TabIndex = 3;
            // 
            // pSuelo
            // 
            this.pSuelo.Controls.Add(this.bCambiarAcabadoJuntaCerSuelo);
            this.pSuelo.Controls.Add(this.lCambiarAcabadoJuntaCerSuelo);
            this.pSuelo.Controls.Add(this.bAplicarAleatorioCeramicaSuelo);
            this.pSuelo.Controls.Add(this.label5);
            this.pSuelo.Controls.Add(this.bModificarJuntasSuelo);
            this.pSuelo.Controls.Add(this.label6);
            this.pSuelo.Controls.Add(this.tbValorJuntaSuelo);
            this.pSuelo.Controls.Add(this.label7);
            this.pSuelo.Controls.Add(this.lMetCuadSup);
            this.pSuelo.Controls.Add(this.tbSuperficieSuelo);
            this.pSuelo.Controls.Add(this.lSuperficie);
            this.pSuelo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pSuelo.Location = new System.Drawing.Point(3, 21);
            this.pSuelo.Name = "pSuelo";
            this.pSuelo.Size = new System.Drawing.Size(1109, 28);
            this.pSuelo.TabIndex = 0;
            // 
            // lCambiarAcabadoJuntaCerSuelo
            // 
            this.lCambiarAcabadoJuntaCerSuelo.AutoSize = true;
            this.lCambiarAcabadoJuntaCerSuelo.Location = new System.Drawing.Point(527, 5);
            this.lCambiarAcabadoJuntaCerSuelo.Name = "lCambiarAcabadoJuntaCerSuelo";
            this.lCambiarAcabadoJuntaCerSuelo.Size = new System.Drawing.Size(149, 18);
            this.lCambiarAcabadoJuntaCerSuelo.TabIndex = 26;
            this.lCambiarAcabadoJuntaCerSuelo.Text = "Cambiar acabado junta:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(189, 5);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(215, 18);
            this.label5.TabIndex = 24;
            this.label5.Text = "Introduce la junta y pulsa el botón:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(457, 5);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(35, 18);
            this.label6.TabIndex = 22;
            this.label6.Text = "mm.";
            // 
            // tbValorJuntaSuelo
            // 
            this.tbValorJuntaSuelo.Location = new System.Drawing.Point(410, 2);
            this.tbValorJuntaSuelo.Name = "tbValorJuntaSuelo";
            this.tbValorJuntaSuelo.Size = new System.Drawing.Size(45, 25);
            this.tbValorJuntaSuelo.TabIndex = 21;
            this.tbValorJuntaSuelo.Text = "0";
            this.tbValorJuntaSuelo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(5, 5);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(131, 18);
            this.label7.TabIndex = 20;
            this.label7.Text = "Generador aleatorio:";
            // 
            // lMetCuadSup
            // 
            this.lMetCuadSup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lMetCuadSup.AutoSize = true;
            this.lMetCuadSup.Location = new System.Drawing.Point(1043, 5);
            this.lMetCuadSup.Name = "lMetCuadSup";
            this.lMetCuadSup.Size = new System.Drawing.Size(55, 18);
            this.lMetCuadSup.TabIndex = 2;
            this.lMetCuadSup.Text = "m.cuad.";
            // 
            // tbSuperficieSuelo
            // 
            this.tbSuperficieSuelo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbSuperficieSuelo.Location = new System.Drawing.Point(954, 2);
            this.tbSuperficieSuelo.Multiline = true;
            this.tbSuperficieSuelo.Name = "tbSuperficieSuelo";
            this.tbSuperficieSuelo.ReadOnly = true;
            this.tbSuperficieSuelo.Size = new System.Drawing.Size(85, 25);
            this.tbSuperficieSuelo.TabIndex = 1;
            this.tbSuperficieSuelo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lSuperficie
            // 
            this.lSuperficie.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lSuperficie.AutoSize = true;
            this.lSuperficie.Location = new System.Drawing.Point(881, 5);
            this.lSuperficie.Name = "lSuperficie";
            this.lSuperficie.Size = new System.Drawing.Size(67, 18);
            this.lSuperficie.TabIndex = 0;
            this.lSuperficie.Text = "Superficie";
            // 
            // gbPrecios
            // 
            this.gbPrecios.Controls.Add(this.tbObservaciones);
            this.gbPrecios.Controls.Add(this.label16);
            this.gbPrecios.Controls.Add(this.label14);
            this.gbPrecios.Controls.Add(this.label15);
            this.gbPrecios.Controls.Add(this.tbTotalSinDescuento);
            this.gbPrecios.Controls.Add(this.bImprimirPedido);
            this.gbPrecios.Controls.Add(this.bImprimirPresupuesto);
            this.gbPrecios.Controls.Add(this.label13);
            this.gbPrecios.Controls.Add(this.lTotal);
            this.gbPrecios.Controls.Add(this.tbTotalDescuento);
            this.gbPrecios.Controls.Add(this.label11);
            this.gbPrecios.Controls.Add(this.label12);
            this.gbPrecios.Controls.Add(this.lSueloDescuento);
            this.gbPrecios.Controls.Add(this.tbSueloPrecioDescuento);
            this.gbPrecios.Controls.Add(this.lParedesDescuento);
            this.gbPrecios.Controls.Add(this.tbParedesPrecioDescuento);
            this.gbPrecios.Controls.Add(this.label9);
            this.gbPrecios.Controls.Add(this.label10);
            this.gbPrecios.Controls.Add(this.lIvaSuelo);
            this.gbPrecios.Controls.Add(this.tbSueloPrecioIVA);
            this.gbPrecios.Controls.Add(this.lIvaParedes);
            this.gbPrecios.Controls.Add(this.tbParedesPrecioIVA);
            this.gbPrecios.Controls.Add(this.lPorcentajeEurosDescuento);
            this.gbPrecios.Controls.Add(this.cbTipoDescuento);
            this.gbPrecios.Controls.Add(this.lDescuento);
            this.gbPrecios.Controls.Add(this.tbDescuento);
            this.gbPrecios.Controls.Add(this.label8);
            this.gbPrecios.Controls.Add(this.label4);
            this.gbPrecios.Controls.Add(this.lSueloPrecio);
            this.gbPrecios.Controls.Add(this.tbSueloPrecio);
            this.gbPrecios.Controls.Add(this.lParedesPrecio);
            this.gbPrecios.Controls.Add(this.tbParedesPrecio);
            this.gbPrecios.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gbPrecios.Location = new System.Drawing.Point(0, 154);
            this.gbPrecios.Name = "gbPrecios";
            this.gbPrecios.Size = new System.Drawing.Size(1115, 123);
            this.gbPrecios.TabIndex = 0;
            this.gbPrecios.TabStop = false;
            this.gbPrecios.Text = "Precios";
            // 
            // tbObservaciones
            // 
            this.tbObservaciones.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbObservaciones.Location = new System.Drawing.Point(665, 57);
            this.tbObservaciones.Multiline = true;
            this.tbObservaciones.Name = "tbObservaciones";
            this.tbObservaciones.Size = new System.Drawing.Size(193, 54);
            this.tbObservaciones.TabIndex = 32;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(662, 31);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(96, 18);
            this.label16.TabIndex = 31;
            this.label16.Text = "Observaciones";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(411, 89);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(16, 18);
            this.label14.TabIndex = 30;
            this.label14.Text = "€";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(230, 89);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(63, 18);
            this.label15.TabIndex = 29;
            this.label15.Text = "Total S.D.";
            // 
            // tbTotalSinDescuento
            // 
            this.tbTotalSinDescuento.Location = new System.Drawing.Point(305, 86);
            this.tbTotalSinDescuento.Name = "tbTotalSinDescuento";
            this.tbTotalSinDescuento.ReadOnly = true;
            this.tbTotalSinDescuento.Size = new System.Drawing.Size(102, 25);
            this.tbTotalSinDescuento.TabIndex = 28;
            this.tbTotalSinDescuento.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(630, 89);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(16, 18);
            this.label13.TabIndex = 24;
            this.label13.Text = "€";
            // 
            // lTotal
            // 
            this.lTotal.AutoSize = true;
            this.lTotal.Location = new System.Drawing.Point(449, 89);
            this.lTotal.Name = "lTotal";
            this.lTotal.Size = new System.Drawing.Size(71, 18);
            this.lTotal.TabIndex = 23;
            this.lTotal.Text = "Total desc.";
            // 
            // tbTotalDescuento
            // 
            this.tbTotalDescuento.Location = new System.Drawing.Point(524, 86);
            this.tbTotalDescuento.Multiline = true;
            this.tbTotalDescuento.Name = "tbTotalDescuento";
            this.tbTotalDescuento.ReadOnly = true;
            this.tbTotalDescuento.Size = new System.Drawing.Size(102, 25);
            this.tbTotalDescuento.TabIndex = 22;
            this.tbTotalDescuento.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(630, 60);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(16, 18);
            this.label11.TabIndex = 21;
            this.label11.Text = "€";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(630, 31);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(16, 18);
            this.label12.TabIndex = 20;
            this.label12.Text = "€";
            // 
            // lSueloDescuento
            // 
            this.lSueloDescuento.AutoSize = true;
            this.lSueloDescuento.Location = new System.Drawing.Point(448, 60);
            this.lSueloDescuento.Name = "lSueloDescuento";
            this.lSueloDescuento.Size = new System.Drawing.Size(72, 18);
            this.lSueloDescuento.TabIndex = 19;
            this.lSueloDescuento.Text = "Descuento";
            // 
            // tbSueloPrecioDescuento
            // 
            this.tbSueloPrecioDescuento.Location = new System.Drawing.Point(524, 57);
            this.tbSueloPrecioDescuento.Multiline = true;
            this.tbSueloPrecioDescuento.Name = "tbSueloPrecioDescuento";
            this.tbSueloPrecioDescuento.ReadOnly = true;
            this.tbSueloPrecioDescuento.Size = new System.Drawing.Size(102, 25);
            this.tbSueloPrecioDescuento.TabIndex = 18;
            this.tbSueloPrecioDescuento.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lParedesDescuento
            // 
            this.lParedesDescuento.AutoSize = true;
            this.lParedesDescuento.Location = new System.Drawing.Point(448, 31);
            this.lParedesDescuento.Name = "lParedesDescuento";
            this.lParedesDescuento.Size = new System.Drawing.Size(72, 18);
            this.lParedesDescuento.TabIndex = 17;
            this.lParedesDescuento.Text = "Descuento";
            // 
            // tbParedesPrecioDescuento
            // 
            this.tbParedesPrecioDescuento.Location = new System.Drawing.Point(524, 28);
            this.tbParedesPrecioDescuento.Name = "tbParedesPrecioDescuento";
            this.tbParedesPrecioDescuento.ReadOnly = true;
            this.tbParedesPrecioDescuento.Size = new System.Drawing.Size(102, 25);
            this.tbParedesPrecioDescuento.TabIndex = 16;
            this.tbParedesPrecioDescuento.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(411, 60);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(16, 18);
            this.label9.TabIndex = 15;
            this.label9.Text = "€";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(411, 31);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(16, 18);
            this.label10.TabIndex = 14;
            this.label10.Text = "€";
            // 
            // lIvaSuelo
            // 
            this.lIvaSuelo.AutoSize = true;
            this.lIvaSuelo.Location = new System.Drawing.Point(229, 60);
            this.lIvaSuelo.Name = "lIvaSuelo";
            this.lIvaSuelo.Size = new System.Drawing.Size(28, 18);
            this.lIvaSuelo.TabIndex = 13;
            this.lIvaSuelo.Text = "IVA";
            // 
            // tbSueloPrecioIVA
            // 
            this.tbSueloPrecioIVA.Location = new System.Drawing.Point(305, 57);
            this.tbSueloPrecioIVA.Name = "tbSueloPrecioIVA";
            this.tbSueloPrecioIVA.ReadOnly = true;
            this.tbSueloPrecioIVA.Size = new System.Drawing.Size(102, 25);
            this.tbSueloPrecioIVA.TabIndex = 12;
            this.tbSueloPrecioIVA.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lIvaParedes
            // 
            this.lIvaParedes.AutoSize = true;
            this.lIvaParedes.Location = new System.Drawing.Point(229, 31);
            this.lIvaParedes.Name = "lIvaParedes";
            this.lIvaParedes.Size = new System.Drawing.Size(28, 18);
            this.lIvaParedes.TabIndex = 11;
            this.lIvaParedes.Text = "IVA";
            // 
            // tbParedesPrecioIVA
            // 
            this.tbParedesPrecioIVA.Location = new System.Drawing.Point(305, 28);
            this.tbParedesPrecioIVA.Name = "tbParedesPrecioIVA";
            this.tbParedesPrecioIVA.ReadOnly = true;
            this.tbParedesPrecioIVA.Size = new System.Drawing.Size(102, 25);
            this.tbParedesPrecioIVA.TabIndex = 10;
            this.tbParedesPrecioIVA.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lPorcentajeEurosDescuento
            // 
            this.lPorcentajeEurosDescuento.AutoSize = true;
            this.lPorcentajeEurosDescuento.Location = new System.Drawing.Point(203, 89);
            this.lPorcentajeEurosDescuento.Name = "lPorcentajeEurosDescuento";
            this.lPorcentajeEurosDescuento.Size = new System.Drawing.Size(16, 18);
            this.lPorcentajeEurosDescuento.TabIndex = 9;
            this.lPorcentajeEurosDescuento.Text = "€";
            // 
            // cbTipoDescuento
            // 
            this.cbTipoDescuento.FormattingEnabled = true;
            this.cbTipoDescuento.Items.AddRange(new object[] {
            "%",
            "Eur."});
            this.cbTipoDescuento.Location = new System.Drawing.Point(90, 86);
            this.cbTipoDescuento.Name = "cbTipoDescuento";
            this.cbTipoDescuento.Size = new System.Drawing.Size(49, 26);
            this.cbTipoDescuento.TabIndex = 8;
            this.cbTipoDescuento.SelectedIndexChanged += new System.EventHandler(this.cbTipoDescuento_SelectedIndexChanged);
            // 
            // lDescuento
            // 
            this.lDescuento.AutoSize = true;
            this.lDescuento.Location = new System.Drawing.Point(12, 89);
            this.lDescuento.Name = "lDescuento";
            this.lDescuento.Size = new System.Drawing.Size(72, 18);
            this.lDescuento.TabIndex = 7;
            this.lDescuento.Text = "Descuento";
            // 
            // tbDescuento
            // 
            this.tbDescuento.Location = new System.Drawing.Point(141, 86);
            this.tbDescuento.Name = "tbDescuento";
            this.tbDescuento.Size = new System.Drawing.Size(58, 25);
            this.tbDescuento.TabIndex = 6;
            this.tbDescuento.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbDescuento.Leave += new System.EventHandler(this.tbDescuento_Leave);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(203, 60);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(16, 18);
            this.label8.TabIndex = 5;
            this.label8.Text = "€";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(203, 31);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(16, 18);
            this.label4.TabIndex = 4;
            this.label4.Text = "€";
            // 
            // lSueloPrecio
            // 
            this.lSueloPrecio.AutoSize = true;
            this.lSueloPrecio.Location = new System.Drawing.Point(12, 60);
            this.lSueloPrecio.Name = "lSueloPrecio";
            this.lSueloPrecio.Size = new System.Drawing.Size(41, 18);
            this.lSueloPrecio.TabIndex = 3;
            this.lSueloPrecio.Text = "Suelo";
            // 
            // tbSueloPrecio
            // 
            this.tbSueloPrecio.Location = new System.Drawing.Point(90, 57);
            this.tbSueloPrecio.Name = "tbSueloPrecio";
            this.tbSueloPrecio.ReadOnly = true;
            this.tbSueloPrecio.Size = new System.Drawing.Size(109, 25);
            this.tbSueloPrecio.TabIndex = 2;
            this.tbSueloPrecio.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lParedesPrecio
            // 
            this.lParedesPrecio.AutoSize = true;
            this.lParedesPrecio.Location = new System.Drawing.Point(12, 31);
            this.lParedesPrecio.Name = "lParedesPrecio";
            this.lParedesPrecio.Size = new System.Drawing.Size(56, 18);
            this.lParedesPrecio.TabIndex = 1;
            this.lParedesPrecio.Text = "Paredes";
            // 
            // tbParedesPrecio
            // 
            this.tbParedesPrecio.Location = new System.Drawing.Point(90, 28);
            this.tbParedesPrecio.Name = "tbParedesPrecio";
            this.tbParedesPrecio.ReadOnly = true;
            this.tbParedesPrecio.Size = new System.Drawing.Size(109, 25);
            this.tbParedesPrecio.TabIndex = 0;
            this.tbParedesPrecio.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cmsBotDerechoDgvs
            // 
            this.cmsBotDerechoDgvs.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ignorarReferenciaToolStripMenuItem});
            this.cmsBotDerechoDgvs.Name = "cmsBotDerechoDgvs";
            this.cmsBotDerechoDgvs.Size = new System.Drawing.Size(168, 26);
            // 
            // ignorarReferenciaToolStripMenuItem
            // 
            this.ignorarReferenciaToolStripMenuItem.Name = "ignorarReferenciaToolStripMenuItem";
            this.ignorarReferenciaToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.ignorarReferenciaToolStripMenuItem.Text = "Ignorar referencia";
            // 
            // frmPrincipal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1115, 773);
            this.Controls.Add(this.pAsistente);
            this.Controls.Add(this.pTitulo);
            this.Controls.Add(this.msMenuPrincipal);
            this.Font = new System.Drawing.Font("Open Sans", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmPrincipal";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Asistente de cerámica";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPrincipal_FormClosing);
            this.Load += new System.EventHandler(this.frmPrincipal_Load);
            this.msMenuPrincipal.ResumeLayout(false);
            this.msMenuPrincipal.PerformLayout();
            this.pTitulo.ResumeLayout(false);
            this.pTitulo.PerformLayout();
            this.pAsistente.ResumeLayout(false);
            this.scParedesSuelo.Panel1.ResumeLayout(false);
            this.scParedesSuelo.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scParedesSuelo)).EndInit();
            this.scParedesSuelo.ResumeLayout(false);
            this.pParedesInf.ResumeLayout(false);
            this.pGridTotales.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTotales)).EndInit();
            this.pTituloTotales.ResumeLayout(false);
            this.pTituloTotales.PerformLayout();
            this.pParedesSup.ResumeLayout(false);
            this.gbParedes.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.pImagenMuro.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbImagenMuro)).EndInit();
            this.pMedidasMuro.ResumeLayout(false);
            this.pMedidasMuro.PerformLayout();
            this.pSelectorMuro.ResumeLayout(false);
            this.pSelectorMuro.PerformLayout();
            this.pGridCeramicaMuro.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMuros)).EndInit();
            this.pTotalesCeramicaPared.ResumeLayout(false);
            this.pTotalesCeramicaPared.PerformLayout();
            this.pHerramientasParedes.ResumeLayout(false);
            this.pHerramientasParedes.PerformLayout();
            this.gbSuelo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSuelo)).EndInit();
            this.pSuelo.ResumeLayout(false);
            this.pSuelo.PerformLayout();
            this.gbPrecios.ResumeLayout(false);
            this.gbPrecios.PerformLayout();
            this.cmsBotDerechoDgvs.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolTip tToolTipAyuda;
        private System.Windows.Forms.MenuStrip msMenuPrincipal;
        private System.Windows.Forms.ToolStripMenuItem asistenteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem configuraciónToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem opcionesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem salirToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem acercaDeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem acercaDeToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem acercaDeToolStripMenuItem2;
        private System.Windows.Forms.Panel pTitulo;
        private System.Windows.Forms.Button bAyuda;
        private System.Windows.Forms.Label lDocumentacion;
        private System.Windows.Forms.Label lTitulo;
        private System.Windows.Forms.Panel pAsistente;
        private System.Windows.Forms.SplitContainer scParedesSuelo;
        private System.Windows.Forms.Panel pParedesInf;
        private System.Windows.Forms.Panel pGridTotales;
        private System.Windows.Forms.DataGridView dgvTotales;
        private System.Windows.Forms.Panel pTituloTotales;
        private System.Windows.Forms.Label lTotales;
        private System.Windows.Forms.Panel pParedesSup;
        private System.Windows.Forms.ContextMenuStrip cmsBotDerechoDgvs;
        private System.Windows.Forms.ToolStripMenuItem ignorarReferenciaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem datosToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem informeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportaciónRápidaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem presupuestoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pedidoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem logotipoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pedidoToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem presupuestoToolStripMenuItem1;
        private System.Windows.Forms.GroupBox gbSuelo;
        private System.Windows.Forms.DataGridView dgvSuelo;
        private System.Windows.Forms.Panel pSuelo;
        private System.Windows.Forms.Button bCambiarAcabadoJuntaCerSuelo;
        private System.Windows.Forms.Label lCambiarAcabadoJuntaCerSuelo;
        private System.Windows.Forms.Button bAplicarAleatorioCeramicaSuelo;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button bModificarJuntasSuelo;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tbValorJuntaSuelo;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lMetCuadSup;
        private System.Windows.Forms.TextBox tbSuperficieSuelo;
        private System.Windows.Forms.Label lSuperficie;
        private System.Windows.Forms.GroupBox gbPrecios;
        private System.Windows.Forms.Label lPorcentajeEurosDescuento;
        private System.Windows.Forms.ComboBox cbTipoDescuento;
        private System.Windows.Forms.Label lDescuento;
        private System.Windows.Forms.TextBox tbDescuento;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lSueloPrecio;
        private System.Windows.Forms.TextBox tbSueloPrecio;
        private System.Windows.Forms.Label lParedesPrecio;
        private System.Windows.Forms.TextBox tbParedesPrecio;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lIvaSuelo;
        private System.Windows.Forms.TextBox tbSueloPrecioIVA;
        private System.Windows.Forms.Label lIvaParedes;
        private System.Windows.Forms.TextBox tbParedesPrecioIVA;
        private System.Windows.Forms.Label lTotal;
        private System.Windows.Forms.TextBox tbTotalDescuento;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label lSueloDescuento;
        private System.Windows.Forms.TextBox tbSueloPrecioDescuento;
        private System.Windows.Forms.Label lParedesDescuento;
        private System.Windows.Forms.TextBox tbParedesPrecioDescuento;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Button bImprimirPresupuesto;
        private System.Windows.Forms.Button bImprimirPedido;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox tbTotalSinDescuento;
        private System.Windows.Forms.TextBox tbObservaciones;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.GroupBox gbParedes;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.Panel pImagenMuro;
        private System.Windows.Forms.PictureBox pbImagenMuro;
        private System.Windows.Forms.Panel pMedidasMuro;
        private System.Windows.Forms.TextBox tbMCuadsReales;
        private System.Windows.Forms.Label lMCuadsReales;
        private System.Windows.Forms.TextBox tbPosY0;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbPosX0;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbAnguloOY;
        private System.Windows.Forms.Label lAngulo;
        private System.Windows.Forms.TextBox tbPosY;
        private System.Windows.Forms.Label lPosy;
        private System.Windows.Forms.TextBox tbPosX;
        private System.Windows.Forms.Label lPosX;
        private System.Windows.Forms.TextBox tbAlto;
        private System.Windows.Forms.Label lAlto;
        private System.Windows.Forms.TextBox tbAncho;
        private System.Windows.Forms.Label lAncho;
        private System.Windows.Forms.TextBox tbMCuads;
        private System.Windows.Forms.Label lMtsCuadsMuro;
        private System.Windows.Forms.Panel pSelectorMuro;
        private System.Windows.Forms.Label lMuro;
        private System.Windows.Forms.ComboBox cbMuro;
        private System.Windows.Forms.Panel pGridCeramicaMuro;
        private System.Windows.Forms.DataGridView dgvMuros;
        private System.Windows.Forms.Panel pTotalesCeramicaPared;
        private System.Windows.Forms.Label lMetCuadSupPared;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label lSuperficiePared;
        private System.Windows.Forms.Panel pHerramientasParedes;
        private System.Windows.Forms.Button bCambiarAcabadoJuntaCerPared;
        private System.Windows.Forms.Label lCambiarAcabadoJuntaCerPared;
        private System.Windows.Forms.Button bAplicarAleatorioCeramica;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox cbCorreccines;
        private System.Windows.Forms.Button bModificarJuntasParedes;
        private System.Windows.Forms.Label lJuntamm;
        private System.Windows.Forms.TextBox tbValorJuntaPared;
        private System.Windows.Forms.Label lAleatorio;
    }
}
