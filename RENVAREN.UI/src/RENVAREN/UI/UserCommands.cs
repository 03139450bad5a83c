/*
 * Connects a command bar manager's buttons to a set of command events. Add places a button under a
 * named bar or menu item, optionally before a sibling, and raises CommandAdded. Remove and the
 * indexer find buttons by name and return fresh UserCommand wrappers. A click runs
 * CommandBeforeClick, then CommandClick and CommandAfterClick unless a before handler cancels.
 * Idle time raises CommandUpdate until the bar manager is disposed.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using DevComponents.DotNetBar;

namespace RENVAREN.UI
{
	public class UserCommands
	{
    private DotNetBarManager mBarManager;

    public event UserCommandEventHandler CommandBeforeClick;
    public event UserCommandEventHandler CommandClick;
    public event UserCommandEventHandler CommandAfterClick;
    public event EventHandler CommandUpdate;
		public event UserCommandEventHandler CommandAdded;
    
    public UserCommands(DotNetBarManager barManager)
    {
      mBarManager = barManager;
      mBarManager.ItemClick += new EventHandler(mBarManager_ItemClick);
      Application.Idle += new EventHandler(Application_Idle);
      // One process can hold several main windows (view tabs, hosted controls); a closed one's
      // commands stop updating with it.
      mBarManager.Disposed += delegate { Application.Idle -= new EventHandler(Application_Idle); };
    }

    public void Add(UserCommand cmd, string parent)
    {
      Add(cmd, parent, null);
    }

		public void Add(UserCommand cmd, string parent, string nextItem)
    {
      SubItemsCollection parentSubItems = null;
      // The parent is looked up first as a bar name and then as an item anywhere; if neither
      // matches, an ArgumentOutOfRangeException is thrown before anything is added.
      Bar parentBar = mBarManager.Bars[parent];
      if (parentBar != null)
        parentSubItems = parentBar.Items;
      else
      {
        BaseItem parentItem = mBarManager.GetItem(parent, true);
        if (parentItem != null)
          parentSubItems = parentItem.SubItems;
        else
          throw new ArgumentOutOfRangeException("parent", parent, "Cannot find parent menu or toolbar");
      }
        
		  if (nextItem == null)
      {
        parentSubItems.Add(cmd.ButtonItem);
		if(CommandAdded != null)
		  CommandAdded(this, new UserCommandEventArgs(cmd, parent));
      }
		  else
      {
				// The new command goes at the index of the named sibling, so it appears just
				// before it; if there is no match, nothing is added and an exception is thrown.
				for (int i = 0; i < parentSubItems.Count; i++)
					if(parentSubItems[i].Name == nextItem)
					{
						parentSubItems.Add(cmd.ButtonItem, i);
						if(CommandAdded != null)
						  CommandAdded(this, new UserCommandEventArgs(cmd, parent));
						return;
					}
				throw new ArgumentOutOfRangeException("nextItem", nextItem, "Cannot find location to insert new command");
      }
    }

    public UserCommand Remove(string name)
    {
      ButtonItem foundItem = null;
      BaseItem item;
      // Keeps removing items with this name until none is found, then returns a wrapper for the
      // last one removed, or null if there was none.
      do
      {
        item = mBarManager.GetItem(name);
        if (item != null)
        {
          // A same-named item that is not a button stops the loop and returns null; items already
          // removed stay removed.
          if (!(item is ButtonItem))
            return null;

          foundItem = item as ButtonItem;

          BaseItem parent = item.Parent;
          if (parent != null)
            parent.SubItems.Remove(name);
          else
          {
            Bar bar = mBarManager.GetItemBar(item);
            if (bar != null)
              bar.Items.Remove(name);
          }
        }
      }
      while (item != null);

      return foundItem == null ? null : new UserCommand(foundItem as ButtonItem);
    }

    public UserCommand this[string name]
    {
      get
      {
        // Any exception from the lookup gives null, as does finding an item that is not a button.
        try
        {
          BaseItem item = mBarManager.GetItem(name, true);
          return (item != null && (item is ButtonItem)) ? new UserCommand(item as ButtonItem) : null;
        }
        catch
        {
          return null;
        }
      }
    }

    internal bool OnBeforeCommand(UserCommand cmd)
    {
      // Cancel starts false; a before handler sets it to true to stop the click, and the method
      // then returns false.
      UserCommandEventArgs e = new UserCommandEventArgs(cmd, false);
      if (CommandBeforeClick != null)
        CommandBeforeClick(this, e);
      return ! e.Cancel;
    }

    internal void OnCommand(UserCommand cmd)
    {
      if (CommandClick != null)
        CommandClick(this, new UserCommandEventArgs(cmd));
    }

    internal void OnAfterCommand(UserCommand cmd)
    {
      if (CommandAfterClick != null)
        CommandAfterClick(this, new UserCommandEventArgs(cmd));
    }

    private void mBarManager_ItemClick(object sender, EventArgs e)
    {
      if (!(sender is ButtonItem))
        return;
      
      try
      {
        // Each click makes a new wrapper for the clicked button, so wrappers from separate clicks
        // are different objects for the same button.
        UserCommand cmd = new UserCommand((sender as ButtonItem));
        if (! OnBeforeCommand(cmd))
          return;
        OnCommand(cmd);
        OnAfterCommand(cmd);
      }
      catch (Exception dex)
      {
        // An exception from any handler is shown in a message box naming the button and is not
        // rethrown.
        System.Windows.Forms.MessageBox.Show(
          string.Format("An error occurred in the program:\nUser Command: {0}\nError: {1}\nPlease contact Fenterix Corporation for assistance.",
					(sender as ButtonItem).Name,
          dex.Message),
          "User Command Error",
          System.Windows.Forms.MessageBoxButtons.OK,
          System.Windows.Forms.MessageBoxIcon.Exclamation
          );
      }
    }

    private void Application_Idle(object sender, EventArgs e)
    {
      // Raised each time the application's message loop goes idle.
      if (CommandUpdate != null)
        CommandUpdate(this, new EventArgs());
    }
	}

  /// <summary>
  /// Parent is only set by the constructor used for CommandAdded, and Cancel is only read after
  /// CommandBeforeClick.
  /// </summary>
  public class UserCommandEventArgs : EventArgs
  {
    public UserCommand Command;
    public bool Cancel;
    public string Parent;

    public UserCommandEventArgs(UserCommand cmd)
    {
      Command = cmd;
      Cancel = false;
    }

    public UserCommandEventArgs(UserCommand cmd, bool cancel)
    {
      Command = cmd;
      Cancel = cancel;
    }
    
		public UserCommandEventArgs(UserCommand cmd, string p)
    {
      Command = cmd;
      Parent = p;
    }
  }
}
