/*
 * Shows items in a list dialog and reports the selected index once the user accepts with OK or a
 * double-click. Each entry keeps its object as the data value, labelled either by its ToString()
 * or by the matching entry in a parallel name list.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace RENVAREN.Util
{
    /// <summary>
    /// A popup list of items
    /// </summary>
    public class FrmListbox : RadForm
    {
        private System.ComponentModel.Container components = null;
        private RadLabel label1;
        private RadButton btnOK;
        private RadListControl lbList;

        /// <summary>
        /// A popup list of items
        /// </summary>
        /// <param name="items">The items to display. Shows the ToString() of the object</param>
        /// <param name="itemNames">An array of strings if you want to display a different label or null</param>
        public FrmListbox(ArrayList items, ArrayList itemNames)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Without names each label is the item's ToString(), so a null item throws here.
            if (itemNames == null)
            {
                foreach (object item in items)
                    lbList.Items.Add(new RadListDataItem(item.ToString(), item));
            }
            else
            {
                // The assert runs only in debug builds. Names must match items one for one, and a
                // name that is not a string becomes a null label through "as".
                Debug.Assert(items.Count == itemNames.Count);
                for (int i = 0; i < items.Count; i++)
                    lbList.Items.Add(new RadListDataItem(itemNames[i] as string, items[i]));
            }
        } // constructor

        /// <summary>
        /// The selected index, when the user clicks OK
        /// </summary>
        public int Choice { get { return lbList.SelectedIndex; } }

        /// <summary>
        ///  Clean up any resources being used
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            this.label1 = new Telerik.WinControls.UI.RadLabel();
            this.btnOK = new Telerik.WinControls.UI.RadButton();
            this.lbList = new Telerik.WinControls.UI.RadListControl();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
            this.label1.Location = new System.Drawing.Point(11, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(36, 18);
            this.label1.TabIndex = 0;
            this.label1.Text = "Items:";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(157, 244);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 28);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            // 
            // lbList
            // 
            this.lbList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbList.Location = new System.Drawing.Point(10, 46);
            this.lbList.Name = "lbList";
            this.lbList.Size = new System.Drawing.Size(226, 186);
            this.lbList.TabIndex = 1;
            this.lbList.DoubleClick += new System.EventHandler(this.lbList_DoubleClick);
            // 
            // FrmListbox
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 15);
            this.ClientSize = new System.Drawing.Size(250, 286);
            this.ControlBox = false;
            this.Controls.Add(this.lbList);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmListbox";
            this.RootElement.ApplyShapeToControl = true;
            this.Text = "Choose an Item";
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// A double-click accepts just like the OK button, whose DialogResult is also OK, so
        /// callers see the same result either way.
        /// </summary>
        private void lbList_DoubleClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

    } // FrmListbox
} // namespace
