using System.Windows.Forms;

namespace RENVAREN.Display
{
	/// <summary>
	/// This is a simple tool that lets a user drag the map around with the mouse,
	/// dragging the map uses the existing renders and before we come up with a 
	/// better solution, we just offset the images we have by the amount the
	/// mouse moved.  This means we don't wait until the next render to redraw
	/// the screen, and then in mouse up we just do a regular render.
	/// </summary>
	internal class DragTool : Tool
	{
		private System.Windows.Forms.Cursor mOpenHandCursor;
		private System.Windows.Forms.Cursor mClosedHandCursor;
		private bool mIsDragging;
		
		public DragTool(Map map) : base(map)
		{
			// Load the cursor images off our resources and create less cluttered Cursors
			System.Reflection.Assembly myAssembly = System.Reflection.Assembly.GetCallingAssembly();
			mOpenHandCursor = new System.Windows.Forms.Cursor(myAssembly.GetManifestResourceStream("RENVAREN.Display.Resources.OpenHand.cur"));
			mClosedHandCursor = new System.Windows.Forms.Cursor(myAssembly.GetManifestResourceStream("RENVAREN.Display.Resources.ClosedHand.cur"));
		}

		public override string Name
		{
			get{return "Drag";}
		}
		
		public override void OnActivate()
		{
			mMap.Cursor = mOpenHandCursor;
			mIsDragging = false;

			base.OnActivate ();
		}

		public override void OnMouseDown(MouseEventArgs e)
		{
			if(e.Button != MouseButtons.Left)
				return;
			
			// Starting a drag action
			mMap.Cursor = mClosedHandCursor;
			mIsDragging = true;

			// PreDrag, Drag and DragComplete run only between a left press and its release, in
			// that order.
			mMap.MapType.PreDrag(e);
		}

		public override void OnMouseUp(MouseEventArgs e)
		{
			if(!mIsDragging)
				return;
			
			mMap.Cursor = mOpenHandCursor;			
			mIsDragging = false;

			mMap.MapType.DragComplete(e);
		}

		public override void OnMouseMove(MouseEventArgs e)
		{
			if(!mIsDragging)
				return;

			mMap.MapType.Drag(e);
		}

		public override void OnDeactivate()
		{
			if(mIsDragging)
			{
				mIsDragging = false;
				// A drag cut short by deactivation gets no DragComplete; a full render redraws the
				// map instead.
				mMap.RenderMap(true);
			}

			base.OnDeactivate ();
		}
	}
}
