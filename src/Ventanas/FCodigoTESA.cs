/*
 * Borderless Krypton form with one labelled text box. CodigoTESA reads the box's text live, so it
 * returns whatever the box holds when it is called.
 */
using ComponentFactory.Krypton.Toolkit;
using System.ComponentModel;

namespace Servicio_Tesa.Ventanas
{
    public class FCodigoTESA : KryptonForm
    {
        #region Variables

        private IContainer components;
        private KryptonTextBox ktextBox1;
        private KryptonLabel klabel1;

        #endregion

        #region Propiedades

        public string CodigoTESA
        {
            get { return ktextBox1.Text; }
        }

        #endregion

        #region Constructores

        public FCodigoTESA()
        {
            // This must run before CodigoTESA is read, because ktextBox1 is created here.
            this.InitializeComponent();            
        }

        #endregion

        #region Métodos

        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released here, and only on explicit disposal.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        private void InitializeComponent()
        {
            this.klabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.ktextBox1 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.SuspendLayout();
            // 
            // klabel1
            // 
            this.klabel1.Location = new System.Drawing.Point(12, 59);
            this.klabel1.Name = "klabel1";
            this.klabel1.Size = new System.Drawing.Size(84, 20);
            this.klabel1.TabIndex = 0;
            this.klabel1.Values.Text = "Código TESA:";
            // 
            // ktextBox1
            // 
            this.ktextBox1.Location = new System.Drawing.Point(102, 56);
            this.ktextBox1.Name = "ktextBox1";
            this.ktextBox1.Size = new System.Drawing.Size(201, 23);
            this.ktextBox1.TabIndex = 1;
            // 
            // FCodigoTESA
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(315, 175);
            this.Controls.Add(this.ktextBox1);
            this.Controls.Add(this.klabel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FCodigoTESA";
            this.Text = "DMCodigoTESA";
            this.ResumeLayout(false);
            this.PerformLayout();
        }        

        #endregion
    }
}
