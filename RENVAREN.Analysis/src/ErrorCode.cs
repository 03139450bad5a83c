namespace RENVAREN
{
	/// <summary>
	/// Codes of the errors the analyses report (the id of an Error). The load flow also uses
	/// the literals 2001-2008 beside these.
	/// </summary>
	public static class ErrorCode
	{
		public const int UnexpectedException = 2000;
		public const int UnexpectedExceptionPrepLoadFlow = 2005;
		public const int UnexpectedExceptionOptimization = 2006;
	}
}
