using RENVAREN.Display;

namespace RENVAREN.User
{
/// <summary>
/// Layer organize <c>DessObject</c>s such as <c>Node</c>, <c>Line</c>, and
/// <c>Transformer</c> into partitions for rendering and editing. All objects exist
/// on a layer, so deleting the system's last Layer is not allowed. When a new <c>
/// System</c>, is created, it has one layer named "Layer 1" and with
/// <c>Layer.ID</c> 1.
/// </summary>
public class DessLayer : Layer
{
	private MapLayer mMapLayer;

	protected internal DessLayer()
	{
		mMapLayer = new MapLayer();
		mMapLayer.Tag = this;
		// New layers are visible at every zoom, fully opaque, labelled and selectable.
		mMapLayer.Selectable = true;		// needed for mapinspector
		mMapLayer.Visibility = LayerVisibility.Anywhere;
		mMapLayer.Alpha = 255;
		mMapLayer.ShowLabels = true;
	}

	public override int ID
		{
		set
			{
			// Set both the map layer name and the layer ID since the layer name is
			// used in to connect the layer with the maplayer (see
			// MapInspector.FormationLayer() for example.
			base.ID = value;
			// The map layer name must be the ID as text, because that name is how a layer is tied
			// to its map layer.
			mMapLayer.Name = base.ID.ToString();
			}
		get {return base.ID;}
		}

	/// <summary>
	/// Some programs set layer voltage in 'kV' yet other programs don't and just display 'V'
	/// This allows either value to be displayed
	/// </summary>
	public string VoltageText
		{
		// Values above 1000 are shown in kV, otherwise in volts; for example 11000 gives "11 kV"
		// and 400 gives "400V".
		get {return (Voltage > 1000) ? string.Format("{0} kV", ((float)Voltage/1000d)) : string.Format("{0}V", Voltage);}
		}

	/// <summary>
	/// Returns the map layer that contains the display attributes for this Layer.
	/// </summary>
	public MapLayer MapLayer
		{ get { return mMapLayer; }}

	/// <summary>
	/// Set layer visibility.  A layer can be visible Everywhere or only at
	/// a certain zoom level <c>Layer.MinimumZoom</c> and <c>
	/// Layer.MaximumZoom</c>.
	/// </summary>
	public LayerVisibility Visibility
		{
		set
			{
			// Property-change notices are raised only when the value actually changes, and the
			// same holds for the setters below.
			if(mMapLayer.Visibility != value)
				{
				mMapLayer.Visibility = value;
				this.OnPropertyChanged();
				}
			}
		get {return mMapLayer.Visibility;}
		}

	/// <summary>
	/// The minimum zoom level when the Layer becomes visible. Overrides the
	/// zoom options specified for each object.
	/// </summary>
	[ValidRange(0.0, float.MaxValue)]
	public float MinimumZoom
		{
		set
			{
			if(mMapLayer.MinimumZoom != value)
				{
				mMapLayer.MinimumZoom = value;
				this.OnPropertyChanged();
				}
			}
		get {return mMapLayer.MinimumZoom;}
		}


	/// <summary>
	/// The maximum zoom level when the Layer becomes invisible. Overrides the
	/// zoom options specified for each object. A value of zero
	/// means no maximum.
	/// </summary>
	[ValidRange(0.0, float.MaxValue)]
	public float MaximumZoom
		{
		set
			{
			if(mMapLayer.MaximumZoom != value)
				{
				mMapLayer.MaximumZoom = value;
				this.OnPropertyChanged();
				}
			}
		get {return mMapLayer.MaximumZoom;}
		}

	/// <summary>
	/// True if objects on this layer can be selected by clicking.
	/// </summary>
	public bool Selectable
		{
		set
			{
			if(mMapLayer.Selectable != value)
				{
				mMapLayer.Selectable = value;
				this.OnPropertyChanged();
				}
			}
		get {return mMapLayer.Selectable;}
		}

	/// <summary>
	/// The opacity of objects displayed on this layer. 0 to 255.
	/// </summary>
	[ValidRange(0.0, 255.0)]
	public int Alpha
		{
		set
			{
			if(mMapLayer.Alpha != value)
				{
				mMapLayer.Alpha = value;
				this.OnPropertyChanged();
				}
			}
		get {return mMapLayer.Alpha;}
		}

	/// <summary>
	/// True if objects should be labled on this layer, or false if labels
	/// should not be shown. Overrides the zoom options on each object
	/// when false.
	/// </summary>
	public bool ShowLabels
		{
		set
			{
			if(mMapLayer.ShowLabels != value)
				{
				mMapLayer.ShowLabels = value;
				this.OnPropertyChanged();
				}
			}
		get {return mMapLayer.ShowLabels;}
		}

	public override DessObject Clone(PowerSystem destSystem)
		{
		Layer layer = (Layer)base.Clone(destSystem);
		// The base clone may return null, and that null is passed through.
		if((object)layer == null) return null;

		if(layer is DessLayer)
			((DessLayer)layer).mMapLayer = mMapLayer.Clone(false);

		return layer;
		}
	}
}
