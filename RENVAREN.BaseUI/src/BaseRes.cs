using System.Drawing;
using System.Reflection;

namespace RENVAREN.Util
{
	/// <summary>
	/// Texts and the dialog icon of the edit dialogs (part RENVAREN.BaseUI, its only user).
	/// Names ending in C carry a colon; _0, _01... name the format placeholders.
	/// </summary>
	public static class BaseRes
	{
		/// <summary>
		/// Created on first read of DessDialogIcon and kept for the life of the process, so every
		/// caller gets the same instance.
		/// </summary>
		private static Icon mDialogIcon;

		/// <summary>The icon the dialogs show (Resources/Blank.ico, embedded).</summary>
		public static Icon DessDialogIcon
		{
			get
			{
				// Only the first read loads the resource. The name is the assembly's default
				// namespace plus the folder path, so renaming Blank.ico, its folder or the
				// namespace makes GetManifestResourceStream return null.
				if (mDialogIcon == null)
					using (var s = Assembly.GetExecutingAssembly().GetManifestResourceStream("RENVAREN.BaseUI.Resources.Blank.ico"))
						mDialogIcon = new Icon(s);
				return mDialogIcon;
			}
		}

		public static string AValueSmallerThan { get { return "A value smaller than 1.0 can be used to represent the increased sensitivity of a partially melted fuse."; } }
		public static string Cancel { get { return "Cancel"; } }
		public static string ClearCurveBtn { get { return "Clear Curve..."; } }
		public static string ContinuousRange { get { return "Continuous Range"; } }
		public static string CTRatioC { get { return "CT Ratio:"; } }
		public static string CurrentAmps { get { return "Current (amps)"; } }
		public static string CurrentAmpsPerMult { get { return "Current (amps/multiple)"; } }
		public static string Current_Multiple { get { return "Current Multiple:"; } }
		public static string CurveElementC { get { return "Curve Element:"; } }
		public static string DataError { get { return "Data Error"; } }
		public static string DescriptionC { get { return "Description:"; } }
		public static string DevCurveElmts { get { return "Device Curve Elements:"; } }
		public static string DeviceType { get { return "Device Type:"; } }
		public static string Digitized { get { return "Digitized"; } }
		public static string Edit { get { return "Edit"; } }
		public static string EditError { get { return "Edit Error"; } }
		public static string Equation { get { return "Equation"; } }
		/// <summary>
		/// {0} takes the property's display name and {1} the reason. DialogManager.Validate builds
		/// the same text from its own literals, so a change here does not reach it.
		/// </summary>
		public static string ErrorEditing_01 { get { return "Error editing '{0}'. {1}"; } }
		public static string FinalLockoutCurve { get { return "Final / Lockout Curve:"; } }
		public static string Fuse { get { return "Fuse"; } }
		public static string FuseCurrentModifier { get { return "Fuse Current Modifier"; } }
		public static string GraphRangeD { get { return "Scale..."; } }
		public static string Ground { get { return "Ground"; } }
		public static string Help { get { return "Help"; } }
		public static string ID { get { return "ID:"; } }
		public static string Inst { get { return "Instantaneous"; } }
		public static string InstGrd50N { get { return "Instantaneous Ground (50N)"; } }
		public static string InstPh50P { get { return "Instantaneous Phase (50P)"; } }
		public static string InvalidValue { get { return "Invalid Value"; } }
		public static string InvalidValue_0 { get { return "Invalid value '{0}'"; } }
		public static string InverseTimeGrd51N { get { return "Inverse Time Ground (51N)"; } }
		public static string InverseTimePh51P { get { return "Inverse Time Phase (51P)"; } }
		public static string InvTime { get { return "Inverse Time"; } }
		public static string Lockout { get { return "Lockout"; } }
		/// <summary>
		/// Read together with UpperPartOfCTValid: a lower part of 5 allows an upper part from 5 to
		/// 5000.
		/// </summary>
		public static string LowerPartOfCTValid { get { return "The lower part of the CT ratio must be between 1 and 20."; } }
		public static string MeltCurveBtn { get { return "Melt Curve..."; } }
		public static string Multiple { get { return "Multiple:"; } }
		public static string Name { get { return "Name"; } }
		public static string Node { get { return "Node:"; } }
		public static string None { get { return "None"; } }
		public static string OK { get { return "OK"; } }
		public static string Operation { get { return "Operation"; } }
		public static string OperationType { get { return "Operation Type"; } }
		public static string PermanentLockoutSetting { get { return "Permanent Lockout Setting"; } }
		public static string Phase { get { return "Phase"; } }
		public static string Phasing { get { return "Phasing"; } }
		public static string ProtectionCoordination { get { return "Protection Coordination"; } }
		public static string ProtectionData { get { return "Protection Data"; } }
		public static string ProtectionReferenceData { get { return "Protection Reference Data"; } }
		public static string Reclose { get { return "Reclose"; } }
		public static string RecloseCurveOpt { get { return "Reclose Curve (optional):"; } }
		public static string RecloseSetting { get { return "Reclose Setting"; } }
		public static string Recloser { get { return "Recloser"; } }
		public static string RecloserCurves { get { return "Recloser Curves"; } }
		public static string RecloserCurvesC { get { return "Recloser Curves:"; } }
		public static string ReferenceDataNoCurveElmtValid { get { return "The reference data has no curve elements. Add curve elements to the protection reference data first."; } }
		public static string Relay { get { return "Relay"; } }
		public static string RelayElements { get { return "Relay Elements"; } }
		public static string RelayElmtSetting { get { return "Relay Element Setting"; } }
		/// <summary>
		/// Five placeholders. {0} leads, {1} and {2} print the two CT ratio parts as written, then
		/// tap and time dial, e.g. "51P: CT 600/5, Tap 4, Time Dial 2".
		/// </summary>
		public static string RelaySettingStr_01234 { get { return "{0}: CT {1}/{2}, Tap {3}, Time Dial {4}"; } }
		public static string Save { get { return "Save"; } }
		public static string Settings { get { return "Settings"; } }
		public static string SettingType { get { return "Setting Type"; } }
		public static string SpecifiedValues { get { return "Specified Values"; } }
		public static string TapSettingC { get { return "Tap Setting:"; } }
		/// <summary>
		/// The ranges in these messages are text only. Keep them in line with the checks that
		/// report them.
		/// </summary>
		public static string TapSettingMustBeValid { get { return "The tap setting must be between 0.01 and 1000."; } }
		public static string TimeCurrentCurves { get { return "Time - Current Curves"; } }
		public static string TimeDialC { get { return "Time Dial:"; } }
		public static string TimeDialMustBeValid { get { return "The time dial must be between 0.01 and 100."; } }
		public static string TimeDialRange { get { return "Time Dial Range"; } }
		public static string TimeS { get { return "Time (sec)"; } }
		public static string Type { get { return "Type"; } }
		/// <summary>
		/// Ends in a colon and a space so that further text can follow directly.
		/// </summary>
		public static string UpperPartOfCTValid { get { return "The upper part of the CT ratio must be at least the lower part and at most 1000 times it: "; } }
		public static string ValueForFuseCurrentValid { get { return "The fuse current multiple must be between 0.01 and 1000."; } }
		public static string ValueForRecloserCurrentValid { get { return "The recloser current multiples must be between 0.01 and 1000."; } }
	}
}
