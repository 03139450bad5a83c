using RENVAREN.Analysis;
using RENVAREN.User;
using RENVAREN.UI.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using RENVAREN.Util;
using System.Xml;
using System.Globalization;
namespace RENVAREN.UI.ReferenceManager
{
	public class frmCreateReferences : RadForm
	{
		private List<TransData> mTransData;
		//simple struct used to store transformer information
		private struct TransData
		{
			public int Size;
			public int HV;
			public int LV;
			public TransformerMounting Mounting;
			public WindingType Winding;
			public TransData(int size, int hv, int lv, TransformerMounting mount, WindingType winType)
			{
				this.Size = size;
				this.HV = hv;
				this.LV = lv;
				this.Mounting = mount;
				this.Winding = winType;
			}
			/// <summary>
			/// Equality compares all five fields. List.Remove and the duplicate pass in
			/// CalculateTransformers rely on this.
			/// </summary>
			public static bool operator ==(TransData a, TransData b)
			{
				return a.Size == b.Size && a.HV == b.HV && a.LV == b.LV
					&& a.Mounting == b.Mounting && a.Winding == b.Winding;
			}
			public static bool operator !=(TransData a, TransData b)
			{
				return !(a == b);
			}
			public override bool Equals(object obj)
			{
				if (obj is TransData)
					return (TransData)obj == this;
				else
					return base.Equals(obj);
			}
			public override int GetHashCode()
			{
				return base.GetHashCode();
			}
		}

		private Dictionary<string, WindingType> mDescToWinding = new Dictionary<string, WindingType>();
		private Dictionary<WindingType, string> mWindingToDesc = new Dictionary<WindingType, string>();
		private Dictionary<string, TransformerMounting> mDescToMounting = new Dictionary<string, TransformerMounting>();

		private Manager mManager;
		private UserSystem mSys;		
		private List<CondData> mConductorList = new List<CondData>();
		private Dictionary<string, CondData> mDescToConductor = new Dictionary<string, CondData>();
		private int mNumPhases = 3;
		private string mFraming = "Vertical";

		private System.ComponentModel.IContainer components = null;
		private RadLabel label1;
		private RadListControl lvWinding;
		private RadListControl lvHV;
		private RadListControl lvLV;
		private RadPageView tabItems;
		private RadPageViewPage tbpOverheadLines;
		private System.Windows.Forms.ListView lvCables;
		private System.Windows.Forms.ColumnHeader cmhArrangement;
		private System.Windows.Forms.ColumnHeader cmhSpacing;
		private System.Windows.Forms.ColumnHeader cmhHeight;
		private System.Windows.Forms.ColumnHeader cmhNeutral;
		private System.Windows.Forms.ColumnHeader cmhPhase;
		private System.Windows.Forms.ColumnHeader cmhPhaseConductor;
		private System.Windows.Forms.ColumnHeader cmhNeutralConductor;
		private System.Windows.Forms.ColumnHeader cmhVoltage;
		private RadButton btnRemoveCable;
		private RadLabel lblV;
		private RadButton btnAddCable;
		private RadTextBox txtVoltage;
		private RadLabel lbl3PhaseVoltage;
		private RadDropDownList cmbPhaseConductor;
		private RadDropDownList cmbNeutralConductor;
		private RadLabel lblNeutralConductor;
		private RadLabel lblPhaseConductor;
		private RadGroupBox gbxLayout;
		private System.Windows.Forms.PictureBox picCables;
		private RadLabel lblm2;
		private RadLabel lblm1;
		private RadLabel lblCableSpacing;
		private RadLabel lblHeightAboveGround;
		private RadTextBox txtSpacing;
		private RadTextBox txtHeight;
		private RadGroupBox gbxArrangement;
		private RadCheckBox chkNeutral;
		private RadRadioButton radTriangular;
		private RadRadioButton radVertical;
		private RadRadioButton radFlat;
		private RadRadioButton radSinglePhase;
		private RadRadioButton radTwoPhase;
		private RadRadioButton radThreePhase;
		private RadPageViewPage tbpTransformers;
		private RadListControl lvMounting;
		private RadListControl lvSize;
		private RadButton btnAddTransformer;
		private RadButton btnRemoveTransformer;
		private RadLabel lblHV;
		private RadTextBox txtHV;
		private System.Windows.Forms.ListView lvTransformers;
		private System.Windows.Forms.ColumnHeader cmSize;
		private System.Windows.Forms.ColumnHeader cmhHV;
		private System.Windows.Forms.ColumnHeader chmLV;
		private System.Windows.Forms.ColumnHeader cmhMount;
		private System.Windows.Forms.ColumnHeader cmhWinding;
		private RadLabel lblLV;
		private RadLabel lblMounting;
		private RadLabel lblSize;
		private RadTextBox txtLV;
		private RadTextBox txtSize;
		private RadButton btnOK;
		private RadButton btnCancel;


		public frmCreateReferences(Manager manager)
		{
			mManager = manager;
			mSys = mManager.System;
			this.InitializeComponent();
            InitializeOverheadLines();
            InitializeTransformers();
		}

        private void InitializeOverheadLines()
        {
            CondData item;
            XmlDocument xmlDoc = new XmlDocument();
            // Each conductor element becomes one CondData. Child elements with other names are
            // ignored, and a field that is absent keeps its default value.
            xmlDoc.LoadXml(RENVAREN.UI.Properties.Resources.BaseConductorData);
            foreach (System.Xml.XmlElement node in xmlDoc.DocumentElement.GetElementsByTagName("conductor"))
            {
                item = new CondData();

                foreach (XmlNode cond in node.ChildNodes)
                {
                    if (cond is XmlElement)
                    {
                        switch (cond.Name)
                        {
                            case "Num":
                                item.num = int.Parse(cond.InnerText);
                                break;

                            case "Size":
                                item.size = cond.InnerText;
                                break;

                            case "Description":
                                item.description = cond.InnerText;
                                break;

                            case "Material":
                                item.material = cond.InnerText;
                                break;

                            case "GMR":
                                item.GMR = float.Parse(cond.InnerText, CultureInfo.InvariantCulture);
                                break;

                            case "Radius":
                                item.radius = float.Parse(cond.InnerText, CultureInfo.InvariantCulture);
                                break;

                            case "Resistance":
                                item.resistance = float.Parse(cond.InnerText, CultureInfo.InvariantCulture);
                                break;

                            case "XSection":
                                item.xSection = float.Parse(cond.InnerText, CultureInfo.InvariantCulture);
                                break;
                        }
                    }
                }
                mConductorList.Add(item);
            }

            foreach (CondData cond in mConductorList)
            {
                cmbPhaseConductor.Items.Add(new RadListDataItem(cond.ToString(), cond));
                cmbNeutralConductor.Items.Add(new RadListDataItem(cond.ToString(), cond));
            }

            foreach (CondData cond in mConductorList)
            {
                // Keys are the display text. If two conductors share a description, the later one
                // replaces the earlier in the map.
                mDescToConductor[cond.ToString()] = cond;
            }


        }
        private void InitializeTransformers()
        {
		    mDescToMounting["Pole"] = TransformerMounting.Pole;
            mDescToMounting["Pad"] = TransformerMounting.Pad;
            mDescToMounting["Submersible"] = TransformerMounting.Submersible;
            mDescToMounting["Vault"] = TransformerMounting.Vault;

            // Both the list captions and the short enum names map to the same winding.
            mDescToWinding["Single Phase"] = WindingType.Single;
            mDescToWinding["Wye - Wye"] = WindingType.YY;
            mDescToWinding["Delta - Wye"] = WindingType.DY;
            mDescToWinding["Wye - Delta"] = WindingType.YD;
            mDescToWinding["Single"] = WindingType.Single;
            mDescToWinding["YY"] = WindingType.YY;
            mDescToWinding["DY"] = WindingType.DY;
            mDescToWinding["YD"] = WindingType.YD;

            mWindingToDesc[WindingType.Single] = "1ph";
            mWindingToDesc[WindingType.YY] = "Wye-Wye";
            mWindingToDesc[WindingType.DY] = "Delta-Wye";
            mWindingToDesc[WindingType.YD] = "Wye-Delta"; 

			mTransData = new List<TransData>();

			// Setting index 0 raises the SelectedIndexChanged handlers, which fill txtSize, txtHV
			// and txtLV from the first list items.
			lvWinding.SelectedIndex = 0;
			lvMounting.SelectedIndex = 0;
			lvSize.SelectedIndex = 0;
			lvHV.SelectedIndex = 0;
			lvLV.SelectedIndex = 0;
		}

        private void radSinglePhase_CheckedChanged(object sender, EventArgs e)
        {
            // Single phase cannot be triangular and always carries a neutral, so both controls are
            // locked.
            if (radSinglePhase.IsChecked)
            {
                // Every phase-count change resets the arrangement to Vertical, because not every
                // layout fits every count.
                radVertical.IsChecked = true;
                radTriangular.Enabled = false;
                chkNeutral.IsChecked = true;
                chkNeutral.Enabled = false;
                mNumPhases = 1;
            }
            picCables.Invalidate();
        }

        private void radTwoPhase_CheckedChanged(object sender, EventArgs e)
        {
            if (radTwoPhase.IsChecked)
            {
                radVertical.IsChecked = true;
                radTriangular.Enabled = true;
                chkNeutral.Enabled = true;
                mNumPhases = 2;
            }
            picCables.Invalidate();
        }

        private void radThreePhase_CheckedChanged(object sender, EventArgs e)
        {
            if (radThreePhase.IsChecked)
            {
                radVertical.IsChecked = true;
                radTriangular.Enabled = true;
                chkNeutral.Enabled = true;
                mNumPhases = 3;
            }
            picCables.Invalidate();
        }

        private void radFlat_CheckedChanged(object sender, EventArgs e)
        {
            if (radFlat.IsChecked)
                mFraming = "Flat";
            picCables.Invalidate();
        }

        private void radVertical_CheckedChanged(object sender, EventArgs e)
        {
            if (radVertical.IsChecked)
                mFraming = "Vertical";
            picCables.Invalidate();
        }

        private void radTriangular_CheckedChanged(object sender, EventArgs e)
        {
            if (radTriangular.IsChecked)
                mFraming = "Triangular";
            picCables.Invalidate();
        }

        /// <summary>
        /// Runs when the box is left, so a value is checked once it has been typed: it is
        /// normalised and then clamped to 0.1 through 25.
        /// </summary>
        private void txtCableSpacing_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.txtSpacing.Text = "" + float.Parse(this.txtSpacing.Text);
                if (float.Parse(this.txtSpacing.Text) < 0)
                    this.txtSpacing.Text = "" + (float.Parse(this.txtSpacing.Text) - float.Parse(this.txtSpacing.Text) * 2);
                if (float.Parse(this.txtSpacing.Text) < .1)
                    this.txtSpacing.Text = ".1";
                if (float.Parse(this.txtSpacing.Text) > 25)
                    this.txtSpacing.Text = "25";
            }
            catch
            {
                // Any text that does not parse, including an empty box, shows the error and resets
                // to 1.
                MessageBox.Show(this, "You must enter a number", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.txtSpacing.Text = "1";
            }
        }

        private void txtCableHeight_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Height is clamped to 1 through 100, and unparsable text resets to 6.
                this.txtHeight.Text = "" + float.Parse(this.txtHeight.Text);
                if (float.Parse(this.txtHeight.Text) < 0)
                    this.txtHeight.Text = "" + (float.Parse(this.txtHeight.Text) - float.Parse(this.txtHeight.Text) * 2);
                if (float.Parse(this.txtHeight.Text) < 1)
                    this.txtHeight.Text = "1";
                if (float.Parse(this.txtHeight.Text) > 100)
                    this.txtHeight.Text = "100";
            }
            catch
            {
                MessageBox.Show(this, "You must enter a number", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.txtHeight.Text = "6";
            }
        }

        private void txtVoltage_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Voltage is clamped to 100 through 1000000, and unparsable text resets to 27600.
                this.txtVoltage.Text = "" + float.Parse(this.txtVoltage.Text);
                if (float.Parse(this.txtVoltage.Text) < 0)
                    this.txtVoltage.Text = "" + (float.Parse(this.txtVoltage.Text) - float.Parse(this.txtVoltage.Text) * 2);
                if (float.Parse(this.txtVoltage.Text) < 100)
                    this.txtVoltage.Text = "100";
                if (float.Parse(this.txtVoltage.Text) > 1000000)
                    this.txtVoltage.Text = "1000000";
            }
            catch
            {
                MessageBox.Show(this, "You must enter a positive number", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.txtVoltage.Text = "27600";
            }
        }

        private void chkNeutral_CheckedChanged(object sender, EventArgs e)
        {
            picCables.Invalidate();
        }
		private void lvSize_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.txtSize.Text = "" + lvSize.SelectedItem;
		}

		private void lvHV_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.txtHV.Text = "" + lvHV.SelectedItem;
		}

		private void lvLV_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.txtLV.Text = "" + lvLV.SelectedItem;
		}
		//used to compare two TransData items to sort and remove duplicates
		private int CompareTransData(TransData x, TransData y)
		{
			if (x.HV < y.HV) return -1; else if (x.HV > y.HV) return 1;
			if (x.Size < y.Size) return -1; else if (x.Size > y.Size) return 1;
			if (x.Mounting < y.Mounting) return -1; else if (x.Mounting > y.Mounting) return 1;
			if (x.LV < y.LV) return -1; else if (x.LV > y.LV) return 1;
			return 0;
		}
		private void lvLV_Click(object sender, EventArgs e)
		{
			if ((object)this.lvLV.SelectedItems[0] != null)
				this.txtLV.Text = lvLV.SelectedItems[0].ToString();
		}

        
		/// <summary>
		/// Builds one transformer reference per unique entry in mTransData and adds each to the
		/// system references. Impedance and loading loss come from two lookup tables, interpolated
		/// first over size and then over high voltage.
		/// </summary>
		private void CalculateTransformers()
		{
			int i, j;
			//sorts the transdata items to remove duplicates
			List<TransData> tranDatSorted = new List<TransData>(mTransData);
			// Sorting puts equal entries next to each other, so the loop below only has to compare
			// each item with the one before it to drop repeats.
			tranDatSorted.Sort(CompareTransData);
			if (tranDatSorted.Count > 1)
			{
				i = 1;
				while (i < tranDatSorted.Count)
				{
					// Nothing is removed on a match except the later item, and i does not advance
					// then, so runs of three or more equal entries all collapse to one.
					if (tranDatSorted[i] == tranDatSorted[i - 1])
						tranDatSorted.RemoveAt(i);
					else
						i++;
				}
			}
			UserTransformerRef transItem;
			String windingStr;
			float sz = 0;
			float percentImp = 0;
			float zOhmic;
			//values and indices are from the transformer calculator
			float[,] ratedImpTable = new float[,] {{1.1f, 1.5f, 2f, 2.1f, 3.1f, 4.7f},
												  {0.8f, 1.3f, 1.7f, 2.1f, 2.9f, 4.9f},
												  {4.4f, 4.4f, 4.8f, 4.9f, 5f, 5.1f},
												  {6.3f, 6.3f, 6.3f, 6.3f, 6.3f, 6.4f}};
			float[,] loadingLossTable = new float[,] {{2.2f, 2.2f, 2.5f, 2.4f, 3.3f, 4.8f},
													 {2.8f, 2.4f, 2.3f, 2.5f, 3.2f, 5.0f},
													 {5.2f, 5.2f, 5.2f, 5.2f, 5.2f, 5.2f},
													 {6.3f, 6.3f, 6.3f, 6.3f, 6.3f, 6.4f}};
			float[] indexSize = new float[] { 3, 10, 25, 50, 100, 500 };
			float[] indexHVTable = new float[] { 2500, 15000, 25000, 69000 };
			float[] tempRatedImpTable = new float[4];
			float[] tempLoadingLossTable = new float[4];
			// These must match the column count of the tables and the length of indexSize.
			int sizeMax = 6;
			// This must match the row count of the tables and the length of indexHVTable.
			int tableMax = 4;
			float scalingF;
			foreach (TransData d in tranDatSorted)
			{
				transItem = mSys.NewReference(ReferenceType.Transformer) as UserTransformerRef;
				// The ToString result of the enum is used for every winding except Single.
				windingStr = d.Winding == WindingType.Single ? "1ph" : d.Winding.ToString();
				// For 208, 416 and 600 the label shows the secondary pair for three-phase windings
				// and a single value for single phase. Any other LV prints the raw number.
				switch (d.LV)
				{
					case 208:
						transItem.Description =
							d.Size + " kVA  " + d.HV + (d.Winding != WindingType.Single ? "V-208/120" : "V-120") + "V  " +
								mWindingToDesc[d.Winding] + "  " + d.Mounting;
						break;
					case 416:
						transItem.Description =
							d.Size + " kVA  " + d.HV + (d.Winding != WindingType.Single ? "V-416" : "V-240/120") + "V  " +
								mWindingToDesc[d.Winding] + "  " + d.Mounting;
						break;
					case 600:
						transItem.Description =
							d.Size + " kVA  " + d.HV + (d.Winding != WindingType.Single ? "V-600/347" : "V-347") + "V  " +
								mWindingToDesc[d.Winding] + "  " + d.Mounting;
						break;
					default:
						transItem.Description = string.Format("{0} kVA  {1}V-{2}V  {3}  {4} ", d.Size, d.HV,
                                d.LV, mWindingToDesc[d.Winding], d.Mounting);

						break;
				}

				transItem.Size = (float)d.Size;
				transItem.HighVoltage = d.HV;
				transItem.LowVoltage = d.LV;
				transItem.Mounting = d.Mounting;
				transItem.Winding = d.Winding;
				//d.Size is interpolated in the first 2 if/else and then based on high voltage in second 2 to get an average of these to determine percent impedance
				if (transItem.Size <= indexSize[0])
					for (i = 0; i < tableMax; i++)
					{
						tempRatedImpTable[i] = ratedImpTable[i, 0];
						tempLoadingLossTable[i] = loadingLossTable[i, 0];
					}
				else if (transItem.Size >= indexSize[sizeMax - 1])
					for (i = 0; i < tableMax; i++)
					{
						tempRatedImpTable[i] = ratedImpTable[i, sizeMax - 1];
						tempLoadingLossTable[i] = loadingLossTable[i, sizeMax - 1];
					}
				else
					for (i = 0; i < sizeMax - 1; i++)
						if (transItem.Size <= indexSize[i + 1])
						{
							// For example, 75 kVA lies between 50 and 100, so scalingF = 0.5 and
							// the first row gives 2.1*0.5 + 3.1*0.5 = 2.6.
							scalingF = (transItem.Size - indexSize[i]) / (indexSize[i + 1] - indexSize[i]);
							for (j = 0; j < tableMax; j++)
							{
								tempRatedImpTable[j] = ratedImpTable[j, i] * (1 - scalingF) + ratedImpTable[j, i + 1] * scalingF;
								tempLoadingLossTable[j] = loadingLossTable[j, i] * (1 - scalingF) + loadingLossTable[j, i + 1] * scalingF;
							}
							break;
						}

				// This second pass runs on the size-interpolated column and clamps the same way at
				// 2500 V and 69000 V.
				if (transItem.HighVoltage <= indexHVTable[0])
				{
					sz = tempRatedImpTable[0];
					percentImp = tempLoadingLossTable[0];
				}
				else if (transItem.HighVoltage >= indexHVTable[tableMax - 1])
				{
					sz = tempRatedImpTable[tableMax - 1];
					percentImp = tempLoadingLossTable[tableMax - 1];
				}
				else
					for (i = 0; i < tableMax - 1; i++)
						if (transItem.HighVoltage <= indexHVTable[i + 1])
						{
							// For example, 27600 V lies between 25000 and 69000, so scalingF =
							// 2600/44000, about 0.059.
							scalingF = (transItem.HighVoltage - indexHVTable[i]) / (indexHVTable[i + 1] - indexHVTable[i]);
							sz = tempRatedImpTable[i] * (1 - scalingF) + tempRatedImpTable[i + 1] * scalingF;
							percentImp = tempLoadingLossTable[i] * (1 - scalingF) + tempLoadingLossTable[i + 1] * scalingF;
							break;
						}
				//http://www.midwestelectric.net/calculator/Tform_desc.shtml
				zOhmic = (float)Math.Sqrt(percentImp * percentImp - sz * sz);
				// Both parts are turned from percent into per unit and rounded to 4 places. The
				// resistive leg is the real part and the rated value is the imaginary part.
				transItem.TotalImp = new Complex(Math.Round(zOhmic / 100, 4), Math.Round(sz / 100, 4));
				//http://www.howtoengineer.com/ep/34550/transformerloss.htm
				float tempkVA = transItem.Size;
				float kW;
				// Below 1500 kVA a fifth-order polynomial in kVA is used, and above it a
				// quadratic. Both give watts, so dividing by 1000 gives kW.
				if (tempkVA < 1500)
					kW = (0.0000000000004f * tempkVA * tempkVA * tempkVA * tempkVA * tempkVA
						   - 0.000000002f * tempkVA * tempkVA * tempkVA * tempkVA
						   + 0.000005f * tempkVA * tempkVA * tempkVA
						   - 0.0049f * tempkVA * tempkVA
						   + 3.0732f * tempkVA) / 1000;
				else
					kW = (-0.00006f * tempkVA * tempkVA + 1.3644f * tempkVA + 139.83f) / 1000;
				//losses are roughly 3x per phase for each HV and LV	
				transItem.Losses = new Complex(Math.Round(kW, 3), Math.Round(kW * 3, 3));
				transItem.Winding = d.Winding;
				// Delta-Wye leaves the HV side ungrounded, and Wye-Delta leaves the LV side
				// ungrounded. Every other winding grounds both sides.
				if (transItem.Winding != WindingType.DY) transItem.HVNeutralGrounded = true;
				else transItem.HVNeutralGrounded = false;
				if (transItem.Winding != WindingType.YD) transItem.LVNeutralGrounded = true;
				else transItem.LVNeutralGrounded = false;

				mSys.References.Add(transItem);
			}

		}

		/// <summary>
		/// Builds one conductor reference per row of lvCables. The sub-item indices rely on the
		/// column order written by btnAddCable_Click: 0 arrangement, 3 neutral, 4 phases, 5 phase
		/// conductor, 6 neutral conductor, 7 voltage.
		/// </summary>
		private void CalculateLines()
		{
			InstCondInfo a, b, c, n;
			SimpleCondInfo cd, nd;
			LineProperties seqProp = new LineProperties();
			Calculations calc = new Calculations();
			UserConductor impCable = mSys.NewReference(ReferenceType.Conductor) as UserConductor;
			CondData itemConductor;
			CondData itemConductorN;
			foreach (ListViewItem i in lvCables.Items)
			{
				a = new InstCondInfo();
				b = new InstCondInfo();
				c = new InstCondInfo();
				n = new InstCondInfo();
				cd = new SimpleCondInfo();
				nd = new SimpleCondInfo();

				impCable = mSys.NewReference(ReferenceType.Conductor) as UserConductor;

				// Combo text is the same ToString key used to fill mDescToConductor, so these
				// lookups match the entries stored at load.
				itemConductor = mDescToConductor[i.SubItems[5].Text];
				itemConductorN = mDescToConductor[i.SubItems[6].Text];

				cd.GMR = itemConductor.GMR;
				cd.Resistance = itemConductor.resistance;
				cd.Radius = itemConductor.radius;

				nd.GMR = itemConductorN.GMR;
				nd.Resistance = itemConductorN.resistance;
				nd.Radius = itemConductorN.radius;

				a.Conductor = cd;
				b.Conductor = cd;
				c.Conductor = cd;
				n.Conductor = nd;

				int numPhase = int.Parse(i.SubItems[4].Text);
				this.txtSpacing.Text = i.SubItems[1].Text;
				this.txtHeight.Text = i.SubItems[2].Text;

				// Coordinates are assigned to every conductor first. The unused ones are then set
				// to null, so that the calculation sees only the conductors that are present.
				if (numPhase == 3)
				{
					this.Assign3PhaseXY(a, -1, i.SubItems[0].Text);
					this.Assign3PhaseXY(b, 0, i.SubItems[0].Text);
					this.Assign3PhaseXY(c, 1, i.SubItems[0].Text);
					this.Assign3PhaseXY(n, 2, i.SubItems[0].Text);
				}
				else if (numPhase == 2)
				{
					this.Assign2PhaseXY(a, -1, i.SubItems[0].Text);
					this.Assign2PhaseXY(b, 0, i.SubItems[0].Text);
					this.Assign2PhaseXY(n, 1, i.SubItems[0].Text);
				}
				else
				{
					this.Assign1PhaseXY(a, -1, i.SubItems[0].Text);
					this.Assign1PhaseXY(n, 1, i.SubItems[0].Text);
				}
				if (!i.SubItems[3].Text.Equals("Yes"))
					n = null;
				if (numPhase < 3)
					c = null;
				if (numPhase < 2)
					b = null;

				// b, c and n may be null here, depending on the phase count and the neutral flag.
				seqProp = calc.OverheadLineProperties(a, b, c, n);

				string mat;
				// Only the phase conductor's material decides the reference material. Any material
				// string outside these four throws.
				switch (itemConductor.material)
				{
					case "Copper":
						impCable.Material = ConductorMaterial.Copper;
						mat = "Cu";
						break;
					case "AA":
						impCable.Material = ConductorMaterial.Aluminum;
						mat = "Al";
						break;
					case "ACSR":
						impCable.Material = ConductorMaterial.ACSR;
						mat = "ACSR";
						break;
					case "Steel":
						impCable.Material = ConductorMaterial.Steel;
						mat = "Fe";
						break;
					default:
						throw new InvalidExpressionException("Invalid material type");
				}
				float lineVoltage = float.Parse(i.SubItems[7].Text);
				impCable.ZeroImp = seqProp.ZZero;
				impCable.PositiveImp = seqProp.ZPositive;
				// The voltage is stored in volts and shown in kV, so 27600 appears as 27.6.
				impCable.Description = String.Format("{0} {1} {2}ph {3} kV OH", itemConductor.size, mat, numPhase, lineVoltage/1000);
				impCable.IsOverhead = true;
				impCable.ChargingCap = (float)seqProp.ShuntPower;
				impCable.NominalVoltage = lineVoltage;
				impCable.CrossSection = itemConductor.xSection;

                // These are power-law fits on cross-section, with one fit for copper and one for
                // everything else. For example, copper at 100 gives 29.61 * 100^0.642, about 569.
                // The cast to int truncates.
                double coldRate = impCable.Material == ConductorMaterial.Copper ? 29.61 * Math.Pow(itemConductor.xSection, .642) 
                                    : 23.22 * Math.Pow(itemConductor.xSection, .644);
                impCable.ColdRating = (int)coldRate;
				// The emergency ratings are set equal to the normal ratings.
				impCable.ColdEmergencyRating = impCable.ColdRating;

                double hotRate = impCable.Material == ConductorMaterial.Copper ? 20.21 * Math.Pow(itemConductor.xSection, .643)
                                    : 16.28 * Math.Pow(itemConductor.xSection, .641);
                impCable.HotRating = (int)hotRate;
				impCable.HotEmergencyRating = impCable.HotRating;

				mSys.References.Add(impCable);
			}

		}

		private void picCables_Paint_1(object sender, PaintEventArgs e)
		{
			// This is the drawing origin inside picCables. Each conductor is an 8 px black ring
			// with a 6 px coloured fill offset by 1 px, and a neutral is a plain 6 px black dot.
			float x = 62.5f;
			float y = 91.5f;
			if (this.radThreePhase.IsChecked)
			{
				if (this.radFlat.IsChecked)
				{
					e.Graphics.FillEllipse(Brushes.Black, x - 21, y - 1, 8, 8);
					e.Graphics.FillEllipse(Brushes.Red, x - 20, y, 6, 6);
					e.Graphics.FillEllipse(Brushes.Black, x - 1, y - 1, 8, 8);
					e.Graphics.FillEllipse(Brushes.Blue, x, y, 6, 6);
					e.Graphics.FillEllipse(Brushes.Black, x + 19, y - 1, 8, 8);
					e.Graphics.FillEllipse(Brushes.Yellow, x + 20, y, 6, 6);
				}
				if (this.radVertical.IsChecked)
				{
					e.Graphics.FillEllipse(Brushes.Black, x - 1, y - 41, 8, 8);
					e.Graphics.FillEllipse(Brushes.Red, x, y - 40, 6, 6);
					e.Graphics.FillEllipse(Brushes.Black, x - 1, y - 21, 8, 8);
					e.Graphics.FillEllipse(Brushes.Blue, x, y - 20, 6, 6);
					e.Graphics.FillEllipse(Brushes.Black, x - 1, y - 1, 8, 8);
					e.Graphics.FillEllipse(Brushes.Yellow, x, y, 6, 6);
				}
				if (this.radTriangular.IsChecked)
				{
					e.Graphics.FillEllipse(Brushes.Black, x + 9, y + 5, 8, 8);
					e.Graphics.FillEllipse(Brushes.Yellow, x + 10, y + 6, 6, 6);
					e.Graphics.FillEllipse(Brushes.Black, x - 11, y + 5, 8, 8);
					e.Graphics.FillEllipse(Brushes.Red, x - 10, y + 6, 6, 6);
					e.Graphics.FillEllipse(Brushes.Black, x - 1, y - 7, 8, 8);
					e.Graphics.FillEllipse(Brushes.Blue, x, y - 6, 6, 6);
				}
				if (this.chkNeutral.IsChecked)
				{
					e.Graphics.FillEllipse(Brushes.Black, x, y + 20, 6, 6);
				}
			}
			if (this.radTwoPhase.IsChecked)
			{
				if (this.radFlat.IsChecked)
				{
					if (this.chkNeutral.IsChecked)
					{
						e.Graphics.FillEllipse(Brushes.Black, x - 21, y - 1, 8, 8);
						e.Graphics.FillEllipse(Brushes.Red, x - 20, y, 6, 6);
						e.Graphics.FillEllipse(Brushes.Black, x - 1, y - 1, 8, 8);
						e.Graphics.FillEllipse(Brushes.Blue, x, y, 6, 6);
						e.Graphics.FillEllipse(Brushes.Black, x + 20, y, 6, 6);
					}
					else
					{
						e.Graphics.FillEllipse(Brushes.Black, x + 9, y + 5, 8, 8);
						e.Graphics.FillEllipse(Brushes.Red, x + 10, y + 6, 6, 6);
						e.Graphics.FillEllipse(Brushes.Black, x - 11, y + 5, 8, 8);
						e.Graphics.FillEllipse(Brushes.Blue, x - 10, y + 6, 6, 6);
					}
				}
				if (this.radVertical.IsChecked)
				{
					e.Graphics.FillEllipse(Brushes.Black, x - 1, y - 21, 8, 8);
					e.Graphics.FillEllipse(Brushes.Red, x, y - 20, 6, 6);
					e.Graphics.FillEllipse(Brushes.Black, x - 1, y - 1, 8, 8);
					e.Graphics.FillEllipse(Brushes.Blue, x, y, 6, 6);
					if (chkNeutral.Checked)
					{
						e.Graphics.FillEllipse(Brushes.Black, x, y + 20, 6, 6);
					}
				}
				if (this.radTriangular.IsChecked)
				{
					e.Graphics.FillEllipse(Brushes.Black, x + 9, y + 5, 8, 8);
					e.Graphics.FillEllipse(Brushes.Blue, x + 10, y + 6, 6, 6);
					e.Graphics.FillEllipse(Brushes.Black, x - 11, y + 5, 8, 8);
					e.Graphics.FillEllipse(Brushes.Red, x - 10, y + 6, 6, 6);
					// In the two-phase triangular preview the neutral is always checked and drawn.
					chkNeutral.IsChecked = true;
					e.Graphics.FillEllipse(Brushes.Black, x, y + 20, 6, 6);
				}
			}
			if (this.radSinglePhase.IsChecked)
			{
				if (this.radVertical.IsChecked)
				{
					e.Graphics.FillEllipse(Brushes.Black, x - 1, y - 11, 8, 8);
					e.Graphics.FillEllipse(Brushes.Red, x, y - 10, 6, 6);
					e.Graphics.FillEllipse(Brushes.Black, x, y + 10, 6, 6);
				}
				if (this.radFlat.IsChecked)
				{
					e.Graphics.FillEllipse(Brushes.Black, x - 11, y - 1, 8, 8);
					e.Graphics.FillEllipse(Brushes.Red, x - 10, y, 6, 6);
					e.Graphics.FillEllipse(Brushes.Black, x + 10, y, 6, 6);
				}
			}
		}

		/// <summary>
		/// num -1, 0 and 1 place the three phases, and num 2 places the neutral. With height 6 and
		/// spacing 1, Vertical gives phases at 6, 7 and 8 and the neutral at 5.
		/// </summary>
		private void Assign3PhaseXY(InstCondInfo installed, int num, string arrang)
		{
			if (num != 2)
			{
				if (arrang.Equals("Flat"))
				{
					installed.X = (float)Convert.ToDouble(this.txtSpacing.Text) * num;
					installed.Y = (float)Convert.ToDouble(this.txtHeight.Text);
				}

				if (arrang.Equals("Vertical"))
				{
					installed.X = 0.0f;
                    installed.Y = (float)Convert.ToDouble(this.txtHeight.Text) + (float)(Convert.ToDouble(this.txtSpacing.Text) * num + Convert.ToDouble(this.txtSpacing.Text));
				}

				if (arrang.Equals("Triangular"))
				{
					// The outer phases sit at plus and minus half the spacing. The middle one is
					// raised by two thirds of the spacing.
					installed.X = (float)(Convert.ToDouble(this.txtSpacing.Text) / 2) * num;
					installed.Y = (float)Convert.ToDouble(this.txtHeight.Text);
					if (num == 0)
						installed.Y = (float)Convert.ToDouble(this.txtHeight.Text) + (float)(Convert.ToDouble(this.txtSpacing.Text) * 2 / 3);
				}

			}
			else
			{
				if (!arrang.Equals("Triangular"))
				{
					installed.X = 0;
					installed.Y = (float)Convert.ToDouble(this.txtHeight.Text) - (float)Convert.ToDouble(this.txtSpacing.Text);
				}
				if (arrang.Equals("Triangular"))
				{
					installed.X = 0;
					installed.Y = (float)Convert.ToDouble(this.txtHeight.Text) - (float)(Convert.ToDouble(this.txtSpacing.Text) * 2 / 3);
				}
			}
		}

		/// <summary>
		/// num -1 and 0 place the two phases, and num 1 places the neutral. With Vertical, height 6
		/// and spacing 1, these give 6, 7 and 8.
		/// </summary>
		private void Assign2PhaseXY(InstCondInfo installed, int num, string arrang)
		{
			if (arrang.Equals("Flat"))
			{
				installed.X = (float)Convert.ToDouble(this.txtSpacing.Text) * num;
				installed.Y = (float)Convert.ToDouble(this.txtHeight.Text);
			}

			if (arrang.Equals("Vertical"))
			{
				installed.X = 0.0f;
				installed.Y = (float)Convert.ToDouble(this.txtHeight.Text) + (float)(Convert.ToDouble(this.txtSpacing.Text) * num + Convert.ToDouble(this.txtSpacing.Text));
			}

			if (arrang.Equals("Triangular"))
			{
				if (num == -1)
				{
					// The two phases sit at plus and minus spacing/1.5, raised by a third of the
					// spacing. The neutral sits centred, two thirds of the spacing below the
					// height.
					installed.X = -(float)(Convert.ToDouble(this.txtSpacing.Text) / 1.5);
					installed.Y = (float)Convert.ToDouble(this.txtHeight.Text) + (float)(Convert.ToDouble(this.txtSpacing.Text) / 3);
				}
				if (num == 0)
				{
					installed.X = (float)(Convert.ToDouble(this.txtSpacing.Text) / 1.5);
					installed.Y = (float)Convert.ToDouble(this.txtHeight.Text) + (float)(Convert.ToDouble(this.txtSpacing.Text) / 3);
				}
				if (num == 1)
				{
					installed.X = 0f;
					installed.Y = (float)Convert.ToDouble(this.txtHeight.Text) - (float)(Convert.ToDouble(this.txtSpacing.Text) * 2 / 3);
				}
			}
		}

		/// <summary>
		/// num -1 places the phase and num 1 places the neutral, mirrored about the centre.
		/// </summary>
		private void Assign1PhaseXY(InstCondInfo installed, int num, string arrang)
		{
			if (num == -1 || num == 1)
			{
				if (arrang.Equals("Flat"))
				{
					// Flat places the phase half the spacing to the left of centre. Vertical
					// places it half the spacing below the height.
					installed.X = (float)(Convert.ToDouble(this.txtSpacing.Text) / 2 * num);
					installed.Y = (float)Convert.ToDouble(this.txtHeight.Text);
				}

				if (arrang.Equals("Vertical"))
				{
					installed.X = 0.0f;
					installed.Y = (float)Convert.ToDouble(this.txtHeight.Text) + (float)(Convert.ToDouble(this.txtSpacing.Text) / 2 * num);
				}
			}
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// Lines are added before transformers. Both read the dialog's lists as they are when
			// OK is pressed.
			this.CalculateLines();
            this.CalculateTransformers();

			this.Close();
		}

		private void btnAddTransformer_Click(object sender, EventArgs e)
		{
			// The three text boxes are read as typed. Any value not already in its list is
			// appended below, so it can be picked again.
			int sz = Extract.IntegerValue(this.txtSize.Text);
			int hv = Extract.IntegerValue(this.txtHV.Text);
			int lv = Extract.IntegerValue(this.txtLV.Text);
            TransformerMounting mount = mDescToMounting[this.lvMounting.SelectedItem.Text];
            WindingType winding = mDescToWinding[this.lvWinding.SelectedItem.Text];

			// The value is stored in a list that may already hold an equal entry. Repeats are only
			// removed in CalculateTransformers.
			this.mTransData.Add(new TransData(sz, hv, lv, mount, winding));

			bool foundHV = false;
			foreach (RadListDataItem o in this.lvHV.Items)
				if (this.txtHV.Text == o.Text) foundHV = true;
			if (!foundHV) this.lvHV.Items.Add(this.txtHV.Text);

			bool foundLV = false;
			foreach (RadListDataItem o in this.lvLV.Items)
				if (this.txtLV.Text == o.Text) foundLV = true;
			if (!foundLV) this.lvLV.Items.Add(this.txtLV.Text);

			bool foundSize = false;
			foreach (RadListDataItem o in this.lvSize.Items)
				if (this.txtSize.Text == o.Text) foundSize = true;
			if (!foundSize) this.lvSize.Items.Add(this.txtSize.Text);

			this.RefreshList();
		}

		private void btnRemoveTransformer_Click(object sender, EventArgs e)
		{
			if (this.lvTransformers.SelectedItems.Count == 0)
				return;
			// The Tag holds a copy of the struct. Remove finds the first entry equal to it field
			// by field through Equals.
			this.mTransData.Remove((TransData)this.lvTransformers.SelectedItems[0].Tag);
			this.RefreshList();
		}

		private void RefreshList()
		{
			this.lvTransformers.Items.Clear();
			ListViewItem item;
			foreach (TransData d in this.mTransData)
			{
				// The column order here must match the headers Size, HV, LV, Mount and Winding.
				item = new ListViewItem(new String[] { "" + d.Size, "" + d.HV, "" + d.LV, "" + d.Mounting, "" + d.Winding });
				item.Tag = d;
				this.lvTransformers.Items.Add(item);
			}
			if (this.lvTransformers.Items.Count > 0)
				this.lvTransformers.Items[this.lvTransformers.Items.Count - 1].EnsureVisible();
		}

		private void btnAddCable_Click(object sender, EventArgs e)
		{
			// If no conductor is chosen, the first conductor in the list is used, so the row
			// always has a key that can be looked up.
			if (this.cmbNeutralConductor.SelectedIndex == -1)
				this.cmbNeutralConductor.SelectedIndex = 0;
			if (this.cmbPhaseConductor.SelectedIndex == -1)
				this.cmbPhaseConductor.SelectedIndex = 0;

            // The column order must stay in step with the sub-item indices read in CalculateLines.
            this.lvCables.Items.Add(new ListViewItem(new string[] {
                this.mFraming, "" + Extract.FloatValue(this.txtSpacing.Text),
                "" + Extract.FloatValue(this.txtHeight.Text), this.chkNeutral.Checked ? "Yes" : "No", "" + mNumPhases, this.cmbPhaseConductor.Text, this.cmbNeutralConductor.Text, "" + Extract.FloatValue(this.txtVoltage.Text) }));
		}

		private void btnRemoveCable_Click(object sender, EventArgs e)
		{
			if (this.lvCables.SelectedItems.Count == 0)
				return;
			this.lvCables.Items.Remove(this.lvCables.SelectedItems[0]);
		}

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
			RadListDataItem radListDataItem1 = new RadListDataItem();
			RadListDataItem radListDataItem2 = new RadListDataItem();
			RadListDataItem radListDataItem3 = new RadListDataItem();
			RadListDataItem radListDataItem4 = new RadListDataItem();
			RadListDataItem radListDataItem5 = new RadListDataItem();
			RadListDataItem radListDataItem6 = new RadListDataItem();
			RadListDataItem radListDataItem7 = new RadListDataItem();
			RadListDataItem radListDataItem8 = new RadListDataItem();
			RadListDataItem radListDataItem9 = new RadListDataItem();
			RadListDataItem radListDataItem10 = new RadListDataItem();
			RadListDataItem radListDataItem11 = new RadListDataItem();
			RadListDataItem radListDataItem12 = new RadListDataItem();
			RadListDataItem radListDataItem13 = new RadListDataItem();
			RadListDataItem radListDataItem14 = new RadListDataItem();
			RadListDataItem radListDataItem15 = new RadListDataItem();
			RadListDataItem radListDataItem16 = new RadListDataItem();
			RadListDataItem radListDataItem17 = new RadListDataItem();
			RadListDataItem radListDataItem18 = new RadListDataItem();
			RadListDataItem radListDataItem19 = new RadListDataItem();
			RadListDataItem radListDataItem20 = new RadListDataItem();
			RadListDataItem radListDataItem21 = new RadListDataItem();
			RadListDataItem radListDataItem22 = new RadListDataItem();
			RadListDataItem radListDataItem23 = new RadListDataItem();
			RadListDataItem radListDataItem24 = new RadListDataItem();
			RadListDataItem radListDataItem25 = new RadListDataItem();
			RadListDataItem radListDataItem26 = new RadListDataItem();
			RadListDataItem radListDataItem27 = new RadListDataItem();
			RadListDataItem radListDataItem28 = new RadListDataItem();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCreateReferences));
			this.label1 = new RadLabel();
			this.lvWinding = new RadListControl();
			this.lvHV = new RadListControl();
			this.lvLV = new RadListControl();
			this.tabItems = new RadPageView();
			this.tbpOverheadLines = new RadPageViewPage();
			this.lvCables = new System.Windows.Forms.ListView();
			this.cmhArrangement = new System.Windows.Forms.ColumnHeader();
			this.cmhSpacing = new System.Windows.Forms.ColumnHeader();
			this.cmhHeight = new System.Windows.Forms.ColumnHeader();
			this.cmhNeutral = new System.Windows.Forms.ColumnHeader();
			this.cmhPhase = new System.Windows.Forms.ColumnHeader();
			this.cmhPhaseConductor = new System.Windows.Forms.ColumnHeader();
			this.cmhNeutralConductor = new System.Windows.Forms.ColumnHeader();
			this.cmhVoltage = new System.Windows.Forms.ColumnHeader();
			this.btnRemoveCable = new RadButton();
			this.lblV = new RadLabel();
			this.btnAddCable = new RadButton();
			this.txtVoltage = new RadTextBox();
			this.lbl3PhaseVoltage = new RadLabel();
			this.cmbPhaseConductor = new RadDropDownList();
			this.cmbNeutralConductor = new RadDropDownList();
			this.lblNeutralConductor = new RadLabel();
			this.lblPhaseConductor = new RadLabel();
			this.gbxLayout = new RadGroupBox();
			this.picCables = new System.Windows.Forms.PictureBox();
			this.lblm2 = new RadLabel();
			this.lblm1 = new RadLabel();
			this.lblCableSpacing = new RadLabel();
			this.lblHeightAboveGround = new RadLabel();
			this.txtSpacing = new RadTextBox();
			this.txtHeight = new RadTextBox();
			this.gbxArrangement = new RadGroupBox();
			this.chkNeutral = new RadCheckBox();
			this.radTriangular = new RadRadioButton();
			this.radVertical = new RadRadioButton();
			this.radFlat = new RadRadioButton();
			this.radSinglePhase = new RadRadioButton();
			this.radTwoPhase = new RadRadioButton();
			this.radThreePhase = new RadRadioButton();
			this.tbpTransformers = new RadPageViewPage();
			this.lvMounting = new RadListControl();
			this.lvSize = new RadListControl();
			this.btnAddTransformer = new RadButton();
			this.btnRemoveTransformer = new RadButton();
			this.txtHV = new RadTextBox();
			this.lvTransformers = new System.Windows.Forms.ListView();
			this.cmSize = new System.Windows.Forms.ColumnHeader();
			this.cmhHV = new System.Windows.Forms.ColumnHeader();
			this.chmLV = new System.Windows.Forms.ColumnHeader();
			this.cmhMount = new System.Windows.Forms.ColumnHeader();
			this.cmhWinding = new System.Windows.Forms.ColumnHeader();
			this.lblMounting = new RadLabel();
			this.lblHV = new RadLabel();
			this.txtLV = new RadTextBox();
			this.lblLV = new RadLabel();
			this.txtSize = new RadTextBox();
			this.lblSize = new RadLabel();
			this.btnOK = new RadButton();
			this.btnCancel = new RadButton();
			((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lvWinding)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lvHV)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lvLV)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tabItems)).BeginInit();
			this.tabItems.SuspendLayout();
			this.tbpOverheadLines.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.btnRemoveCable)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblV)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnAddCable)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVoltage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lbl3PhaseVoltage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbPhaseConductor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbNeutralConductor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblNeutralConductor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblPhaseConductor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gbxLayout)).BeginInit();
			this.gbxLayout.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picCables)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblm2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblm1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblCableSpacing)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblHeightAboveGround)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSpacing)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHeight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gbxArrangement)).BeginInit();
			this.gbxArrangement.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkNeutral)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radTriangular)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radVertical)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radFlat)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radSinglePhase)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radTwoPhase)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radThreePhase)).BeginInit();
			this.tbpTransformers.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lvMounting)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lvSize)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnAddTransformer)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnRemoveTransformer)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHV)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblMounting)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblHV)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtLV)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblLV)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSize)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblSize)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnOK)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();

			this.label1.Location = new System.Drawing.Point(6, 3);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(51, 18);
			this.label1.TabIndex = 23;
			this.label1.Text = "Winding:";

			radListDataItem1.Text = "Single Phase";
			radListDataItem1.TextWrap = true;
			radListDataItem2.Text = "Wye - Wye";
			radListDataItem2.TextWrap = true;
			radListDataItem3.Text = "Delta - Wye";
			radListDataItem3.TextWrap = true;
			radListDataItem4.Text = "Wye - Delta";
			radListDataItem4.TextWrap = true;
			this.lvWinding.Items.Add(radListDataItem1);
			this.lvWinding.Items.Add(radListDataItem2);
			this.lvWinding.Items.Add(radListDataItem3);
			this.lvWinding.Items.Add(radListDataItem4);
			this.lvWinding.Location = new System.Drawing.Point(3, 19);
			this.lvWinding.Name = "lvWinding";
			this.lvWinding.Size = new System.Drawing.Size(100, 95);
			this.lvWinding.TabIndex = 22;

			radListDataItem5.Text = "4160";
			radListDataItem5.TextWrap = true;
			radListDataItem6.Text = "8320";
			radListDataItem6.TextWrap = true;
			radListDataItem7.Text = "13800";
			radListDataItem7.TextWrap = true;
			radListDataItem8.Text = "27600";
			radListDataItem8.TextWrap = true;
			radListDataItem9.Text = "44000";
			radListDataItem9.TextWrap = true;
			this.lvHV.Items.Add(radListDataItem5);
			this.lvHV.Items.Add(radListDataItem6);
			this.lvHV.Items.Add(radListDataItem7);
			this.lvHV.Items.Add(radListDataItem8);
			this.lvHV.Items.Add(radListDataItem9);
			this.lvHV.Location = new System.Drawing.Point(3, 288);
			this.lvHV.Name = "lvHV";
			this.lvHV.Size = new System.Drawing.Size(100, 108);
			this.lvHV.TabIndex = 21;
			this.lvHV.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.lvHV_SelectedIndexChanged);

			radListDataItem10.Text = "416";
			radListDataItem10.TextWrap = true;
			radListDataItem11.Text = "208";
			radListDataItem11.TextWrap = true;
			radListDataItem12.Text = "600";
			radListDataItem12.TextWrap = true;
			this.lvLV.Items.Add(radListDataItem10);
			this.lvLV.Items.Add(radListDataItem11);
			this.lvLV.Items.Add(radListDataItem12);
			this.lvLV.Location = new System.Drawing.Point(3, 161);
			this.lvLV.Name = "lvLV";
			this.lvLV.Size = new System.Drawing.Size(100, 82);
			this.lvLV.TabIndex = 20;
			this.lvLV.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.lvLV_SelectedIndexChanged);

			this.tabItems.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.tabItems.Controls.Add(this.tbpOverheadLines);
			this.tabItems.Controls.Add(this.tbpTransformers);
			this.tabItems.Location = new System.Drawing.Point(-2, 1);
			this.tabItems.Name = "tabItems";
			this.tabItems.SelectedPage = this.tbpOverheadLines;
			this.tabItems.Size = new System.Drawing.Size(495, 458);
			this.tabItems.TabIndex = 3;

			this.tbpOverheadLines.Controls.Add(this.lvCables);
			this.tbpOverheadLines.Controls.Add(this.btnRemoveCable);
			this.tbpOverheadLines.Controls.Add(this.lblV);
			this.tbpOverheadLines.Controls.Add(this.btnAddCable);
			this.tbpOverheadLines.Controls.Add(this.txtVoltage);
			this.tbpOverheadLines.Controls.Add(this.lbl3PhaseVoltage);
			this.tbpOverheadLines.Controls.Add(this.cmbPhaseConductor);
			this.tbpOverheadLines.Controls.Add(this.cmbNeutralConductor);
			this.tbpOverheadLines.Controls.Add(this.lblNeutralConductor);
			this.tbpOverheadLines.Controls.Add(this.lblPhaseConductor);
			this.tbpOverheadLines.Controls.Add(this.gbxLayout);
			this.tbpOverheadLines.Location = new System.Drawing.Point(10, 37);
			this.tbpOverheadLines.Name = "tbpOverheadLines";
			this.tbpOverheadLines.Padding = new System.Windows.Forms.Padding(3);
			this.tbpOverheadLines.Size = new System.Drawing.Size(474, 410);
			this.tbpOverheadLines.Text = "Overhead Lines";

			this.lvCables.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.cmhArrangement,
				this.cmhSpacing,
				this.cmhHeight,
				this.cmhNeutral,
				this.cmhPhase,
				this.cmhPhaseConductor,
				this.cmhNeutralConductor,
				this.cmhVoltage});
			this.lvCables.FullRowSelect = true;
			this.lvCables.GridLines = true;
			this.lvCables.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvCables.LabelWrap = false;
			this.lvCables.Location = new System.Drawing.Point(10, 296);
			this.lvCables.Name = "lvCables";
			this.lvCables.Size = new System.Drawing.Size(457, 105);
			this.lvCables.TabIndex = 10;
			this.lvCables.UseCompatibleStateImageBehavior = false;
			this.lvCables.View = System.Windows.Forms.View.Details;

			this.cmhArrangement.Text = "Arrangement";
			this.cmhArrangement.Width = 75;
			this.cmhSpacing.Text = "Spacing";
			this.cmhHeight.Text = "Height";
			this.cmhHeight.Width = 50;
			this.cmhNeutral.Text = "Neutral";
			this.cmhNeutral.Width = 55;
			this.cmhPhase.Text = "Phase";
			this.cmhPhase.Width = 75;
			this.cmhPhaseConductor.Text = "PhaseConductor";
			this.cmhPhaseConductor.Width = 125;
			this.cmhNeutralConductor.Text = "NeutralConductor";
			this.cmhNeutralConductor.Width = 125;
			this.cmhVoltage.Text = "Voltage";
			this.cmhVoltage.Width = 55;

			this.btnRemoveCable.Location = new System.Drawing.Point(354, 270);
			this.btnRemoveCable.Name = "btnRemoveCable";
			this.btnRemoveCable.Size = new System.Drawing.Size(113, 23);
			this.btnRemoveCable.TabIndex = 9;
			this.btnRemoveCable.Text = "Remove From List";
			this.btnRemoveCable.Click += new System.EventHandler(this.btnRemoveCable_Click);

			this.lblV.Location = new System.Drawing.Point(184, 276);
			this.lblV.Name = "lblV";
			this.lblV.Size = new System.Drawing.Size(13, 18);
			this.lblV.TabIndex = 7;
			this.lblV.Text = "V";

			this.btnAddCable.Location = new System.Drawing.Point(262, 270);
			this.btnAddCable.Name = "btnAddCable";
			this.btnAddCable.Size = new System.Drawing.Size(86, 23);
			this.btnAddCable.TabIndex = 8;
			this.btnAddCable.Text = "Add To List";
			this.btnAddCable.Click += new System.EventHandler(this.btnAddCable_Click);

			this.txtVoltage.Location = new System.Drawing.Point(109, 273);
			this.txtVoltage.Name = "txtVoltage";
			this.txtVoltage.Size = new System.Drawing.Size(69, 20);
			this.txtVoltage.TabIndex = 6;
			this.txtVoltage.TabStop = false;
			this.txtVoltage.Text = "27600";
			this.txtVoltage.Leave += new System.EventHandler(this.txtVoltage_TextChanged);

			this.lbl3PhaseVoltage.Location = new System.Drawing.Point(6, 275);
			this.lbl3PhaseVoltage.Name = "lbl3PhaseVoltage";
			this.lbl3PhaseVoltage.Size = new System.Drawing.Size(89, 18);
			this.lbl3PhaseVoltage.TabIndex = 5;
			this.lbl3PhaseVoltage.Text = "3 Phase Voltage:";

			this.cmbPhaseConductor.Location = new System.Drawing.Point(160, 218);
			this.cmbPhaseConductor.Name = "cmbPhaseConductor";
			this.cmbPhaseConductor.Size = new System.Drawing.Size(307, 20);
			this.cmbPhaseConductor.TabIndex = 2;

			this.cmbNeutralConductor.Location = new System.Drawing.Point(160, 245);
			this.cmbNeutralConductor.Name = "cmbNeutralConductor";
			this.cmbNeutralConductor.Size = new System.Drawing.Size(307, 20);
			this.cmbNeutralConductor.TabIndex = 4;

			this.lblNeutralConductor.Location = new System.Drawing.Point(6, 248);
			this.lblNeutralConductor.Name = "lblNeutralConductor";
			this.lblNeutralConductor.Size = new System.Drawing.Size(99, 18);
			this.lblNeutralConductor.TabIndex = 3;
			this.lblNeutralConductor.Text = "Neutral Conductor";

			this.lblPhaseConductor.Location = new System.Drawing.Point(6, 221);
			this.lblPhaseConductor.Name = "lblPhaseConductor";
			this.lblPhaseConductor.Size = new System.Drawing.Size(101, 18);
			this.lblPhaseConductor.TabIndex = 1;
			this.lblPhaseConductor.Text = "Phasing Conductor";

			this.gbxLayout.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this.gbxLayout.Controls.Add(this.picCables);
			this.gbxLayout.Controls.Add(this.lblm2);
			this.gbxLayout.Controls.Add(this.lblm1);
			this.gbxLayout.Controls.Add(this.lblCableSpacing);
			this.gbxLayout.Controls.Add(this.lblHeightAboveGround);
			this.gbxLayout.Controls.Add(this.txtSpacing);
			this.gbxLayout.Controls.Add(this.txtHeight);
			this.gbxLayout.Controls.Add(this.gbxArrangement);
			this.gbxLayout.Controls.Add(this.radSinglePhase);
			this.gbxLayout.Controls.Add(this.radTwoPhase);
			this.gbxLayout.Controls.Add(this.radThreePhase);
			this.gbxLayout.HeaderText = "Conductor Properties";
			this.gbxLayout.Location = new System.Drawing.Point(6, 6);
			this.gbxLayout.Name = "gbxLayout";
			this.gbxLayout.RootElement.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
			this.gbxLayout.Size = new System.Drawing.Size(461, 206);
			this.gbxLayout.TabIndex = 0;
			this.gbxLayout.TabStop = false;
			this.gbxLayout.Text = "Conductor Properties";

			this.picCables.ErrorImage = null;
			this.picCables.Location = new System.Drawing.Point(167, 19);
			this.picCables.Name = "picCables";
			this.picCables.Size = new System.Drawing.Size(160, 181);
			this.picCables.TabIndex = 0;
			this.picCables.TabStop = false;
			this.picCables.Paint += new System.Windows.Forms.PaintEventHandler(this.picCables_Paint_1);

			this.lblm2.Location = new System.Drawing.Point(439, 85);
			this.lblm2.Name = "lblm2";
			this.lblm2.Size = new System.Drawing.Size(16, 18);
			this.lblm2.TabIndex = 9;
			this.lblm2.Text = "m";

			this.lblm1.Location = new System.Drawing.Point(439, 41);
			this.lblm1.Name = "lblm1";
			this.lblm1.Size = new System.Drawing.Size(16, 18);
			this.lblm1.TabIndex = 6;
			this.lblm1.Text = "m";

			this.lblCableSpacing.Location = new System.Drawing.Point(333, 19);
			this.lblCableSpacing.Name = "lblCableSpacing";
			this.lblCableSpacing.Size = new System.Drawing.Size(79, 18);
			this.lblCableSpacing.TabIndex = 4;
			this.lblCableSpacing.Text = "Cable Spacing:";

			this.lblHeightAboveGround.Location = new System.Drawing.Point(333, 61);
			this.lblHeightAboveGround.Name = "lblHeightAboveGround";
			this.lblHeightAboveGround.Size = new System.Drawing.Size(118, 18);
			this.lblHeightAboveGround.TabIndex = 7;
			this.lblHeightAboveGround.Text = "Height Above Ground:";

			this.txtSpacing.Location = new System.Drawing.Point(333, 38);
			this.txtSpacing.Name = "txtSpacing";
			this.txtSpacing.Size = new System.Drawing.Size(100, 20);
			this.txtSpacing.TabIndex = 5;
			this.txtSpacing.TabStop = false;
			this.txtSpacing.Text = "1";
			this.txtSpacing.Leave += new System.EventHandler(this.txtCableSpacing_TextChanged);

			this.txtHeight.Location = new System.Drawing.Point(333, 82);
			this.txtHeight.Name = "txtHeight";
			this.txtHeight.Size = new System.Drawing.Size(100, 20);
			this.txtHeight.TabIndex = 8;
			this.txtHeight.TabStop = false;
			this.txtHeight.Text = "6";
			this.txtHeight.Leave += new System.EventHandler(this.txtCableHeight_TextChanged);

			this.gbxArrangement.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this.gbxArrangement.Controls.Add(this.chkNeutral);
			this.gbxArrangement.Controls.Add(this.radTriangular);
			this.gbxArrangement.Controls.Add(this.radVertical);
			this.gbxArrangement.Controls.Add(this.radFlat);
			this.gbxArrangement.HeaderText = "Conductor Configuration";
			this.gbxArrangement.Location = new System.Drawing.Point(6, 88);
			this.gbxArrangement.Name = "gbxArrangement";
			this.gbxArrangement.RootElement.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
			this.gbxArrangement.Size = new System.Drawing.Size(155, 112);
			this.gbxArrangement.TabIndex = 3;
			this.gbxArrangement.TabStop = false;
			this.gbxArrangement.Text = "Conductor Configuration";

			this.chkNeutral.Location = new System.Drawing.Point(6, 88);
			this.chkNeutral.Name = "chkNeutral";
			this.chkNeutral.Size = new System.Drawing.Size(88, 18);
			this.chkNeutral.TabIndex = 3;
			this.chkNeutral.Text = "Neutral Cable";
			this.chkNeutral.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
			this.chkNeutral.ToggleStateChanged += new StateChangedEventHandler(this.chkNeutral_CheckedChanged);

			this.radTriangular.Location = new System.Drawing.Point(6, 65);
			this.radTriangular.Name = "radTriangular";
			this.radTriangular.Size = new System.Drawing.Size(70, 18);
			this.radTriangular.TabIndex = 2;
			this.radTriangular.Text = "Triangular";
			this.radTriangular.ToggleStateChanged += new StateChangedEventHandler(this.radTriangular_CheckedChanged);

			this.radVertical.Location = new System.Drawing.Point(6, 42);
			this.radVertical.Name = "radVertical";
			this.radVertical.Size = new System.Drawing.Size(57, 18);
			this.radVertical.TabIndex = 1;
			this.radVertical.TabStop = true;
			this.radVertical.Text = "Vertical";
			this.radVertical.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
			this.radVertical.ToggleStateChanged += new StateChangedEventHandler(this.radVertical_CheckedChanged);

			this.radFlat.Location = new System.Drawing.Point(6, 19);
			this.radFlat.Name = "radFlat";
			this.radFlat.Size = new System.Drawing.Size(38, 18);
			this.radFlat.TabIndex = 0;
			this.radFlat.Text = "Flat";
			this.radFlat.ToggleStateChanged += new StateChangedEventHandler(this.radFlat_CheckedChanged);

			this.radSinglePhase.Location = new System.Drawing.Point(6, 19);
			this.radSinglePhase.Name = "radSinglePhase";
			this.radSinglePhase.Size = new System.Drawing.Size(83, 18);
			this.radSinglePhase.TabIndex = 0;
			this.radSinglePhase.Text = "Single Phase";
			this.radSinglePhase.ToggleStateChanged += new StateChangedEventHandler(this.radSinglePhase_CheckedChanged);

			this.radTwoPhase.Location = new System.Drawing.Point(6, 42);
			this.radTwoPhase.Name = "radTwoPhase";
			this.radTwoPhase.Size = new System.Drawing.Size(73, 18);
			this.radTwoPhase.TabIndex = 1;
			this.radTwoPhase.Text = "Two Phase";
			this.radTwoPhase.ToggleStateChanged += new StateChangedEventHandler(this.radTwoPhase_CheckedChanged);

			this.radThreePhase.Location = new System.Drawing.Point(6, 65);
			this.radThreePhase.Name = "radThreePhase";
			this.radThreePhase.Size = new System.Drawing.Size(81, 18);
			this.radThreePhase.TabIndex = 2;
			this.radThreePhase.TabStop = true;
			this.radThreePhase.Text = "Three Phase";
			this.radThreePhase.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
			this.radThreePhase.ToggleStateChanged += new StateChangedEventHandler(this.radThreePhase_CheckedChanged);

			this.tbpTransformers.Controls.Add(this.lvWinding);
			this.tbpTransformers.Controls.Add(this.label1);
			this.tbpTransformers.Controls.Add(this.lvHV);
			this.tbpTransformers.Controls.Add(this.lvLV);
			this.tbpTransformers.Controls.Add(this.lvMounting);
			this.tbpTransformers.Controls.Add(this.lvSize);
			this.tbpTransformers.Controls.Add(this.btnAddTransformer);
			this.tbpTransformers.Controls.Add(this.btnRemoveTransformer);
			this.tbpTransformers.Controls.Add(this.txtHV);
			this.tbpTransformers.Controls.Add(this.lvTransformers);
			this.tbpTransformers.Controls.Add(this.lblMounting);
			this.tbpTransformers.Controls.Add(this.lblHV);
			this.tbpTransformers.Controls.Add(this.txtLV);
			this.tbpTransformers.Controls.Add(this.lblLV);
			this.tbpTransformers.Controls.Add(this.txtSize);
			this.tbpTransformers.Controls.Add(this.lblSize);
			this.tbpTransformers.Location = new System.Drawing.Point(10, 37);
			this.tbpTransformers.Name = "tbpTransformers";
			this.tbpTransformers.Padding = new System.Windows.Forms.Padding(3);
			this.tbpTransformers.Size = new System.Drawing.Size(460, 410);
			this.tbpTransformers.Text = "Transformers";

			radListDataItem13.Text = "Pole";
			radListDataItem13.TextWrap = true;
			radListDataItem14.Text = "Pad";
			radListDataItem14.TextWrap = true;
			radListDataItem15.Text = "Submersible";
			radListDataItem15.TextWrap = true;
			radListDataItem16.Text = "Vault";
			radListDataItem16.TextWrap = true;
			this.lvMounting.Items.Add(radListDataItem13);
			this.lvMounting.Items.Add(radListDataItem14);
			this.lvMounting.Items.Add(radListDataItem15);
			this.lvMounting.Items.Add(radListDataItem16);
			this.lvMounting.Location = new System.Drawing.Point(106, 19);
			this.lvMounting.Name = "lvMounting";
			this.lvMounting.Size = new System.Drawing.Size(103, 95);
			this.lvMounting.TabIndex = 19;

			radListDataItem17.Text = "5";
			radListDataItem17.TextWrap = true;
			radListDataItem18.Text = "10";
			radListDataItem18.TextWrap = true;
			radListDataItem19.Text = "15";
			radListDataItem19.TextWrap = true;
			radListDataItem20.Text = "25";
			radListDataItem20.TextWrap = true;
			radListDataItem21.Text = "50";
			radListDataItem21.TextWrap = true;
			radListDataItem22.Text = "75";
			radListDataItem22.TextWrap = true;
			radListDataItem23.Text = "100";
			radListDataItem23.TextWrap = true;
			radListDataItem24.Text = "112";
			radListDataItem24.TextWrap = true;
			radListDataItem25.Text = "150";
			radListDataItem25.TextWrap = true;
			radListDataItem26.Text = "200";
			radListDataItem26.TextWrap = true;
			radListDataItem27.Text = "300";
			radListDataItem27.TextWrap = true;
			radListDataItem28.Text = "500";
			radListDataItem28.TextWrap = true;
			this.lvSize.Items.Add(radListDataItem17);
			this.lvSize.Items.Add(radListDataItem18);
			this.lvSize.Items.Add(radListDataItem19);
			this.lvSize.Items.Add(radListDataItem20);
			this.lvSize.Items.Add(radListDataItem21);
			this.lvSize.Items.Add(radListDataItem22);
			this.lvSize.Items.Add(radListDataItem23);
			this.lvSize.Items.Add(radListDataItem24);
			this.lvSize.Items.Add(radListDataItem25);
			this.lvSize.Items.Add(radListDataItem26);
			this.lvSize.Items.Add(radListDataItem27);
			this.lvSize.Items.Add(radListDataItem28);
			this.lvSize.Location = new System.Drawing.Point(109, 161);
			this.lvSize.Name = "lvSize";
			this.lvSize.Size = new System.Drawing.Size(100, 173);
			this.lvSize.TabIndex = 18;
			this.lvSize.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.lvSize_SelectedIndexChanged);

			this.btnAddTransformer.Location = new System.Drawing.Point(109, 349);
			this.btnAddTransformer.Name = "btnAddTransformer";
			this.btnAddTransformer.Size = new System.Drawing.Size(82, 23);
			this.btnAddTransformer.TabIndex = 17;
			this.btnAddTransformer.Text = "Add Item";
			this.btnAddTransformer.Click += new System.EventHandler(this.btnAddTransformer_Click);

			this.btnRemoveTransformer.Location = new System.Drawing.Point(109, 378);
			this.btnRemoveTransformer.Name = "btnRemoveTransformer";
			this.btnRemoveTransformer.Size = new System.Drawing.Size(82, 23);
			this.btnRemoveTransformer.TabIndex = 16;
			this.btnRemoveTransformer.Text = "Remove Item";
			this.btnRemoveTransformer.Click += new System.EventHandler(this.btnRemoveTransformer_Click);

			this.txtHV.Location = new System.Drawing.Point(3, 262);
			this.txtHV.Name = "txtHV";
			this.txtHV.Size = new System.Drawing.Size(100, 20);
			this.txtHV.TabIndex = 13;
			this.txtHV.TabStop = false;
			this.txtHV.Text = "4160";

			this.lvTransformers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.cmSize,
				this.cmhHV,
				this.chmLV,
				this.cmhMount,
				this.cmhWinding});
			this.lvTransformers.FullRowSelect = true;
			this.lvTransformers.GridLines = true;
			this.lvTransformers.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvTransformers.Location = new System.Drawing.Point(214, 6);
			this.lvTransformers.Name = "lvTransformers";
			this.lvTransformers.Size = new System.Drawing.Size(244, 395);
			this.lvTransformers.TabIndex = 12;
			this.lvTransformers.UseCompatibleStateImageBehavior = false;
			this.lvTransformers.View = System.Windows.Forms.View.Details;

			this.cmSize.Text = "Size";
			this.cmhHV.Text = "HV";
			this.chmLV.Text = "LV";
			this.cmhMount.Text = "Mount";
			this.cmhWinding.Text = "Winding";

			this.lblMounting.Location = new System.Drawing.Point(106, 3);
			this.lblMounting.Name = "lblMounting";
			this.lblMounting.Size = new System.Drawing.Size(58, 18);
			this.lblMounting.TabIndex = 10;
			this.lblMounting.Text = "Mounting:";

			this.lblHV.Location = new System.Drawing.Point(6, 246);
			this.lblHV.Name = "lblHV";
			this.lblHV.Size = new System.Drawing.Size(24, 18);
			this.lblHV.TabIndex = 15;
			this.lblHV.Text = "HV:";

			this.txtLV.Location = new System.Drawing.Point(3, 135);
			this.txtLV.Name = "txtLV";
			this.txtLV.Size = new System.Drawing.Size(100, 20);
			this.txtLV.TabIndex = 2;
			this.txtLV.TabStop = false;
			this.txtLV.Text = "416";

			this.lblLV.Location = new System.Drawing.Point(6, 119);
			this.lblLV.Name = "lblLV";
			this.lblLV.Size = new System.Drawing.Size(21, 18);
			this.lblLV.TabIndex = 11;
			this.lblLV.Text = "LV:";

			this.txtSize.Location = new System.Drawing.Point(109, 135);
			this.txtSize.Name = "txtSize";
			this.txtSize.Size = new System.Drawing.Size(100, 20);
			this.txtSize.TabIndex = 1;
			this.txtSize.TabStop = false;
			this.txtSize.Text = "5";

			this.lblSize.Location = new System.Drawing.Point(106, 119);
			this.lblSize.Name = "lblSize";
			this.lblSize.Size = new System.Drawing.Size(28, 18);
			this.lblSize.TabIndex = 8;
			this.lblSize.Text = "Size:";

			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.Location = new System.Drawing.Point(324, 465);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 4;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);

			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.Location = new System.Drawing.Point(405, 465);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);

			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(492, 500);
			this.Controls.Add(this.tabItems);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmCreateReferences";
			this.RootElement.ApplyShapeToControl = true;
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Create References";
			((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lvWinding)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lvHV)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lvLV)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tabItems)).EndInit();
			this.tabItems.ResumeLayout(false);
			this.tbpOverheadLines.ResumeLayout(false);
			this.tbpOverheadLines.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.btnRemoveCable)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblV)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnAddCable)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVoltage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lbl3PhaseVoltage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbPhaseConductor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbNeutralConductor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblNeutralConductor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblPhaseConductor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gbxLayout)).EndInit();
			this.gbxLayout.ResumeLayout(false);
			this.gbxLayout.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picCables)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblm2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblm1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblCableSpacing)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblHeightAboveGround)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSpacing)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHeight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gbxArrangement)).EndInit();
			this.gbxArrangement.ResumeLayout(false);
			this.gbxArrangement.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkNeutral)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radTriangular)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radVertical)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radFlat)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radSinglePhase)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radTwoPhase)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radThreePhase)).EndInit();
			this.tbpTransformers.ResumeLayout(false);
			this.tbpTransformers.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.lvMounting)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lvSize)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnAddTransformer)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnRemoveTransformer)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHV)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblMounting)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblHV)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtLV)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblLV)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSize)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblSize)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnOK)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
