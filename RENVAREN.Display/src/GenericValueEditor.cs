/*
 * Edits a single value as text. Typed text is parsed through the chosen converter when the box
 * loses focus or Enter is pressed, and the Value setter writes the formatted value back into the
 * box. Colour values also get a "..." button that opens a colour dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RENVAREN.Display
{
	/// <summary>
	/// Edits one value of EditedType as text; colours also get a button that opens a colour dialog
	/// </summary>
	public class GenericValueEditor : UserControl
	{
		private TextBox mText;
		private Button mButton;
		private Type mType = typeof(string);
		private object mValue;
		/// <summary>
		/// True while ShowValue writes the text box, so ParseText does nothing during that write.
		/// </summary>
		private bool mUpdating;

		public event EventHandler ValueChanged;

		public GenericValueEditor()
		{
			mText = new TextBox();
			mText.Dock = DockStyle.Fill;
			mText.Leave += delegate { ParseText(); };
			mText.KeyDown += delegate(object s, KeyEventArgs e) { if (e.KeyCode == Keys.Enter) ParseText(); };
			mButton = new Button();
			mButton.Text = "...";
			mButton.Width = 24;
			mButton.Dock = DockStyle.Right;
			mButton.Visible = false;
			mButton.Click += Button_Click;
			Controls.Add(mText);
			Controls.Add(mButton);
			Height = mText.Height;
		}

		/// <summary>
		/// The type of the value edited
		/// </summary>
		public Type EditedType
		{
			get { return mType; }
			set
			{
				mType = value ?? typeof(string);
				mButton.Visible = mType == typeof(Color);
				ShowValue();
			}
		}

		/// <summary>
		/// Converter between the value and its text; when null, the type's own converter is used
		/// </summary>
		public TypeConverter Converter { get; set; }

		private TypeConverter ConverterToUse
		{
			// The custom converter is used only if it can read strings and convert to EditedType;
			// otherwise the type's default converter is used.
			get { return Converter != null && Converter.CanConvertFrom(typeof(string)) && Converter.CanConvertTo(mType) ? Converter : TypeDescriptor.GetConverter(mType); }
		}

		public object Value
		{
			get { return mValue; }
			set
			{
				mValue = value;
				ShowValue();
				if (ValueChanged != null)
					ValueChanged(this, EventArgs.Empty);
			}
		}

		private void ShowValue()
		{
			mUpdating = true;
			mText.Text = mValue == null ? "" : ConverterToUse.ConvertToString(mValue);
			if (mValue is Color)
				mText.BackColor = (Color)mValue;
			mUpdating = false;
		}

		private void ParseText()
		{
			if (mUpdating)
				return;
			try
			{
				object v = ConverterToUse.ConvertFromString(mText.Text);
				// Skipping equal values keeps ValueChanged from firing on every focus leave when
				// nothing was edited.
				if (!Equals(v, mValue))
					Value = v;
			}
			catch (Exception)
			{
				// Text that fails to parse is replaced by the text of the last good value.
				ShowValue();
			}
		}

		private void Button_Click(object sender, EventArgs e)
		{
			using (ColorDialog dlg = new ColorDialog())
			{
				if (mValue is Color)
					dlg.Color = (Color)mValue;
				if (dlg.ShowDialog(this) == DialogResult.OK)
					Value = dlg.Color;
			}
		}
	}
}
