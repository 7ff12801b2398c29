namespace AsistCeramica.Forms
{
	partial class frmDocumento
	{
		private System.ComponentModel.IContainer components = null;
        private rptDocumento rptDocumento1;
        private System.Windows.Forms.TabControl tcDocumento;
        private System.Windows.Forms.TabPage tpPresupuestoPedido;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
        private System.Windows.Forms.TabPage tpPlanoInstalacion;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer2;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
            this.rptDocumento1 = new AsistCeramica.Forms.rptDocumento();
            this.tcDocumento = new System.Windows.Forms.TabControl();
            this.tpPresupuestoPedido = new System.Windows.Forms.TabPage();
            this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.tpPlanoInstalacion = new System.Windows.Forms.TabPage();
            this.crystalReportViewer2 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.tcDocumento.SuspendLayout();
            this.tpPresupuestoPedido.SuspendLayout();
            this.tpPlanoInstalacion.SuspendLayout();
            this.SuspendLayout();
            // 
            // tcDocumento
            // 
            this.tcDocumento.Controls.Add(this.tpPresupuestoPedido);
            this.tcDocumento.Controls.Add(this.tpPlanoInstalacion);
            this.tcDocumento.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcDocumento.Location = new System.Drawing.Point(0, 0);
            this.tcDocumento.Name = "tcDocumento";
            this.tcDocumento.SelectedIndex = 0;
            this.tcDocumento.Size = new System.Drawing.Size(806, 457);
            this.tcDocumento.TabIndex = 0;
            // 
            // tpPresupuestoPedido
            // 
            this.tpPresupuestoPedido.Controls.Add(this.crystalReportViewer1);
            this.tpPresupuestoPedido.Location = new System.Drawing.Point(4, 27);
            this.tpPresupuestoPedido.Name = "tpPresupuestoPedido";
            this.tpPresupuestoPedido.Padding = new System.Windows.Forms.Padding(3);
            this.tpPresupuestoPedido.Size = new System.Drawing.Size(798, 426);
            this.tpPresupuestoPedido.TabIndex = 0;
            this.tpPresupuestoPedido.Text = "Presupuesto / Pedido";
            this.tpPresupuestoPedido.UseVisualStyleBackColor = true;
            // 
            // crystalReportViewer1
            // 
            this.crystalReportViewer1.ActiveViewIndex = -1;
            this.crystalReportViewer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.crystalReportViewer1.Cursor = System.Windows.Forms.Cursors.Default;
            this.crystalReportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crystalReportViewer1.Location = new System.Drawing.Point(3, 3);
            this.crystalReportViewer1.Name = "crystalReportViewer1";
            this.crystalReportViewer1.Size = new System.Drawing.Size(792, 420);
            this.crystalReportViewer1.TabIndex = 1;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // tpPlanoInstalacion
            // 
            this.tpPlanoInstalacion.Controls.Add(this.crystalReportViewer2);
            this.tpPlanoInstalacion.Location = new System.Drawing.Point(4, 27);
            this.tpPlanoInstalacion.Name = "tpPlanoInstalacion";
            this.tpPlanoInstalacion.Padding = new System.Windows.Forms.Padding(3);
            this.tpPlanoInstalacion.Size = new System.Drawing.Size(798, 426);
            this.tpPlanoInstalacion.TabIndex = 1;
            this.tpPlanoInstalacion.Text = "Plano Instalación";
            this.tpPlanoInstalacion.UseVisualStyleBackColor = true;
            // 
            // crystalReportViewer2
            // 
            this.crystalReportViewer2.ActiveViewIndex = -1;
            this.crystalReportViewer2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.crystalReportViewer2.Cursor = System.Windows.Forms.Cursors.Default;
            this.crystalReportViewer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crystalReportViewer2.Location = new System.Drawing.Point(3, 3);
            this.crystalReportViewer2.Name = "crystalReportViewer2";
            this.crystalReportViewer2.Size = new System.Drawing.Size(792, 420);
            this.crystalReportViewer2.TabIndex = 1;
            this.crystalReportViewer2.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // frmDocumento
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(806, 457);
            this.Controls.Add(this.tcDocumento);
            this.Font = new System.Drawing.Font("Open Sans", 9.75F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmDocumento";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Documento";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmDocumento_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmDocumento_FormClosed);
            this.tcDocumento.ResumeLayout(false);
            this.tpPresupuestoPedido.ResumeLayout(false);
            this.tpPlanoInstalacion.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
