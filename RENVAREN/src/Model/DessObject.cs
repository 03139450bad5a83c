using System;
using System.Collections;

namespace RENVAREN
{
	/// <summary>
	/// Root of every object a PowerSystem owns (nodes, lines, elements, references). An object
	/// belongs to a system once it has been added to one of the system's collections; property
	/// changes are then reported to that system.
	/// </summary>
	public abstract class DessObject
	{
		private int mID;
		private int mFlag;
		internal PowerSystem mSystem;

		protected internal DessObject()
		{
		}

		public abstract DessObjectType ObjectType { get; }

		public abstract int SubType { get; }

		public virtual int ID
		{
			get { return mID; }
			set { mID = value; }
		}

		/// <summary>Free marker for algorithms; copied by Clone.</summary>
		public int Flag
		{
			get { return mFlag; }
			set { mFlag = value; }
		}

		/// <summary>The system this object was added to, or null.</summary>
		internal PowerSystem OwnerSystem
		{
			get { return mSystem; }
		}

		public void OnPropertyChanged()
		{
			OnPropertyChanged(0);
		}

		public void OnPropertyChanged(int flags)
		{
			if (mSystem != null)
				mSystem.RaisePropertyChanged(this, flags);
		}

		/// <summary>
		/// Creates the matching object in destSystem through its factory. Derived classes copy
		/// their own state and rebind links by ID; null means a link is missing in destSystem.
		/// </summary>
		public abstract DessObject Clone(PowerSystem destSystem);

		public override string ToString()
		{
			return GetType().Name + " " + mID;
		}
	}

	/// <summary>Plain ordered list of system objects.</summary>
	public class DessObjectCollection : CollectionBase
	{
		public DessObjectCollection()
		{
		}

		public DessObject this[int index]
		{
			get { return (DessObject)List[index]; }
			set { List[index] = value; }
		}

		public int Add(DessObject obj)
		{
			return List.Add(obj);
		}

		public void AddRange(DessObjectCollection objs)
		{
			foreach (DessObject obj in objs)
				List.Add(obj);
		}

		public void Remove(DessObject obj)
		{
			List.Remove(obj);
		}

		public bool Contains(DessObject obj)
		{
			return List.Contains(obj);
		}

		public bool ContainsType(ElementType type)
		{
			return GetFirstOccurance((int)type) != null;
		}

		/// <summary>First element of the given sub-type, or null.</summary>
		public DessObject GetFirstOccurance(int subType)
		{
			foreach (DessObject obj in List)
				if (obj is Element && obj.SubType == subType)
					return obj;
			return null;
		}

		public Element GetFirstOccurance(ElementType type)
		{
			return (Element)GetFirstOccurance((int)type);
		}
	}

	public class DessObjectEventArgs : EventArgs
	{
		private DessObject mObject;

		public DessObjectEventArgs(DessObject obj)
		{
			mObject = obj;
		}

		public DessObject DessObject
		{
			get { return mObject; }
		}
	}

	public class DessObjectPropArgs : DessObjectEventArgs
	{
		/// <summary>Flag: the change moved the object's map geometry.</summary>
		public const int Geometry = 1;

		public DessObjectPropArgs(DessObject obj) : base(obj)
		{
		}
	}

	public delegate void DessObjectEventHandler(object sender, DessObjectEventArgs e);

	public delegate void DessObjectPropertyEventHandler(object sender, DessObjectPropArgs e);

	/// <summary>Orders system objects by ID.</summary>
	public class DessObjectIDComparer : IComparer
	{
		public int Compare(object x, object y)
		{
			return ((DessObject)x).ID.CompareTo(((DessObject)y).ID);
		}
	}
}
