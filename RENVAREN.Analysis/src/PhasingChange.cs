namespace RENVAREN.Analysis
{
	/// <summary>Representation of changing the phases on a particular phase</summary>
	class PhasingChange
	{
		private PhaseType[] mChanges;

		/// <summary>Empty change</summary>
		public PhasingChange()
		{
			mChanges = new PhaseType[3];
		}

		/// <summary>Full change</summary>
		/// <param name="newA">New phase for A</param>
		/// <param name="newB">New phase for B</param>
		/// <param name="newC">New phase for C</param>
		public PhasingChange(PhaseType newA, PhaseType newB, PhaseType newC)
		{
			mChanges = new PhaseType[3] { newA, newB, newC };
		}

		public PhaseType this[int index]
		{
			get { return mChanges[index]; }
		}

		/// <param name="newIndex">The corresponding phase after the change</param>
		/// <returns>The original phase index or -1 if there is none</returns>
		public int FromPhaseIndex(int newIndex)
		{
			for (int i = 0; i < 3; i++)
				if (mChanges[i] != PhaseType.None && Phasing.ToIndex(mChanges[i]) == newIndex)
					return i;
			return -1;
		}

		/// <summary>Get the old phasing for the change</summary>
		public Phasing OldPhasing
		{
			get
			{
				Phasing retVal = new Phasing(PhaseType.None);
				if (mChanges[0] != PhaseType.None)
					retVal |= PhaseType.A;
				if (mChanges[1] != PhaseType.None)
					retVal |= PhaseType.B;
				if (mChanges[2] != PhaseType.None)
					retVal |= PhaseType.C;
				return retVal;
			}
		}

		/// <summary>Get the new phasing for the change</summary>
		public Phasing NewPhasing
		{
			get
			{
				return mChanges[0] | mChanges[1] | mChanges[2];
			}
		}

		/// <returns>The reverse change</returns>
		public PhasingChange Reverse()
		{
			PhasingChange other = new PhasingChange();

			// reverse all of the changes
			if (mChanges[0] != PhaseType.None)
				other.mChanges[Phasing.ToIndex(mChanges[0])] = PhaseType.A;
			if (mChanges[1] != PhaseType.None)
				other.mChanges[Phasing.ToIndex(mChanges[1])] = PhaseType.B;
			if (mChanges[2] != PhaseType.None)
				other.mChanges[Phasing.ToIndex(mChanges[2])] = PhaseType.C;

			return other;
		}
	}
}
