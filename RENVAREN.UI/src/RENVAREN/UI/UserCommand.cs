/*
 * Wraps a toolbar or menu ButtonItem so callers can work with its name, text, state, image,
 * tooltip and tag through one object; every property reads or writes the wrapped item directly.
 */
using DevComponents.DotNetBar;

namespace RENVAREN.UI
{
	public class UserCommand
	{
    private ButtonItem mItem;

    public UserCommand(string name, string text, object tag)
    {
      mItem = new ButtonItem(name, text);
      mItem.Tag = tag;
    }

    public UserCommand(string name, string text)
    {
      mItem = new ButtonItem(name, text);
    }

	  /// <summary>
	  /// Wraps an existing item rather than creating one, so changes made through this wrapper show
	  /// on the live button; several wrappers can share one item.
	  /// </summary>
	  internal UserCommand(ButtonItem item)
		{
			mItem = item;
		}

    public string Name
    {
      get {return mItem.Name;}
    }

    public string Text
    {
      get {return mItem.Text;}
      set {mItem.Text = value;}
    }

    public bool Enabled
    {
      get {return mItem.Enabled;}
      set {mItem.Enabled = value;}
    }

    public bool Visible
    {
      get {return mItem.Visible;}
      set {mItem.Visible = value;}
    }

		public bool BeginGroup
    {
      get {return mItem.BeginGroup;}
      set {mItem.BeginGroup = value;}
    }

    public System.Drawing.Image Image
    {
      get {return mItem.Image;}
      set {mItem.Image = value;}
    }

    public string Tooltip
    {
      get {return mItem.Tooltip;}
      set {mItem.Tooltip = value;}
    }

    public object Tag
    {
      get {return mItem.Tag;}
      set {mItem.Tag = value;}
    }

		public ButtonItem ButtonItem
		{
			get {return mItem;}
		}
  }
}
