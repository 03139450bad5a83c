/*
 * Startup runs the native protection check, then verifies the developer ID and reads the product
 * key before any of the editor is built. The first two failures stop the process with the
 * library's return code as exit code; a product key failure only shows a message. After that a
 * protection timer starts, an unhandled UI exception handler is attached, the Manager is built,
 * and command line files are opened before the message loop runs the Manager's main form.
 * CopyMinder holds the native cm.dll imports, which report failure as a nonzero int, and ErrorText
 * turns those ints into messages.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Text;
using System.Runtime.InteropServices;

namespace RENVAREN.Editor
{

	//Class EditorApp -
	// Started life as main interface from the .Net environment to the ControlLib and VB Dessnoi.dll
	// Now mostly instantiates and hands off to the Manager who controls virtually the entire operation
	// also hosts the copy minder .dll imports

	public class EditorApp
	{
		/// <summary>
		/// Windows Forms needs a single-threaded apartment on the UI thread for COM-based features
		/// such as the clipboard and drag and drop.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			Application.EnableVisualStyles();
			// This must come before any window is created, which includes the error message boxes
			// below; once a window exists this call throws.
			Application.SetCompatibleTextRenderingDefault(false);

			int ret;
	
            // Option 0 is CheckProtectionOptions.CopyMinderDefault; every cm.dll call returns 0 on
            // success and a nonzero error code otherwise.
            ret = CopyMinder.CM_CheckProtection(0);
            if(ret != 0)
            {
                MessageBox.Show(CopyMinder.ErrorText(ret), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The protection error code becomes the process exit code, so a caller script can
                // see why startup stopped.
                Environment.Exit(ret);
            }

			// Check Developer ID
			StringBuilder sb = new StringBuilder();
			// A StringBuilder passed to native code is marshalled as a writable ANSI buffer sized
			// from its Capacity, so the capacity must be set before the call fills it.
			sb.Capacity = 7;

			ret = CopyMinder.CM_GetDid(sb);
			if (ret != 0)
			{
				MessageBox.Show(CopyMinder.ErrorText(ret), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				Environment.Exit(ret);
			}

			// The comparison is exact and case-sensitive, so any other ID, including a lower-case
			// one, ends the program.
			if(sb.ToString() != "ZQ")
			{
				MessageBox.Show(String.Format("Incorrect Developer ID. Modify the value in the sample code from TEST to your Developer ID: " + sb.ToString()), "Invalid DID", MessageBoxButtons.OK, MessageBoxIcon.Error);
				Environment.Exit(ret);
			}

            // Check Product Key
            StringBuilder prodkey = new StringBuilder();
            // Same buffer rule as the developer ID: the key is written into a 30-character buffer.
            prodkey.Capacity = 30;

            ret = CopyMinder.CM_GetProductKeyA(prodkey);
            if (ret != 0)
            {
                // Unlike the two checks above, a failure here only reports the error and startup
                // carries on.
                MessageBox.Show(CopyMinder.ErrorText(ret), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

			// The Manager's constructor expects the hourly protection check to be running.
			RENVAREN.UI.Manager.StartProtectionTimer();

			// For unhandled exception catching
			Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);


			//Only called once thru here
			RENVAREN.UI.Manager manager = new RENVAREN.UI.Manager(true);

			// With no arguments nothing is opened and the main form starts empty.
			if(args.Length > 0)
			{
				ParseCommandLine(manager, args);
			}
				
			// Blocks, pumping messages, until the main form closes or Application.Exit is called.
			Application.Run(manager.MainForm);

			return;
		}
	

		/// <summary>
		/// Opens files named on the command line through manager.OpenSystem before the main form is
		/// shown.
		/// </summary>
		static private void ParseCommandLine(RENVAREN.UI.Manager manager, string[] args)
		{
			// A single argument is always taken as a path, even if it starts with a dash, so
			// "DESS.exe plant.sys" opens plant.sys and a lone "-o" is passed to OpenSystem as a
			// path.
			if(args.Length == 1)
			{
				// special case - drag and drop of file onto DESS.exe
				manager.OpenSystem(args[0]);
				return;
			}

			// For args {"-o", "a.sys", "/O", "b.sys"} this opens a.sys and then b.sys; the path
			// arguments carry no prefix, so arg stays empty and they match no case.
			for(int i=0; i<args.Length; i++)
			{
				string arg = "";
				if(args[i].StartsWith("-") || args[i].StartsWith("/"))
				{
					// Drops the one prefix character and lowercases, so "-O", "/o" and "-o" all
					// become "o".
					arg = args[i].Substring(1).ToLower();
				}

				switch(arg)
				{
					case "o":
						// A trailing "-o" with no path after it is ignored.
						if(args.Length > i+1)
						{
							// The index is not advanced past the path, so the path is also
							// examined on the next pass, where it normally matches nothing.
							manager.OpenSystem(args[i+1]);					
						}
						break;
				}
			}
		}

		/// <summary>
		/// Runs for exceptions thrown on the UI thread during the message loop, once the handler is
		/// subscribed in Main.
		/// </summary>
		static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
		{
			// The handler is called first so the exception is reported before the application
			// shuts down.
			RENVAREN.UI.UnhandledExceptionHandler.ThreadException(sender, e);
			
			// failsafe exit place - should force program exit
			Application.Exit();
		}
	}

	///copyminder
	sealed class CopyMinder
	{
		/// <summary>
		/// The library is loaded on the first call using the normal DLL search order, so a missing
		/// cm.dll shows up as a DllNotFoundException from Main's first protection check.
		/// </summary>
		private const string DLLName = "cm.dll";
		#region Protection Functions
		
		/// <summary>
		/// These values are bit flags for CM_CheckProtection and can be combined with OR, for
		/// example NoExecCheck | NoExpiryCheck gives 6.
		/// </summary>
		public class CheckProtectionOptions
		{
			public const short CopyMinderDefault = 0;
			public const short ForceWebAccess = 1;
			public const short NoExecCheck = 2;
			public const short NoExpiryCheck = 4;
			public const short NoNewNetUser = 8; //used for round-robin network installations
		}

		/// <summary>
		/// Passed as the flags argument of CM_SDA_Read.
		/// </summary>
		public class SDAReadFlags
		{
			public const int GetSDASize = 1;
		}

		/// <summary>
		/// ExactSpelling makes the runtime look up exactly this export name without appending an A
		/// or W suffix, and SetLastError keeps the native error for Marshal.GetLastWin32Error.
		/// </summary>
		[DllImport(DLLName, SetLastError=true, ExactSpelling=true, CharSet=CharSet.Ansi)]
		public static extern int CM_CheckProtection(int options);
	
		/// <summary>
		/// algVars is passed as a pointer to its first element, and algResult receives the native
		/// output through ref.
		/// </summary>
		[DllImport(DLLName, SetLastError=true, ExactSpelling=true, CharSet=CharSet.Ansi)]
		public static extern int CM_CheckProtectionAlg1(int options, int[] algVars, ref int algResult);

		[DllImport(DLLName, SetLastError=true, ExactSpelling=true, CharSet=CharSet.Ansi)]
		public static extern int CM_GetDid(StringBuilder did);
	
		[DllImport(DLLName, SetLastError=true, ExactSpelling=true, CharSet=CharSet.Ansi)]
		public static extern int CM_GetExpiryDate(ref int expiryDate);
	
		[DllImport(DLLName, SetLastError=true, ExactSpelling=true, CharSet=CharSet.Ansi)]
		public static extern int CM_GetExtendedError(StringBuilder extendedError);

		[DllImport(DLLName, SetLastError=true, ExactSpelling=true, CharSet=CharSet.Ansi)]
		public static extern int CM_GetFeatures(ref int features);
	
		[DllImport(DLLName, SetLastError=true, ExactSpelling=true, CharSet=CharSet.Ansi)]
		public static extern int CM_GetLastSuccess(ref int lastSuccess);	
	
		[DllImport(DLLName, SetLastError=true, ExactSpelling=true, CharSet=CharSet.Ansi)]
		public static extern int CM_GetLocalExecsLeft(ref int localExecsLeft);
	
		[DllImport(DLLName, SetLastError=true, ExactSpelling=true, CharSet=CharSet.Ansi)]
		public static extern int CM_GetMaxNetUsers(ref int maxNetUsers);
	
		[DllImport(DLLName, SetLastError=true, ExactSpelling=true, CharSet=CharSet.Ansi)]
		public static extern int CM_GetNextWebAccess(ref int nextWebAccess);
	
		[DllImport(DLLName, SetLastError=true, ExactSpelling=true, CharSet=CharSet.Ansi)]
		public static extern int CM_GetProductCode(StringBuilder prodcode);
	
		/// <summary>
		/// The trailing A in the name is part of the export, since ExactSpelling stops the runtime
		/// from adding one.
		/// </summary>
		[DllImport(DLLName, SetLastError=true, ExactSpelling=true, CharSet=CharSet.Ansi)]
		public static extern int CM_GetProductKeyA(StringBuilder prodkey);
	
		[DllImport(DLLName, SetLastError=true, ExactSpelling=true, CharSet=CharSet.Ansi)]
		public static extern int CM_GetWebExecsLeft(ref int webExecsLeft);
	
		[DllImport(DLLName, SetLastError=true, ExactSpelling=true, CharSet=CharSet.Ansi)]
		public static extern int CM_IsItTrial(ref int isTrial);
	
		[DllImport(DLLName, SetLastError=true, ExactSpelling=true, CharSet=CharSet.Ansi)]
		public static extern int CM_EndNetworkUser();
	
		[DllImport(DLLName, SetLastError=true, ExactSpelling=true, CharSet=CharSet.Ansi)]
		public static extern int CM_GetNetworkUserID(ref int netUserID);
	
		[DllImport(DLLName, SetLastError=true, ExactSpelling=true, CharSet=CharSet.Ansi)]
		public static extern int CM_EndNetworkUserID(int netUserID);

		/// <summary>
		/// The byte array is passed as a pointer; numBytesRead receives the count through ref, and
		/// flags takes SDAReadFlags values.
		/// </summary>
		[DllImport(DLLName, SetLastError=true, ExactSpelling=true, CharSet=CharSet.Ansi)]
		public static extern int CM_SDA_Read([MarshalAs(UnmanagedType.LPArray)] Byte[] buffer, int offset, int numBytesToRead, ref int numBytesRead, int flags);
		
		/// <summary>
		/// Mirrors CM_SDA_Read, with numBytesWritten receiving the count actually written.
		/// </summary>
		[DllImport(DLLName, SetLastError=true, ExactSpelling=true, CharSet=CharSet.Ansi)]
		public static extern int CM_SDA_Write([MarshalAs(UnmanagedType.LPArray)] Byte[] buffer, int offset, int numBytesToWrite, ref int numBytesWritten, int flags);
		#endregion
	
		#region Error message functions
	
		/// <summary>
		/// Turns a nonzero return code from any import above into a message for the user; for
		/// example 758 gives the expiry message, and an unlisted code such as 5 falls through to
		/// the default text.
		/// </summary>
		public static string ErrorText(int ret_code)
		{
			// The cases are not in numeric order and order does not matter here; the comments only
			// split protection codes from install codes.
			switch(ret_code)
			{
				//Protection Errors
				case 81:
					return "The file cm.dll.cm is not present";
				case 88:
					return "This program has not been protected by CopyMinder .";
				case 546:
					return "You pressed \"Cancel\" when asked for Product Key.";
				case 561:
					return "Please ensure you have full access rights to the directory you are trying to run";
				case 580:
					return "The clock on your machine has gone backwards";
				case 577:
					return "There was an error setting the clock on this computer";
				case 624:
					return "An error occured writing to the logfile";
				case 637:
					return "Timeout when trying to perform a protection check from a network client";
				case 641:
					return "You have reached the limit on the maximum number of simultaneous users of this program";
				case 648:
					return "You have not entered a valid Product Key, Activation Code or CopyMinder Path.";
				case 659:
					return "This program is configured for network installation only";
				case 701:
					return "Incorrect parameters";
				case 703:
					return "There was a problem connecting to the CopyMinder server's database";
				case 717:
					return "Invalid Product Key specified";
				case 728:
					return "Some of the activation details were invalid";
				case 733:
					return "Error accessing Internet database";
				case 739:
					return "This program has been installed or copied too many times";
				case 741:
					return "Your computer system clock is incorrectly set";
				case 808:
					return "An entry in the Windows Registry has disappeared";
				case 758:
					return "You have reached the expiry date";
				case 761:
					return "You have reached the limit for the number of times this program is permitted to run";
				case 768:
					return "You have tried to install your program as a Trial Installation but your Software Supplier has not enabled Trial installations for you";
				case 772:
					return "The program you are trying to run has been previously deleted from the web site";
				case 796:
					return "The Product Key you specified was invalid";
				case 7:
					return "There was a problem connecting to the CopyMinder website";
				case 670:
					return "This program is configured for internet activation only. ";
				
				case 12:
					return "Unable to access the Internet";
				
				case 13:
					return "Access to the Internet not achieved.";

				case 767:  
					return "Your computer's clock is incorrect. Solution: Please set your timezone and time correctly.";
					
				case 681:
					return "CopyMinder was unable to write to the Windows Registry.";
					
				case 809:
					return "An Email has been sent to the address you registered with us. When you receive it, please click the link in it to verify your email address. If you do not receive the email, simply run the program again for options.";
				
				case 901:
					return "Activation was not possible either via the Internet or manually.";
					
				case 802:
					return "You are trying to activate (via the Internet) but you have already activated manually.";
					
				case 810:
					return "An Email has been sent to the address you registered with us. When you receive it, please click the link in it to verify your email address. If you do not receive the email, simply run the program again for options.";

				case 671:
					return "The Product Key you entered was invalid.";				
				
				case 667:
					return "Internet access is required for installation as a Trial.";
				
				case 909:
					return "CopyMinder was unable to write to your <program name>.cm.dir directory.";
				
				case 910:
					return "An invalid combination of variables has been specified";

				case 929:
					return "The protected program was unable to connect to the CopyMinder Network Server";

				case 937:
					return "The connection to the Server was closed unexpectedly";

				case 936:
					return "The protected program failed to read the response from Network Server";
				
				//Install Errors
					
				case 946:
					return "The Server encountered an internal error";
					
				case 1008:
					return "CMInstall was unable to set the access rights to the destination path";
					
				case 1017:
					return "CMInstall was unable to create the directory specified for the CM Destination Path";
					
				case 1718: 
					return "Installing CMServer as a Windows Service has failed";
					
				case 1721:
					return "The CMServer Service failed to start";

				// Any code with no case of its own, including 0, gets this generic message.
				default:
					return "CopyMinder Protection Error";
				
			}
		}
		#endregion
		}
	}
