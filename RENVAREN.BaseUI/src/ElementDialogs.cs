using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace RENVAREN.BaseUI
{
	/// <summary>
	/// Edit dialog laid out from the object's descriptor: a row per property, a control tagged
	/// with the property's name (check box for flags, drop-down for enums and references, label
	/// for the ID and nodes, text box otherwise), which FrmBaseEdit fills and reads back. A
	/// [Flags] enum gets a check box per value, a daily curve a bar graph. Properties of other
	/// object types are not shown.
	/// </summary>
	public class FrmFieldsEdit : FrmBaseEdit
	{
		private Panel pnlFields;
		private Dictionary<string, List<RadCheckBox>> mFlags = new Dictionary<string, List<RadCheckBox>>();

		public FrmFieldsEdit()
		{
			pnlFields = new Panel { Dock = DockStyle.Fill, AutoScroll = true };
			Controls.Add(pnlFields);
			pnlFields.BringToFront();
		}

		protected override void OnLoadData()
		{
			Text = mObjDesc.DisplayName;
			pnlFields.Controls.Clear();
			mFlags.Clear();
			int y = 10;
			foreach (PropertyDescriptor pd in mObjDesc.GetProperties())
			{
				Control c = FieldFor(pd);
				if (c == null)
					continue;
				pnlFields.Controls.Add(new RadLabel { Text = pd.DisplayName + ":", Location = new Point(12, y + 2), AutoSize = true });
				c.Location = new Point(180, y);
				c.Name = pd.Name;
				pnlFields.Controls.Add(c);
				y += c.Height + 8;
			}
			ClientSize = new Size(ClientSize.Width, Math.Min(600, y + 52));
			base.OnLoadData();
			// A daily curve is drawn from a copy, which dragging a bar edits; OK stores the copy.
			foreach (Control c in pnlFields.Controls)
				if (c is GraphControl)
				{
					GraphControl g = (GraphControl)c;
					Curve2D curve = (Curve2D)g.Tag;
					curve.Curve = (RENVAREN.Detailed.DailyCurve)((RENVAREN.Detailed.DailyCurve)GetNewValue((string)curve.Tag)).Clone();
					g.Curves.Add(curve);
					g.ActiveCurve = curve;
					g.Maximum = Math.Max(1f, curve.Curve.Maximum);
				}
			foreach (KeyValuePair<string, List<RadCheckBox>> kv in mFlags)
			{
				int v = Convert.ToInt32(GetOriginalValue(kv.Key));
				foreach (RadCheckBox cb in kv.Value)
					cb.Checked = (v & (int)cb.Tag) == (int)cb.Tag;
			}
		}

		private Control FieldFor(PropertyDescriptor pd)
		{
			Type t = pd.Type;
			if (t == typeof(RENVAREN.Detailed.DailyCurve))
				return new GraphControl { Size = new Size(220, 90), Tag = new Curve2D(null) { Tag = pd.Name } };
			if (pd.Name == "ID" || typeof(Node).IsAssignableFrom(t))
				return new RadLabel { Tag = pd.Name, AutoSize = true };
			if (!pd.PropertyInfo.CanWrite)
				return null;
			if (t == typeof(bool))
				return new RadCheckBox { Tag = pd.Name, Size = new Size(200, 18) };
			if (t.IsEnum && t.IsDefined(typeof(FlagsAttribute), false))
				return FlagsField(pd);
			if (t.IsEnum || pd.ObjectDescriptor != null && (pd.ObjectDescriptor.InternalType & DescObjType.Reference) > 0)
				return new RadDropDownList { Tag = pd.Name, Size = new Size(200, 20), DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList };
			if (t.IsPrimitive || t == typeof(string) || t == typeof(decimal))
				return new RadTextBox { Tag = pd.Name, Size = new Size(200, 20) };
			return null;
		}

		private Control FlagsField(PropertyDescriptor pd)
		{
			Panel p = new Panel { Size = new Size(220, 0) };
			List<RadCheckBox> boxes = new List<RadCheckBox>();
			foreach (object v in Enum.GetValues(pd.Type))
			{
				int bits = Convert.ToInt32(v);
				if (bits == 0 || (bits & (bits - 1)) != 0)
					continue;   // single flags only
				RadCheckBox cb = new RadCheckBox { Text = v.ToString(), Name = v.ToString(), Tag = bits, Location = new Point((boxes.Count % 2) * 110, (boxes.Count / 2) * 20), Size = new Size(108, 18) };
				boxes.Add(cb);
				p.Controls.Add(cb);
			}
			p.Height = ((boxes.Count + 1) / 2) * 20;
			mFlags[pd.Name] = boxes;
			return p;
		}

		protected override void OnSaveData()
		{
			base.OnSaveData();
			foreach (Control c in pnlFields.Controls)
				if (c is GraphControl)
					SetNewValue((string)((Curve2D)c.Tag).Tag, ((Curve2D)c.Tag).Curve);
			foreach (KeyValuePair<string, List<RadCheckBox>> kv in mFlags)
			{
				int v = 0;
				foreach (RadCheckBox cb in kv.Value)
					if (cb.Checked)
						v |= (int)cb.Tag;
				SetNewValue(kv.Key, Enum.ToObject(GetOriginalValue(kv.Key).GetType(), v));
			}
		}
	}

	internal class FrmCapacitor : FrmFieldsEdit { }
	internal class FrmMotorGenerator : FrmFieldsEdit { }
	internal class FrmReactor : FrmFieldsEdit { }
	internal class FrmSwitch : FrmFieldsEdit { }
	internal class FrmMeter : FrmFieldsEdit { }
	internal class FrmComponent : FrmFieldsEdit { }
	internal class FrmSeason : FrmFieldsEdit { }
	internal class FrmWeek : FrmFieldsEdit { }
	internal class FrmComponentInfo : FrmFieldsEdit { }
	internal class FrmCharacteristicsInfo : FrmFieldsEdit { }
}
