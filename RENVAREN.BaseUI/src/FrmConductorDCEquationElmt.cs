/*
 * Edits an equation-based damage curve by reusing the equation-element editor from the base form
 * and reconfiguring its inherited controls. The constructor builds the help icon and its tooltip,
 * then adjusts the layout. If editing is off, it hides every input so only the curve view remains.
 * SaveResults writes the name, a copy of the curve, the time dial and the error percent into the
 * element. GetCurve provides a fresh curve marked as a damage curve.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using RENVAREN.Detailed;
using RENVAREN.Util;

namespace RENVAREN.BaseUI
{
    public class FrmConductorDCEquationElmt : FrmEquationElmt
    {
        private PictureBox pbHALP;
        private ToolTip ToolTipManager;

        string InstructionText = "Enter the equation of the time-current curve using variables and functions.";
        /// <summary>
        /// Each "\n" puts one variable or function on its own line of the tooltip shown over the
        /// help picture.
        /// </summary>
        string VariablesAndFunctions = "I - Current" +
            "\nA - Circ Mils" +
            "\nt1 - Initial Operating Temperature" +
            "\nt2 - Insulation Maximum Temperature" +
            "\nLOGN(10, X) - Log10 of X" +
            "\nSQR(X) - X Squared";

        private IContainer components = null;

        public FrmConductorDCEquationElmt(bool edit = true)
        {
            // Must run before InitUI, which uses pbHALP and ToolTipManager; both are created here
            // and would be null otherwise.
            InitializeComponent();
            InitUI();
            if (!edit)
                SetViewOnly();
        }

        private void InitUI()
        {
            lblInstruct.AutoSize = false;
            lblInstruct.Height = 50;
            lblInstruct.Text = InstructionText;
            this.ToolTipManager.SetToolTip(this.pbHALP, VariablesAndFunctions);

            // With the time dial hidden, the curve moves left to x = 12 and widens to the form
            // width less 32 pixels.
            veTimeDial.Visible = false;
            tcElement.Location = new Point(12, tcElement.Location.Y);
            tcElement.Width = this.Width - 32;
            tcElement.Height -= 15;

            this.Text = "Equation Based Damage Curve Data";
            tcElement.Title = "Damage Curve";

            txtError.Visible = false;
            lblError.Visible = false;
            label4.Visible = false;
        }

        private void SetViewOnly()
        {
            txtName.Enabled = false;
            txtEquation.Enabled = false;
            btnEnter.Visible = false;

            txtName.Visible = false;
            txtEquation.Visible = false;
            btnEnter.Visible = false;
            lblInstruct.Visible = false;
            pbHALP.Visible = false;
            btnOK.Visible = false;
            btnCancel.Visible = false;
            helpButton.Visible = false;
            lblEquation.Visible = false;
            lblName.Visible = false;

            // Clearing the minimum size lets the form shrink by 100 pixels now that the inputs are
            // hidden, while the curve fills the form.
            this.MinimumSize = new Size(0, 0);
            this.Height = this.Height - 100;
            tcElement.Dock = DockStyle.Fill;
            tcElement.Padding = new Padding(5);

            this.Text = "";
        }

        protected override void SaveResults(TCElement elmt)
        {
            elmt.Name = txtName.Text;
            // Replaces the first curve if one exists and adds it otherwise. A clone is stored, so
            // later edits to mCurve leave the element unchanged.
            if (elmt.Curves.Count > 0)
                elmt.Curves[0] = mCurve.Clone() as TCCurve;
            else
                elmt.Curves.Add(mCurve.Clone() as TCCurve);
            elmt.TimeDial = veTimeDial.Variable;

            // Keeps the value within 0 to 50. For example, 75 is saved as 50 and -3 is saved as 0.
            float ErVal = Extract.FloatValue(txtError.Text);
            if (ErVal >= 0f && ErVal <= 50f)
                elmt.ErrorPercent = ErVal;
            else
                elmt.ErrorPercent = (ErVal < 0f) ? 0f : 50f;
        }

        protected override TCCurve GetCurve()
        {
            return new TCCurve() { IsDamageCurve = true };
        }

        #region Dispose and InitializeComponent methods

        protected override void Dispose(bool disposing)
        {
            // The tooltip is created inside components, so disposing components also disposes the
            // tooltip.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmConductorDCEquationElmt));
            this.pbHALP = new System.Windows.Forms.PictureBox();
            this.ToolTipManager = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.lblInstruct)).BeginInit();
            this.lblInstruct.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtError)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbHALP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // lblInstruct
            // 
            this.lblInstruct.Controls.Add(this.pbHALP);
            // 
            // pbHALP
            // 
            this.pbHALP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbHALP.BackColor = System.Drawing.Color.Transparent;
            this.pbHALP.Image = ((System.Drawing.Image)(resources.GetObject("pbHALP.Image")));
            this.pbHALP.Location = new System.Drawing.Point(378, 0);
            this.pbHALP.Name = "pbHALP";
            this.pbHALP.Size = new System.Drawing.Size(16, 20);
            this.pbHALP.TabIndex = 14;
            this.pbHALP.TabStop = false;
            // 
            // FrmConductorDCEquationElmt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(528, 534);
            this.Name = "FrmConductorDCEquationElmt";
            this.RootElement.ApplyShapeToControl = true;
            this.Text = "Conductor Damage Curve Equation";
            ((System.ComponentModel.ISupportInitialize)(this.lblInstruct)).EndInit();
            this.lblInstruct.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtError)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbHALP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
