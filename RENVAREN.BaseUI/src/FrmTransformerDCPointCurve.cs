/*
 * Extends the point-curve dialog with an impedance entry, labelled as a percentage, for
 * transformer damage curves. ShowDialog copies the curve's impedance into the text box before the
 * base dialog runs. ValidateFields runs the base checks first, then parses the box back into the
 * curve's Impedance. A view-only constructor flag hides the editing controls and enlarges the
 * points box and the curve area.
 */
using RENVAREN.Detailed;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using System;
using System.Windows.Forms;
using RENVAREN.Util;

namespace RENVAREN.BaseUI
{
    /// <summary>
    /// Add Transformer Damage Curve by selecting control points
    /// </summary>
    public class FrmTransformerDCPointCurve : FrmPointCurve
    {
        private RadLabel lblImpedance;
        private RadLabel radLabel2;
        private RadTextBox txtImpedance;

        private System.ComponentModel.IContainer components = null;

        public FrmTransformerDCPointCurve(bool view_only = false)
        {
            InitializeComponent();

            // SetViewOnly reads controls created in InitializeComponent, so it must run after it.
            if (view_only)
                SetViewOnly();
        }

        public override DialogResult ShowDialog(System.Windows.Forms.Form parent,
            TCCurve curve, Variable timeDial, BaseUI.DialogManager manager)
        {
            this.txtImpedance.Text = curve.Impedance.ToString();

            return base.ShowDialog(parent, curve, timeDial, manager);
        }

        private void SetViewOnly()
        {
            Text = "";

            txtName.Visible = lblName.Visible = lblTimeDial.Visible = lblImpedance.Visible
                 = txtTimeDial.Visible = txtImpedance.Visible = radLabel2.Visible = btnOK.Visible = btnCancel.Visible = lblInstructions.Visible = helpButton.Visible = btnCheck.Visible = false;

            // The freed space from the hidden name and time-dial fields is reused: both panes move
            // to the top and the points box grows 198 while the form shrinks 100.
            this.txtPoints.Height += 198;

            Height = Height - 100;
            this.txtPoints.Top = tcCurve.Top = 5;
            this.tcCurve.Height += 100;
        }

        #region Validation

        protected override void ValidateFields()
        {
            base.ValidateFields();

            try
            {
                // Empty text leaves mCurve.Impedance unchanged; whitespace-only text is not empty
                // and falls through to the conversion.
                if (txtImpedance.Text == "")
                {
                    MessageBox.Show(this, "Impedance is required for transformer damage curves.", BaseRes.InvalidValue);
                    return;
                }

                double impedance = Convert.ToDouble(txtImpedance.Text);
                this.mCurve.Impedance = impedance;
            }
            catch (Exception)
            {
                // A non-numeric entry ends up here, also leaving Impedance at its previous value.
                MessageBox.Show(this, "Impedance must a number.", BaseRes.InvalidValue);
            }
        }

        #endregion


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblImpedance = new Telerik.WinControls.UI.RadLabel();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.txtImpedance = new Telerik.WinControls.UI.RadTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.lblInstructions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTimeDial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTimeDial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblImpedance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImpedance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // lblImpedance
            // 
            this.lblImpedance.Location = new System.Drawing.Point(3, 387);
            this.lblImpedance.Name = "lblImpedance";
            this.lblImpedance.Size = new System.Drawing.Size(64, 18);
            this.lblImpedance.TabIndex = 11;
            this.lblImpedance.Text = "Impedance:";
            // 
            // radLabel2
            // 
            this.radLabel2.Location = new System.Drawing.Point(151, 387);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(15, 18);
            this.radLabel2.TabIndex = 12;
            this.radLabel2.Text = "%";
            // 
            // txtImpedance
            // 
            this.txtImpedance.Location = new System.Drawing.Point(72, 387);
            this.txtImpedance.Name = "txtImpedance";
            this.txtImpedance.Size = new System.Drawing.Size(79, 20);
            this.txtImpedance.TabIndex = 13;
            this.txtImpedance.TabStop = false;
            // 
            // FrmTransformerDCPointCurve
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(533, 440);
            this.Controls.Add(this.txtImpedance);
            this.Controls.Add(this.radLabel2);
            this.Controls.Add(this.lblImpedance);
            this.Name = "FrmTransformerDCPointCurve";
            this.RootElement.ApplyShapeToControl = true;
            this.Text = "FrmTransformerDCPointCurve";
            this.Controls.SetChildIndex(this.lblInstructions, 0);
            this.Controls.SetChildIndex(this.lblTimeDial, 0);
            this.Controls.SetChildIndex(this.txtTimeDial, 0);
            this.Controls.SetChildIndex(this.lblName, 0);
            this.Controls.SetChildIndex(this.txtName, 0);
            this.Controls.SetChildIndex(this.lblImpedance, 0);
            this.Controls.SetChildIndex(this.radLabel2, 0);
            this.Controls.SetChildIndex(this.txtImpedance, 0);
            ((System.ComponentModel.ISupportInitialize)(this.lblInstructions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTimeDial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTimeDial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblImpedance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImpedance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
