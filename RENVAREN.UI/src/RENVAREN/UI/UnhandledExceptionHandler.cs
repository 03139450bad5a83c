/*
 * Turns an exception into a plain-text report and shows it in a modal FrmExceptionInfo dialog.
 * ErrorInfo builds the report from private helpers called in a fixed order: exception, stack,
 * current time, environment, then assemblies. Each helper catches its own failures and returns a
 * placeholder line, so one bad section does not lose the others. All members are static.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Reflection;

using RENVAREN;
using RENVAREN.Util;
using RENVAREN.User;
using RENVAREN.Analysis;
using RENVAREN.Display;

using DevComponents.DotNetBar;
using Bestcode.MathParser;

namespace RENVAREN.UI
{
	#region UnhandledExceptionHandler
	public class UnhandledExceptionHandler
	{
		private UnhandledExceptionHandler() {}

		/// <summary>
		/// Matches the ThreadExceptionEventHandler signature, so it can be attached to a
		/// thread-exception event. It passes false as the dialog's first argument, while the two
		/// methods below pass true.
		/// </summary>
		public static void ThreadException(object sender, ThreadExceptionEventArgs e)
		{
			FrmExceptionInfo frmInfo = new FrmExceptionInfo(false, ErrorInfo(e.Exception));
			frmInfo.ShowDialog();
		}

		public static void UnrecoverableException(Exception e)
		{
			FrmExceptionInfo frmInfo = new FrmExceptionInfo(true, ErrorInfo(e));
			frmInfo.ShowDialog();
		}

		public static void RecoverableException(Exception e)
		{
			FrmExceptionInfo frmInfo = new FrmExceptionInfo(true, ErrorInfo(e));
			frmInfo.ShowDialog();
		}

		//Return a string representation of all the error info
		public static string ErrorInfo(Exception e)
		{
			string cr = Environment.NewLine;
			string divider = "-------------------------------------------------------------";
			string reportLog = "";

			// The sections are appended one at a time so that, if a later step throws, the catch
			// can still return the earlier ones. With a null e, ExceptionInfo and StackInfo catch
			// the null dereference and return their placeholders, so a full report still comes
			// back.
			try
			{
				//Generate error report
				reportLog = "Error Information:" + cr + divider + cr + ExceptionInfo(e);
				reportLog += cr + "Stack:" + cr + divider + cr + StackInfo(e);
				reportLog += cr + "Time:" + cr + divider + cr + DateTime.Now.ToString() + cr;
				reportLog += cr + "Enivronment:" + cr + divider + cr + EnvironmentInfo();
				reportLog += cr + "Assemblies:" + cr + divider + cr + AssembliesInfo();
				
				return reportLog;
			}
			catch (Exception)
			{
				//If something went wrong and we have some of the info, return what we have
				if (reportLog.Length > 0) 
				{
					return "Limited info available:" + cr + cr + reportLog;
				}
					//Otherwise, return a message
				else if(e == null) return "No exception information";
				else return "No info available";
			}
		}

		private static string ExceptionInfo(Exception e)
		{
			string returnStr = "";

			try
			{
				returnStr = e.GetType().ToString() + ": " + e.Message + Environment.NewLine;

				// Only the immediate InnerException is reported, and deeper nesting is left out.
				if (e.InnerException != null)
					returnStr += e.InnerException.GetType().ToString() + ": " + e.InnerException.Message + Environment.NewLine;

				returnStr += "Location: " + e.Source + Environment.NewLine;

				return returnStr;
			}
			catch (Exception)
			{
				return "No exception information available" + Environment.NewLine;
			}
		}

		private static string StackInfo(Exception e)
		{
			try
			{
				// When an inner exception exists, only its stack trace is shown and the outer
				// exception's trace is dropped.
				if (e.InnerException == null)
					return e.StackTrace + Environment.NewLine;
				else
					return e.InnerException.StackTrace + Environment.NewLine;
			}
			catch (Exception)
			{
				return "No stack information available" + Environment.NewLine;
			}
		}

		private static string EnvironmentInfo()
		{
			try
			{
				// If any property read throws, the lines already built are discarded and the
				// single placeholder is returned instead.
				string returnStr = "Current Directory: " + Environment.CurrentDirectory + Environment.NewLine;
				returnStr += "Program Files: " + Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + Environment.NewLine;
				returnStr += "System Directory: " + Environment.SystemDirectory + Environment.NewLine;
				returnStr += "Domain: " + Environment.UserDomainName + Environment.NewLine;
				returnStr += "User: " + Environment.UserName + Environment.NewLine;
				returnStr += "Runtime Version: " + Environment.Version.ToString() + Environment.NewLine;
				returnStr += "Operating System: " + Environment.OSVersion.ToString() + Environment.NewLine;
				// WorkingSet is in bytes, so this prints kilobytes with no unit; e.g. 52428800
				// bytes prints 51200.
				returnStr += "Memory: " + (Environment.WorkingSet / 1024).ToString() + Environment.NewLine;

				return returnStr;
			}
			catch (Exception)
			{
				return "No environment information available" + Environment.NewLine;
			}
		}

		private static string AssembliesInfo()
		{
			string returnStr = "";

			// Each type identifies the assembly it lives in. The extra newline leaves a blank line
			// between entries.
			returnStr = AssemblyInfo(typeof(Node)) + Environment.NewLine;
			returnStr += AssemblyInfo(typeof(LoadFlowNode)) + Environment.NewLine;
			returnStr += AssemblyInfo(typeof(MapObject)) + Environment.NewLine;
			returnStr += AssemblyInfo(typeof(DessNode)) + Environment.NewLine;
			returnStr += AssemblyInfo(typeof(XmlFunc)) + Environment.NewLine;
			returnStr += AssemblyInfo(typeof(MathParser)) + Environment.NewLine;
			returnStr += AssemblyInfo(typeof(Bar)) + Environment.NewLine;

			return returnStr;
		}

		private static string AssemblyInfo(Type sampleType)
		{
			string returnStr = "";

			try
			{
				// This check comes first because Assembly.GetAssembly throws for a null type.
				if (sampleType == null) return "Unknown type" + Environment.NewLine;

				Assembly assembly = Assembly.GetAssembly(sampleType);
				if (assembly == null) return "No assembly info for: " + sampleType.ToString() + Environment.NewLine;

				returnStr = "Name: " + assembly.FullName + Environment.NewLine;
				returnStr += "Location: " + assembly.Location + Environment.NewLine;

				// If this throws, the Name and Location lines already in returnStr are kept and
				// the fallback is appended. An empty Location, for example, makes the FileInfo
				// constructor throw.
				FileInfo file = new FileInfo(assembly.Location);

				// There is no newline after Date, so Date and Size share one line. Size is the
				// file length in bytes.
				returnStr += "Date: " + file.CreationTime.ToString();

				returnStr += "  Size: " + file.Length.ToString() + Environment.NewLine;
			}
			catch (Exception)
			{
				returnStr += "File info unknown" + Environment.NewLine;
			}

			return returnStr;
		}
	}
	#endregion
}
