/*
 * A WinForms user control pairs a text box with a unit label and sends every value through one
 * UnitConversion instance, whose toDisplay flag picks the direction of conversion. Type and Unit
 * are stored in that converter, so they govern what Value returns and shows. Setting Unit also
 * refreshes the label. CoverageItem is a separate plain holder for month and day selections, a
 * name, a color and a tag.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RENVAREN.Util;

namespace RENVAREN.BaseUI
{
    public class UnitConversionControl : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private Telerik.WinControls.UI.RadLabel lblUnit;
        private Telerik.WinControls.UI.RadTextBox txtValue;
        /// <summary>
        /// Holds the Type and Unit state behind this control; the properties below only forward to
        /// it.
        /// </summary>
        private UnitConversion mUConverter;

        public UnitConversionControl()
        {
            // The converter is built before the designer code runs, so the properties have an
            // object to forward to from the start.
            mUConverter = new UnitConversion();
            InitializeComponent();
        }

        public ConversionType Type
        {
            get
            {
                return mUConverter.Type;
            }
            set
            {
                mUConverter.Type = value;
            }

        }

        public ConversionUnit Unit
        {
            get
            {
                return mUConverter.Unit;
            }
            set
            {
                mUConverter.Unit = value;
                // Only this setter updates the label; assigning Type or calling StringToType
                // leaves the label text as it was.
                lblUnit.Text = mUConverter.UnitDescription;
            }
        }



        /// <param name="currVal">input value to be converted</param>
        public double ConvertValue(double currVal, bool toDisplay)
        {
            return mUConverter.ConvertValue(currVal, toDisplay);
        }

        public float Value
        {
            get
            {
                // Reading parses the box text, converts it with toDisplay false (out of the
                // display form), and narrows the double result to float.
                float oldVal = Extract.FloatValue(txtValue.Text);
                return (float)this.ConvertValue(oldVal, false);
            }
            set
            {
                // Writing converts toward the display form; ToString with no arguments formats the
                // number with the current culture.
                float newVal = (float)this.ConvertValue(value, true);

                txtValue.Text = newVal.ToString();
            }
        }

        #region Disposal
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // When disposing is false, the designer components are left alone and only the base
            // class cleans up.
            if( disposing )
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose( disposing );
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblUnit = new Telerik.WinControls.UI.RadLabel();
            this.txtValue = new Telerik.WinControls.UI.RadTextBox();
            this.lblUnit.BeginInit();
            this.txtValue.BeginInit();
            this.SuspendLayout();
            //
            // lblUnit
            //
            this.lblUnit.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.lblUnit.Location = new System.Drawing.Point(56, 0);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(42, 18);
            this.lblUnit.TabIndex = 1;
            this.lblUnit.Text = "/1000ft";
            //
            // txtValue
            //
            this.txtValue.Anchor = ((System.Windows.Forms.AnchorStyles.Top | (System.Windows.Forms.AnchorStyles.Left
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtValue.Location = new System.Drawing.Point(0, 0);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(57, 20);
            this.txtValue.TabIndex = 0;
            //
            // UnitConversionControl
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtValue);
            this.Controls.Add(this.lblUnit);
            this.Name = "UnitConversionControl";
            this.Size = new System.Drawing.Size(98, 21);
            this.lblUnit.EndInit();
            this.txtValue.EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        public void StringToType(string value)
        {
            // Forwards the string to the converter; the label is not refreshed here.
            mUConverter.StringToType(value);
        }

        public string UnitString()
        {
            return mUConverter.UnitDescription;
        }

        #endregion
    }

    public class CoverageItem
    {
        RENVAREN.Detailed.MonthType mMonths;
        RENVAREN.Detailed.DayType mDays;
        string mName;
        System.Drawing.Color mColor;
        object mTag = null;

        /// <summary>
        /// With this constructor, Name and Tag stay null and Color stays at its default until they
        /// are set.
        /// </summary>
        public CoverageItem() { }

        public CoverageItem(Detailed.MonthType months, Detailed.DayType days, string name, Color color, object tag)
        {
            mMonths = months;
            mDays = days;
            mName = name;
            mColor = color;
            mTag = tag;
        }

        public Detailed.MonthType Months
        {
            get
            {
                return mMonths;
            }
            set
            {
                mMonths = value;
            }
        }

        public Detailed.DayType Days
        {
            get
            {
                return mDays;
            }
            set
            {
                mDays = value;
            }
        }

        public string Name
        {
            get
            {
                return mName;
            }
            set
            {
                mName = value;
            }
        }

        public Color Color
        {
            get
            {
                return mColor;
            }
            set
            {
                mColor = value;
            }
        }

        public object Tag
        {
            get
            {
                return mTag;
            }
            set
            {
                mTag = value;
            }
        }
    }
}
