/*
 * A modal dialog that edits a relay element setting in place, choosing its curve from the curve
 * elements of a protection reference. The constructor shows the setting's string conditions as
 * radio buttons and its numbers in text boxes, then fills the curve list. Each curve selection
 * shows either a free-text time dial box or a drop-down of allowed values; the two stay in step
 * through timeDialText. On OK the inputs are checked in order, stopping at the first bad one, and
 * only then are the setting's fields overwritten; Cancel leaves the setting untouched.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using RENVAREN.Detailed;
using RENVAREN.Util;

namespace RENVAREN.BaseUI
{
    public partial class FrmRelaySetting : RadForm
    {
        #region private members

        ProtectionRef mRefItem;

        TCElementSetting mSetting;

        #endregion

        #region constructor

        /// <summary>
        /// The setting object is kept by reference and is changed directly when OK succeeds, so the
        /// caller sees the edits without copying anything back.
        /// </summary>
        public FrmRelaySetting(ProtectionRef refItem, TCElementSetting setting, DialogManager manager)
        {
            this.mRefItem = refItem;
            this.mSetting = setting;

            this.ShowIcon = manager.DialogIcon != null;
            this.Icon = manager.DialogIcon;

            InitializeComponent();

            settingGroup.Text = BaseRes.SettingType;
            invTimePhaseRadio.Text = BaseRes.InverseTimePh51P;
            instPhaseRadio.Text = BaseRes.InstPh50P;
            invTimeGroundRadio.Text = BaseRes.InverseTimeGrd51N;
            instGroundRadio.Text = BaseRes.InstGrd50N;

            operationGroup.Text = BaseRes.OperationType;
            lockoutRadio.Text = BaseRes.PermanentLockoutSetting;
            recloseRadio.Text = BaseRes.RecloseSetting;

            this.Text = BaseRes.RelayElmtSetting;
            lblCurveElmt.Text = BaseRes.CurveElementC;
            lblCTRatio.Text = BaseRes.CTRatioC;
            lblTapSetting.Text = BaseRes.TapSettingC;
            lblTimeDial.Text = BaseRes.TimeDialC;
            okButton.Text = BaseRes.OK;
            cancelButton.Text = BaseRes.Cancel;


            // Any Phasing value other than "Ground", including a missing one, selects a phase
            // radio. Any Type other than "Instantaneous" selects inverse time.
            if (mSetting.GetCondition("Phasing") == "Ground")
            {
                if (mSetting.GetCondition("Type") == "Instantaneous")
                    instGroundRadio.IsChecked =  true;
                else
                    invTimeGroundRadio.IsChecked = true;
            }
            else
            {
                if (mSetting.GetCondition("Type") == "Instantaneous")
                    instPhaseRadio.IsChecked = true;
                else
                    invTimePhaseRadio.IsChecked = true;
            }

            // Anything other than "Reclose" is shown as lockout.
            if (mSetting.GetCondition("Operation") == "Reclose")
                recloseRadio.IsChecked = true;
            else
                lockoutRadio.IsChecked = true;


            // The stored time dial goes into the text box before the curve list is filled. Setting
            // curveCombo.SelectedIndex below raises curveCombo_SelectedIndexChanged, which reads
            // this text to preselect a discrete value. Both inputs start hidden and stay hidden if
            // there are no curve elements.
            timeDialText.Text = mSetting.TimeDial.ToString();
            timeDialCombo.Visible = false;
            timeDialText.Visible = false;

            curveCombo.Items.Clear();
            foreach (TCElement tc in mRefItem.CurveElements)
            {
                curveCombo.Items.Add(new RadListDataItem(tc.ToString(), tc));
                // If several elements share the stored name, the last one wins.
                if (tc.Name == mSetting.ElementName)
                    curveCombo.SelectedIndex = curveCombo.Items.Count - 1;
            }
            // A stored name that matches no element falls back to the first curve.
            if (curveCombo.SelectedIndex < 0 && curveCombo.Items.Count > 0)
                curveCombo.SelectedIndex = 0;

            ctLowerValueText.Text = mSetting.RelayRating.ToString();
            // The CT ratio is shown as two ampere values, for example rating 5 with ratio 120 is
            // shown as 600 : 5.
            ctUpperValueText.Text = ((float)(mSetting.RelayRating * mSetting.CTRatio)).ToString();

            tapSettingText.Text = mSetting.CurrentTap.ToString();
        }

        #endregion

        #region widget event handling for instance

        /// <summary>
        /// Clean up any resources being used.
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

        private void curveCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            TCElement tc = curveCombo.SelectedValue as TCElement;
            // Curves with discrete time dial values get the drop-down; all others get the
            // free-text box.
            timeDialText.Visible = tc != null && !tc.TimeDial.DiscreteValues;
            timeDialCombo.Visible = tc != null && tc.TimeDial.DiscreteValues;
            timeDialCombo.Items.Clear();
            if (tc != null && tc.TimeDial.DiscreteValues)
            {
                foreach (float td in tc.TimeDial.AllowedValues)
                    timeDialCombo.Items.Add(new RadListDataItem(td.ToString(), td));
            }
            // The current text value is used to reselect the matching allowed value after the list
            // is rebuilt.
            timeDialCombo.SelectedValue = Extract.FloatValue(timeDialText.Text);
        }

        private void timeDialCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing the list leaves no selection, so the index is checked before the value is
            // cast to float.
            if (timeDialCombo.SelectedIndex >= 0)
                timeDialText.Text = ((float)timeDialCombo.SelectedValue).ToString();
        }


        private void okButton_Click(object sender, EventArgs e)
        {
            if (curveCombo.Items.Count == 0)
            {
                MessageBox.Show(BaseRes.ReferenceDataNoCurveElmtValid, BaseRes.DataError);
                cancelButton.PerformClick();
                return;
            }

            // The lower value is parsed as an integer, so the 0.1 bound rejects only zero or
            // negative input; the accepted range is 1 to 20.
            int lower = Extract.IntegerValue(ctLowerValueText.Text);
            if (lower < 0.1 || lower > 20)
            {
                MessageBox.Show(BaseRes.LowerPartOfCTValid, BaseRes.DataError);
                ctLowerValueText.Focus();
                return;
            }
            int upper = Extract.IntegerValue(ctUpperValueText.Text);
            // Integer division is used, so 5 and 5004 give 1000 and pass.
            if (upper < lower || (upper/lower) > 1000)
            {
                MessageBox.Show(BaseRes.UpperPartOfCTValid + ((float)(upper * lower)).ToString(), BaseRes.DataError);
                ctUpperValueText.Focus();
                return;
            }
            float TS = Extract.FloatValue(tapSettingText.Text);
            if (TS < 0.01f || TS > 1000)
            {
                MessageBox.Show(BaseRes.TapSettingMustBeValid, BaseRes.DataError);
                tapSettingText.Focus();
                return;
            }

            // If neither time dial input is visible, the stored value is kept.
            float TD = mSetting.TimeDial;
            if (timeDialText.Visible)
            {
                TD = Extract.FloatValue(timeDialText.Text);
                if (TD < 0.01 || TD > 100)
                {
                    MessageBox.Show(BaseRes.TimeDialMustBeValid, BaseRes.DataError);
                    timeDialText.Focus();
                    return;
                }
            }
            if (timeDialCombo.Visible)
            {
                if (timeDialCombo.SelectedIndex < 0)
                {
                    MessageBox.Show(BaseRes.TimeDialMustBeValid, BaseRes.DataError);
                    timeDialCombo.Focus();
                    return;
                }
                TD = (float)timeDialCombo.SelectedValue;
            }

            // These exact strings are what the constructor compares against when the dialog is
            // opened again.
            if (instGroundRadio.IsChecked || invTimeGroundRadio.IsChecked)
                mSetting.SetCondition("Phasing", "Ground");
            else
                mSetting.SetCondition("Phasing", "Phase");

            if (instGroundRadio.IsChecked || instPhaseRadio.IsChecked)
                mSetting.SetCondition("Type", "Instantaneous");
            else
                mSetting.SetCondition("Type", "Inverse Time");

            if (recloseRadio.IsChecked)
                mSetting.SetCondition("Operation", "Reclose");
            else
                mSetting.SetCondition("Operation", "Lockout");

            mSetting.ElementName = (curveCombo.SelectedValue as TCElement).Name;
            mSetting.RelayRating = lower;
            // The ratio is rebuilt from the two parts, for example 600 / 5 = 120, reversing the
            // constructor's display.
            mSetting.CTRatio = (float)upper / (float)lower;
            mSetting.CurrentTap = TS;
            mSetting.TimeDial = TD;

            DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Closes without writing anything to the setting.
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        #endregion
    }
}
