using System;
using System.Data.OleDb;
using System.Reflection;
using System.Runtime.Serialization;

namespace RENVAREN.User
{
	/// <summary>
	/// Makes the OLE DB connections of the old-file loader and the table, interval and ESRI imports.
	/// Where OLE DB is missing (Mono), the connection's constructor throws once the object exists,
	/// and that half-built object's finalizer throws again and ends the process; so the object is
	/// kept from finalizing until its constructor has run.
	/// </summary>
	public static class OleDbConnections
	{
		/// <summary>A connection with the given connection string; throws what its constructor throws.</summary>
		public static OleDbConnection Create(string connectionString)
		{
			OleDbConnection conn = (OleDbConnection)FormatterServices.GetUninitializedObject(typeof(OleDbConnection));
			GC.SuppressFinalize(conn);
			try
			{
				typeof(OleDbConnection).GetConstructor(new Type[] { typeof(string) }).Invoke(conn, new object[] { connectionString });
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
			GC.ReRegisterForFinalize(conn);
			return conn;
		}
	}
}
