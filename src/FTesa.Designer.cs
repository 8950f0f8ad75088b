namespace Servicio_Tesa
{
    partial class FTesa
    {
        /// <summary>
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben eliminar; false en caso contrario, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de componentes

        /// <summary> 
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FTesa));
            PGNucleo.PGVentana.PGCategoriaVentana pgCategoriaVentana1 = new PGNucleo.PGVentana.PGCategoriaVentana();
            ListaMensajes = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            Fecha = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Mensaje = new System.Windows.Forms.DataGridViewTextBoxColumn();
            kryptonButton1 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            ((System.ComponentModel.ISupportInitialize)PanelCategoria1).BeginInit();
            PanelCategoria1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)PanelCategoria2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)PanelCategoria3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)PanelCategoria4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)PanelCategoria5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)PanelCategoria6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)PanelCategoria7).BeginInit();
            ((System.ComponentModel.ISupportInitialize)PanelCategoria8).BeginInit();
            ((System.ComponentModel.ISupportInitialize)PanelCategoria9).BeginInit();
            ((System.ComponentModel.ISupportInitialize)PanelCategoria10).BeginInit();
            ((System.ComponentModel.ISupportInitialize)PanelCategoria11).BeginInit();
            ((System.ComponentModel.ISupportInitialize)PanelCategoria12).BeginInit();
            ((System.ComponentModel.ISupportInitialize)PanelCategoria13).BeginInit();
            ((System.ComponentModel.ISupportInitialize)PanelCategoria14).BeginInit();
            ((System.ComponentModel.ISupportInitialize)PanelCategoria15).BeginInit();
            ((System.ComponentModel.ISupportInitialize)PanelCategoria16).BeginInit();
            ((System.ComponentModel.ISupportInitialize)PanelCategoria17).BeginInit();
            ((System.ComponentModel.ISupportInitialize)PanelCategoria18).BeginInit();
            ((System.ComponentModel.ISupportInitialize)PanelCategoria19).BeginInit();
            ((System.ComponentModel.ISupportInitialize)PanelCategoria20).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_PanelFondo).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ListaMensajes).BeginInit();
            SuspendLayout();
            // 
            // PanelCategoria1
            // 
            PanelCategoria1.Controls.Add(kryptonButton1);
            PanelCategoria1.Controls.Add(ListaMensajes);
            // 
            // ListaMensajes
            // 
            ListaMensajes.AllowUserToAddRows = false;
            ListaMensajes.AllowUserToDeleteRows = false;
            ListaMensajes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { Fecha, Mensaje });
            resources.ApplyResources(ListaMensajes, "ListaMensajes");
            ListaMensajes.Name = "ListaMensajes";
            ListaMensajes.ReadOnly = true;
            ListaMensajes.RowHeadersVisible = false;
            // 
            // Fecha
            // 
            resources.ApplyResources(Fecha, "Fecha");
            Fecha.Name = "Fecha";
            Fecha.ReadOnly = true;
            // 
            // Mensaje
            // 
            Mensaje.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(Mensaje, "Mensaje");
            Mensaje.Name = "Mensaje";
            Mensaje.ReadOnly = true;
            // 
            // kryptonButton1
            // 
            resources.ApplyResources(kryptonButton1, "kryptonButton1");
            kryptonButton1.Name = "kryptonButton1";
            kryptonButton1.Values.Text = resources.GetString("kryptonButton1.Values.Text");
            kryptonButton1.Click += kryptonButton1_Click;
            // 
            // FTesa
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            resources.ApplyResources(pgCategoriaVentana1, "pgCategoriaVentana1");
            pgCategoriaVentana1.IncluirTituloEnDescripcion = true;
            pgCategoriaVentana1.NumPanel = 0;
            pgCategoriaVentana1.Panel = PanelCategoria1;
            pgCategoriaVentana1.SoloLectura = false;
            Categorias.Add(pgCategoriaVentana1);
            Name = nameof(FTesa);
            ((System.ComponentModel.ISupportInitialize)PanelCategoria1).EndInit();
            PanelCategoria1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)PanelCategoria2).EndInit();
            ((System.ComponentModel.ISupportInitialize)PanelCategoria3).EndInit();
            ((System.ComponentModel.ISupportInitialize)PanelCategoria4).EndInit();
            ((System.ComponentModel.ISupportInitialize)PanelCategoria5).EndInit();
            ((System.ComponentModel.ISupportInitialize)PanelCategoria6).EndInit();
            ((System.ComponentModel.ISupportInitialize)PanelCategoria7).EndInit();
            ((System.ComponentModel.ISupportInitialize)PanelCategoria8).EndInit();
            ((System.ComponentModel.ISupportInitialize)PanelCategoria9).EndInit();
            ((System.ComponentModel.ISupportInitialize)PanelCategoria10).EndInit();
            ((System.ComponentModel.ISupportInitialize)PanelCategoria11).EndInit();
            ((System.ComponentModel.ISupportInitialize)PanelCategoria12).EndInit();
            ((System.ComponentModel.ISupportInitialize)PanelCategoria13).EndInit();
            ((System.ComponentModel.ISupportInitialize)PanelCategoria14).EndInit();
            ((System.ComponentModel.ISupportInitialize)PanelCategoria15).EndInit();
            ((System.ComponentModel.ISupportInitialize)PanelCategoria16).EndInit();
            ((System.ComponentModel.ISupportInitialize)PanelCategoria17).EndInit();
            ((System.ComponentModel.ISupportInitialize)PanelCategoria18).EndInit();
            ((System.ComponentModel.ISupportInitialize)PanelCategoria19).EndInit();
            ((System.ComponentModel.ISupportInitialize)PanelCategoria20).EndInit();
            ((System.ComponentModel.ISupportInitialize)_PanelFondo).EndInit();
            ((System.ComponentModel.ISupportInitialize)ListaMensajes).EndInit();
            ResumeLayout(false);
        }
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView ListaMensajes;
        private System.Windows.Forms.DataGridViewTextBoxColumn Fecha;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mensaje;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton1;

        #endregion
    }
}
