/*
 * Exposes the native CopyMinder library (CopyMinder\cm.dll) to managed code as static P/Invoke
 * declarations, along with option constants for the protection-check calls and a lookup that turns
 * numeric codes into user-facing messages. Callers invoke the extern methods directly. Each
 * returns an int, and the values requested come back through ref ints, caller-sized StringBuilder
 * buffers or pinned byte arrays. The runtime resolves the DLL on the first call to any of these
 * methods, so a missing library only surfaces then, as a DllNotFoundException, rather than when
 * the class loads. ErrorText holds no state and depends on nothing else in the class.
 */
namespace RENVAREN.UI
{
	/// <summary>
	/// This is a C# Wrapper class for the C API to CopyMinder
	/// </summary>	
	
	public sealed class CopyMinder
	{
		// verify the following constant value matches the one defined in cm_syms.h
		// when updating this file to support a later version of CopyMinder
		public class CheckProtectionOptions
		{
			/// <summary>
			/// Bit flags for the options argument of CM_CheckProtection and CM_CheckProtectionAlg1.
			/// Each is a distinct power of two, so they combine with bitwise OR; for example,
			/// ForceWebAccess | NoExpiryCheck gives 0x05, and CopyMinderDefault (0) sets no flag.
			/// They are declared short but widen implicitly to the int parameter.
			/// </summary>
			public const short CopyMinderDefault  = 0x0;
			public const short ForceWebAccess     = 0x01;
			public const short NoExecCheck        = 0x02;
			public const short NoExpiryCheck      = 0x04;
			public const short NoNewNetUser       = 0x08;
		}

		
		// verify the following constant value matches the one defined in cm.h for CM_SDA_Read
		public class SDAReadFlags 
		{
			/// <summary>
			/// Value for the flags parameter of CM_SDA_Read; it is declared int so it matches that
			/// parameter directly, unlike the short option constants above.
			/// </summary>
			public const int  GetSDASize          = 0x01;
		}
		
		
			
		// DLL Name to call
		private const string DLLName = "CopyMinder\\cm.dll";


		//
		// C Function declarations
		//

		[System.Runtime.InteropServices.DllImport(DLLName, ExactSpelling = true, CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
		public static extern int CM_CheckProtection( int options );

		/// <summary>
		/// Every import uses the same attributes. ExactSpelling stops the marshaller from probing
		/// for A- or W-suffixed entry points, so each extern name must equal an exported name
		/// verbatim, suffix included as in CM_GetProductKeyA. CharSet.Ansi makes StringBuilder
		/// arguments single-byte text, and SetLastError lets callers read Marshal.GetLastWin32Error
		/// right after a call. Here algVars is passed as a pointer to its first int, so native code
		/// sees no length and the array must hold as many values as the library reads; algResult
		/// comes back by reference.
		/// </summary>
		[System.Runtime.InteropServices.DllImport(DLLName, ExactSpelling = true, CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
		public static extern int CM_CheckProtectionAlg1( int options, int[] algVars, 
														 ref int algResult );
		
		/// <summary>
		/// StringBuilder parameters are output buffers. The marshaller hands native code a buffer
		/// sized by the builder's Capacity and copies the text back afterwards. No length argument
		/// is passed, so callers must create the builder with enough capacity before the call.
		/// </summary>
		[System.Runtime.InteropServices.DllImport(DLLName, ExactSpelling = true, CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
		public static extern int CM_GetDid( System.Text.StringBuilder did);

		/// <summary>
		/// Like the other getters taking a ref int, the requested value arrives through that
		/// pointer while the int return is a separate result, so one call yields both.
		/// </summary>
		[System.Runtime.InteropServices.DllImport(DLLName, ExactSpelling = true, CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
		public static extern int CM_GetExpiryDate( ref int expiryDate);

		[System.Runtime.InteropServices.DllImport(DLLName, ExactSpelling = true, CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
		public static extern int CM_GetExtendedError (System.Text.StringBuilder extendedError);

		[System.Runtime.InteropServices.DllImport(DLLName, ExactSpelling = true, CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
		public static extern int CM_GetFeatures( ref int  features);

		[System.Runtime.InteropServices.DllImport(DLLName, ExactSpelling = true, CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
		public static extern int CM_GetLastSuccess( ref int lastSuccess);

		[System.Runtime.InteropServices.DllImport(DLLName, ExactSpelling = true, CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
		public static extern int CM_GetLocalExecsLeft(ref int localExecsLeft);
		
		[System.Runtime.InteropServices.DllImport(DLLName, ExactSpelling = true, CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
		public static extern int CM_GetMaxNetUsers(ref int maxNetUsers);
		
		[System.Runtime.InteropServices.DllImport(DLLName, ExactSpelling = true, CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
		public static extern int CM_GetNextWebAccess(ref int nextWebAccess);

		[System.Runtime.InteropServices.DllImport(DLLName, ExactSpelling = true, CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
		public static extern int CM_GetProductCode(System.Text.StringBuilder prodcode);

		[System.Runtime.InteropServices.DllImport(DLLName, ExactSpelling = true, CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
		public static extern int CM_GetProductKeyA(System.Text.StringBuilder prodkey);

		[System.Runtime.InteropServices.DllImport(DLLName, ExactSpelling = true, CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
		public static extern int CM_GetWebExecsLeft(ref int webExecsLeft);

		[System.Runtime.InteropServices.DllImport(DLLName, ExactSpelling = true, CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
		public static extern int CM_IsItTrial(ref int isTrial);
		
		[System.Runtime.InteropServices.DllImport(DLLName, ExactSpelling = true, CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
		public static extern int CM_EndNetworkUser();
		
		/// <summary>
		/// CM_GetNetworkUserID hands back an id through its ref int, and that id is the kind of
		/// value CM_EndNetworkUserID takes; CM_EndNetworkUser takes no argument at all.
		/// </summary>
		[System.Runtime.InteropServices.DllImport(DLLName, ExactSpelling = true, CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
		public static extern int CM_GetNetworkUserID(ref int netUserID);
		
		[System.Runtime.InteropServices.DllImport(DLLName, ExactSpelling = true, CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
		public static extern int CM_EndNetworkUserID(int netUserID);
 
		/// <summary>
		/// buffer is marshalled as LPArray, a pointer to its first byte. A byte array is blittable,
		/// so the runtime pins it and native writes land directly in the managed array. Native code
		/// receives no array length, so buffer must hold at least numBytesToRead bytes.
		/// numBytesRead comes back by reference, and offset and flags are passed through as plain
		/// ints.
		/// </summary>
		[System.Runtime.InteropServices.DllImport(DLLName, ExactSpelling = true, CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
		public static extern int CM_SDA_Read(
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray)] 
			byte[] buffer, int offset, int numBytesToRead, ref int numBytesRead, int flags);   
			
		/// <summary>
		/// Mirrors CM_SDA_Read with data flowing from buffer to the library instead. The same
		/// pinning and length rule applies to buffer, and numBytesWritten comes back by reference.
		/// </summary>
		[System.Runtime.InteropServices.DllImport(DLLName, ExactSpelling = true, CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
		public static extern int CM_SDA_Write(
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray)] 
			byte[] buffer, int offset, int numBytesToWrite, ref int numBytesWritten, int flags);   

		//
		// End C Functions declaration
		//

		/*++
		  Function: ErrorText()

 		  Description:
			Converts a cm error to text
  
		  Returns:
 			 error as string
		--*/		
		public static string ErrorText(int ret_code)
		{
			// The following function maps the given integer (e.g. error code) to a textual respresentation of it.
			switch(ret_code){
			    // Each known code maps to one fixed sentence; for example, ErrorText(758) yields
			    // the expiry message. Case order has no effect, because a switch on constants
			    // jumps straight to the matching label.
			    case 81: 
						return "The file CopyMinder\\cm.dll.cm is not present";
				case 88: 
						return "This program has not been protected by CopyMinder .";
				case 546: 
						return "You pressed \"Cancel\" when asked for Product Key.";
				case 561: 
						return "Please ensure you have full access rights to the directory you are trying to run" ;
				case 580: 
						return "The clock on your machine has gone backwards";
				case 577: 
						return "There was an error setting the clock on this computer";
				case 624: 
						return "An error occured writing to the logfile";
				case 637: 
						return "Timeout when trying to perform a protection check from a network client";
				case 641: 
						return "You have reached the limit on the maximum number of simultaneous users of this program" ;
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
						return "Some of the activation details were invalid" ;
				case 733: 
						return "Error accessing Internet database";
				case 739: 
						return "This program has been installed or copied too many times";
				case 741: 
						return "Your computer system clock is incorrectly set";
				case 808: 
						return "An entry in the Windows Registry has disappeared";
				case 758: 
						return "You have reached the expiry date" ;
				case 761: 
						return "You have reached the limit for the number of times this program is permitted to run";
				case 768: 
						return "You have tried to install your program as a Trial Installation but your Software Supplier has not enabled Trial installations for you";
				case 772: 
						return "The program you are trying to run has been previously deleted from the web site" ;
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
						return "Your computer's clock is incorrect. Solution: Please set your timezone and time correctly." ;
				case 681: 
						return "CopyMinder was unable to write to the Windows Registry." ;
				case 809: 
						return "An Email has been sent to the address you registered with us. When you receive it, please click the link in it to verify your email address. If you do not receive the email, simply run the program again for options." ;
				case 901: 
						return "Activation was not possible either via the Internet or manually." ;
				case 802: 
						return "You are trying to activate (via the Internet) but you have already activated manually." ;
				// Codes 809 and 810 return identical text.
				case 810: 
						return "An Email has been sent to the address you registered with us. When you receive it, please click the link in it to verify your email address. If you do not receive the email, simply run the program again for options." ;
				case 671: 
						return "The Product Key you entered was invalid." ;
				case 667: 
						return "Internet access is required for installation as a Trial." ;
				case 909: 
						return "CopyMinder was unable to write to your <program name>.cm.dir directory." ;
				case 1017: 
						return "CMInstall was unable to create the directory specified for the CM Destination Path" ;
				case 1008: 
						return "CMInstall was unable to set the access rights to the destination path" ;
				case 910: 
						return "An invalid combination of variables has been specified" ;
				case 929: 
						return "The protected program was unable to connect to the CopyMinder Network Server" ;
				case 936: 
						return "The protected program failed to read the response from Network Server" ;
				case 937: 
						return "The connection to the Server was closed unexpectedly" ;
				case 946: 
						return "The Server encountered an internal error" ;
				case 1718: 
						return "Installing CMServer as a Windows Service has failed" ;
				case 1721: 
						return "The CMServer Service failed to start" ;
				// Any code without a case, including 0 or a negative value, gets this generic
				// message, so the method never returns null; for example, ErrorText(5) returns it.
				default:
						return "CopyMinder Protection Error";
			}
		}
	}
}
