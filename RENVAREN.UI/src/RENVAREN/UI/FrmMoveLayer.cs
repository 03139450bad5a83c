/*
 * Lists every reference of the layer type in the constructor. On OK it passes the selected objects
 * and the chosen layer to MoveNodes, which issues one EditObjectCommand per node through the
 * command manager. MoveNodes is public and static, so it can also be called without showing the
 * dialog. Objects that are not nodes, and nodes already on the chosen layer, are skipped.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using RENVAREN.User;
using RENVAREN.Util;

namespace RENVAREN.UI
{
	/// <summary>
	/// Moves the selected nodes (and so the lines between them) to another electrical layer, as one
	/// undoable edit per node.
	/// </summary>
	public class FrmMoveLayer : Form
	{
		private Manager mManager;
		private ListBox lstLayers = new ListBox();

		public FrmMoveLayer(Manager manager)
		{
			mManager = manager;
			Text = "Move Between Layers";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(280, 250);
			Label l = new Label();
			l.Text = "Move the selected nodes to layer:";
			l.SetBounds(12, 10, 256, 18);
			lstLayers.SetBounds(12, 30, 256, 170);
			Button ok = new Button(), cancel = new Button();
			ok.Text = "OK"; ok.SetBounds(112, 214, 75, 24); ok.Click += btnOK_Click;
			cancel.Text = "Cancel"; cancel.SetBounds(193, 214, 75, 24); cancel.DialogResult = DialogResult.Cancel;
			AcceptButton = ok;
			CancelButton = cancel;
			Controls.AddRange(new Control[] { l, lstLayers, ok, cancel });
			// Each list item holds the Layer itself as its value, and btnOK_Click reads it back
			// from there.
			foreach (Layer layer in manager.System.References.Values(ReferenceType.Layer))
				lstLayers.Items.Add(new ListItem(layer.ToString(), layer));
		}

		/// <summary>Moves the nodes among objs to the layer; returns how many moved.</summary>
		public static int MoveNodes(Manager manager, ICollection objs, Layer layer)
		{
			int count = 0;
			ObjectDescriptor desc = ((PowerSystem)manager.System).Descriptor.GetDescriptor(typeof(DessNode));
			PropertyDescriptor prop = desc.GetProperty("LayerRef");
			// Enumerates a copy, so the loop does not depend on objs staying unchanged while the
			// commands run.
			foreach (object obj in new ArrayList(objs))
			{
				DessNode node = obj as DessNode;
				if (node == null || node.LayerRef == layer)
					continue;
				// The old layer is recorded beside the new one for undo. For example, three
				// selected nodes with one already on the layer give two commands and a result of
				// 2.
				manager.CommandManager.Do(new EditObjectCommand(node, desc, prop, node.LayerRef, layer, manager.Map));
				count++;
			}
			return count;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// With no layer chosen, OK does nothing and the dialog stays open.
			if (lstLayers.SelectedItem == null)
				return;
			MoveNodes(mManager, mManager.System.SelectedObjects, (lstLayers.SelectedItem as ListItem).Value as Layer);
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
