/*
 * Builds machine-bound license key strings and provides helper routines for the license provider.
 * GetLicenseKey chooses a builder. GetKeyFromCacheA and GetKeyFromCacheB either reslice a stored
 * key of 29 or more characters through SliceKeyParts, or compute six dash-separated hex groups
 * from machine component strings passed through FeatureFlags2.FeatureGate.TransformBytes; both run
 * under CacheLock. A group whose flag is off is derived from the key text built so far, so it
 * depends on every group before it. The other helpers read assembly metadata, resolve the
 * application path and cache it in ErrorMessage, and display a message through a handler found by
 * reflection or a message box.
 */
using System;
using System.Reflection;
using System.Text;
using System.IO;
using System.ComponentModel;

namespace Licensing
{
	internal
	partial class LicenseKeyProvider : LicenseProvider
	{

		/// <summary>
		/// Returns the text of the requested assembly attribute. Version and AssemblyName act as
		/// selectors for assembly name data rather than attributes. Only the first attribute of
		/// each kind is read; if the assembly has none, the [0] index throws and the catch returns
		/// an empty string.
		/// </summary>
		private	string	GetAssemblyAttributeValue
		(
			Assembly assembly
		,	Type attributeType
		)
		{
			try
			{
			if ( attributeType	==	typeof( AssemblyCompanyAttribute )	)
				return	((AssemblyCompanyAttribute)assembly.GetCustomAttributes( attributeType, false)[0]).Company.ToString();
			
			else if (  attributeType	==	typeof( AssemblyCopyrightAttribute )	)
				return	((AssemblyCopyrightAttribute)assembly.GetCustomAttributes( attributeType, false)[0]).Copyright.ToString();
			
			else if (  attributeType	==	typeof( AssemblyDescriptionAttribute )	)
				return	((AssemblyDescriptionAttribute)assembly.GetCustomAttributes( attributeType, false)[0]).Description.ToString();
			
			else if (  attributeType	==	typeof( AssemblyProductAttribute )	)
				return	((AssemblyProductAttribute)assembly.GetCustomAttributes( attributeType, false)[0]).Product.ToString();
			
			else if (  attributeType	==	typeof( AssemblyTitleAttribute )	)
				return	((AssemblyTitleAttribute)assembly.GetCustomAttributes( attributeType, false)[0]).Title.ToString();
			
			else if (  attributeType	==	typeof( AssemblyTrademarkAttribute )	)
				return	((AssemblyTrademarkAttribute)assembly.GetCustomAttributes( attributeType, false)[0]).Trademark.ToString();
			
			else if (  attributeType	==	typeof( Version )	)
				return	assembly.GetName().Version.ToString().Replace( "1.", "" ).Replace( ".0", "" );
			
			else if (  attributeType	==	typeof( AssemblyName )	)
				return	assembly.GetName().Name;
			}
			catch
			{
			return "";
			}
			// Reached when attributeType matches none of the handled types.
			return	"";

		}
		
		/// <summary>
		/// Shows a message by trying three paths in turn: a handler found by reflection, a Windows
		/// Forms message box, then ReportFailure. Every exception is swallowed, so callers never
		/// see a failure from here.
		/// </summary>
		internal	static
		void
		ShowMessage
		(
			string	message
		)
		{
			try
			{
				try
				{

					// Scans the types of this assembly for one carrying an attribute with the
					// given full type name, then invokes the named method on that type with no
					// target object and the message as its only argument.
					Type[]	dss	=	typeof(LicenseKeyProvider).Assembly.GetTypes();

					for	(	int	i	=	0;
								i	<	dss.Length;
								i++
						)
					{
						foreach	(	object	ds	in	dss[i].GetCustomAttributes( false )	)
						{
							if	(	ds.GetType().FullName	==	"GNaN4D89VuFw6a6hNnQ.WdmdWT8Lq6mdECgBeJF"	)
							{
							dss[i].InvokeMember
							(
							"jAY8ruKbuB1BljwaYE9"
							,	BindingFlags.InvokeMethod
							,	null
							,	null
							,	new	object[]{	message		}	);
							
								// Stops at the first match so the message is shown once and the
								// message box is skipped.
								return;
							}
						}
					}
				}
				catch
				{
				}
				try
				{
					System.Windows.Forms.MessageBox.Show( message );
				}
				catch
				{
				// Only reached when the message box call itself throws.
				ReportFailure( "\n"	+	message	+	"\n" );
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Receives the message, framed by newlines, when ShowMessage could not display a dialog.
		/// </summary>
		internal	static	void	ReportFailure	(	string	message	)
		{
		}

		/// <summary>
		/// Resolves the entry program's path once and caches it in ErrorMessage, so later calls
		/// return the cached value. An exception returns an empty string and leaves the cache
		/// unset, so the next call tries again.
		/// </summary>
		private	static	string	GetApplicationPath()
		{
			try
			{
			if (	ErrorMessage	==	null	)
			{
			Assembly	entryAssembly	=	Assembly.GetEntryAssembly();
				// GetEntryAssembly is null when managed code is loaded by an unmanaged host. The
				// Win32 GetModuleFileName call with a null module handle then returns the process
				// executable path; 260 is the classic MAX_PATH size.
				if	(	entryAssembly	==	null	)
				{
					try
					{
					StringBuilder	buffer	=	new	StringBuilder( 260 );
	GetModuleFileName( IntPtr.Zero, buffer, buffer.Capacity );
					ErrorMessage	=	Path.GetFullPath(	buffer.ToString()	);
						return	ErrorMessage;
					}
					catch
					{
					var	fallbackCodeBase	=	entryAssembly.EscapedCodeBase;
					Uri	uri	=	new	Uri( fallbackCodeBase );
					if	(	uri.Scheme	==	"file"	)
						ErrorMessage	=	UriToLocalPath( fallbackCodeBase );
					else
						ErrorMessage	=	uri.ToString();
						return	ErrorMessage;
					}
				}
				// For a managed entry assembly the code base URI is used. File URIs become local
				// paths, while other schemes are kept as URI text.
				string	codeBase	=	entryAssembly.EscapedCodeBase;
				Uri	codeBaseUri	=	new	Uri( codeBase );
				if	(	codeBaseUri.Scheme	==	"file"	)
				{
					ErrorMessage	=	UriToLocalPath( codeBase );
				}
				else
				{
					ErrorMessage	=	codeBaseUri.ToString();
				}
			}
			return	ErrorMessage;
			}
			catch
			{
			return "";
			}
		}

		/// <summary>
		/// Converts a URI to a local path. The fragment is appended because Uri.LocalPath stops
		/// before any '#' part, which would otherwise drop text from a folder or file name
		/// containing '#'.
		/// </summary>
		internal	static
		string
		UriToLocalPath
		(
			string	uriString
		)
		{
		Uri	uri	=	new	Uri( uriString );
		return	uri.LocalPath	+	uri.Fragment;
		}

		/// <summary>
		/// Builds a six-group key. In the parameter list useSecond comes first and useFirst fifth,
		/// so callers must pass flags in this positional order, not in group order. When useCache
		/// is set and LicenseType holds at least 29 characters, the stored key is resliced instead.
		/// 29 is six 4-character groups plus five dashes.
		/// </summary>
		internal	static	string	GetKeyFromCacheA(	bool	useSecond
            ,   bool    useThird
		,	bool	useFourth
		,	bool	useFifth
		,	bool	useFirst
		,	bool	useSixth
        ,   bool    useCache	)
		{
			lock	(	CacheLock	)
			{
				if	(	useCache	&&	LicenseType	!=	null	&&	LicenseType.Length	>=	29	)
					return	SliceKeyParts( LicenseType, useSecond, useThird, useFourth, useFifth, useFirst, useSixth );


			string	result	=	"";

			// An enabled group hashes a machine component string as UTF-16 bytes and writes bytes
			// 3 and 11 in hex. ToString("X") does not pad, so bytes 0x0A and 0xFF give "AFF", and
			// a group is 2 to 4 characters long. A disabled first group becomes "----", four
			// dashes with no separate separator.
			if ( useFirst )
			{
			byte[]	ds	=	FeatureFlags2.FeatureGate.TransformBytes( Encoding.Unicode.GetBytes
				(
				GetMachineComponent1()
				) );
			result	=	ds[3].ToString("X") +	ds[11].ToString("X")	+	"-";
			}
			else
				result	=	"----";

			if ( useSecond )
			{
			byte[]	ds	=	FeatureFlags2.FeatureGate.TransformBytes( Encoding.Unicode.GetBytes
				(
				GetMachineComponent2()
				) );
			result	+=	ds[3].ToString("X") +	ds[11].ToString("X")	+	"-";
			}
			else
			{
			// A disabled group hashes the current result instead of a machine value. The byte
			// pairs are 6/7, 15/7, 2/14, 1/9 and 6/8 for groups two through six, so TransformBytes
			// must return at least 16 bytes here.
			byte[]	ds	=	FeatureFlags2.FeatureGate.TransformBytes( Encoding.Unicode.GetBytes
				(
				 result
				) );
			result	+=	ds[3 * 2].ToString("X") +	ds[3 * 2 + 1].ToString("X")	+	"-";
			}

			if ( useThird )
			{
			byte[]	ds	=	FeatureFlags2.FeatureGate.TransformBytes( Encoding.Unicode.GetBytes
				(
				GetMachineComponent3()
				) );
			result	+=	ds[3].ToString("X") +	ds[11].ToString("X")	+	"-";
			}
			else
			{
			byte[]	ds	=	FeatureFlags2.FeatureGate.TransformBytes( Encoding.Unicode.GetBytes
				(
				result
				) );
			result	+=	ds[5 * 3].ToString("X") +	ds[3 * 2 + 1].ToString("X")	+	"-";
			}


			if ( useFourth )
			{
			byte[]	ds	=	FeatureFlags2.FeatureGate.TransformBytes( Encoding.Unicode.GetBytes
				(
				GetMachineComponent4()
				) );
			result	+=	ds[3].ToString("X") +	ds[11].ToString("X")	+	"-";
			}
			else
			{
			byte[]	ds	=	FeatureFlags2.FeatureGate.TransformBytes( Encoding.Unicode.GetBytes
				(
				result
				) );
			result	+=	ds[2].ToString("X") +	ds[2 * 7].ToString("X")	+	"-";
			}

			if ( useFifth )
			{
			byte[]	ds	=	FeatureFlags2.FeatureGate.TransformBytes( Encoding.Unicode.GetBytes
				(
				GetMachineComponent5()
				) );
			result	+=	ds[3].ToString("X") +	ds[11].ToString("X")	+	"-";
			}
			else
			{
			byte[]	ds	=	FeatureFlags2.FeatureGate.TransformBytes( Encoding.Unicode.GetBytes
				(
				result
				) );
			result	+=	ds[1].ToString("X") +	ds[9].ToString("X")	+	"-";
			}
			if ( useSixth )
			{
			byte[]	ds	=	FeatureFlags2.FeatureGate.TransformBytes( Encoding.Unicode.GetBytes
				(
				GetMachineComponent6()
				) );
			// The sixth group ends the key with no trailing dash.
			result	+=	ds[3].ToString("X") +	ds[11].ToString("X")	;
			}
			else
			{
			byte[]	ds	=	FeatureFlags2.FeatureGate.TransformBytes( Encoding.Unicode.GetBytes
				(
				result
				) );
			result	+=	ds[6].ToString("X")	+	ds[2 * 4].ToString("X")	;
			}

				// The built key is returned but is not written back to LicenseType here.
				return	result;
			}
		}
		
		internal	static
		string
		GetDefaultName()
		{
			return "1.3";
		}

		/// <summary>
		/// Selects which builder GetLicenseKey uses.
		/// </summary>
		internal	static	string	GetDeploymentKind()
		{
			return	"Demo"	;
		}

		/// <summary>
		/// For the "Demo" kind, returns the key from GetKeyFromCacheB; otherwise returns the key
		/// from BuildFingerprint. Caching is requested in both cases.
		/// </summary>
		internal	static
		string
		GetLicenseKey(	bool	useSecond
            ,	bool	useThird
		,	bool	useFourth
		,	bool	useFifth
		,	bool	useFirst
        ,   bool    useSixth
		)
		{
			if	(	GetDeploymentKind()	==	"Demo"	)
				return	GetKeyFromCacheB
						(
							useSecond
						,	useThird
						,	useFourth
						,	useFifth
						,	useFirst
						,	useSixth
                        ,   true
						);
			return	BuildFingerprint
			(
				useSecond
			,	useThird
			,	useFourth
			,	useFifth
			,	useFirst
			,	useSixth
			,	true
			);
		}

		/// <summary>
		/// Builds keys the same way as GetKeyFromCacheA, but the cache is LicenseeEmail and the
		/// fifth group comes from a different machine component. The two builders can therefore
		/// give different keys on one machine.
		/// </summary>
		internal	static	string	GetKeyFromCacheB	(	bool	useSecond
            ,   bool    useThird
		,	bool	useFourth
		,	bool	useFifth
		,	bool	useFirst
		,	bool	useSixth
        ,   bool    useCache	)
		{
			lock	(	CacheLock	)
			{
				if	(	useCache	&&	LicenseeEmail	!=	null	&&	LicenseeEmail.Length	>=	29	)
					return	SliceKeyParts( LicenseeEmail, useSecond, useThird, useFourth, useFifth, useFirst, useSixth );


			string	result	=	"";

			if ( useFirst )
			{
			byte[]	ds	=	FeatureFlags2.FeatureGate.TransformBytes( Encoding.Unicode.GetBytes
				(
				GetMachineComponent1()
				) );
			result	=	ds[3].ToString("X") +	ds[11].ToString("X")	+	"-";
			}
			else
				result	=	"----";

			if ( useSecond )
			{
			byte[]	ds	=	FeatureFlags2.FeatureGate.TransformBytes( Encoding.Unicode.GetBytes
				(
				GetMachineComponent2()
				) );
			result	+=	ds[3].ToString("X") +	ds[11].ToString("X")	+	"-";
			}
			else
			{
			byte[]	ds	=	FeatureFlags2.FeatureGate.TransformBytes( Encoding.Unicode.GetBytes
				(
				 result
				) );
			result	+=	ds[3 * 2].ToString("X") +	ds[3 * 2 + 1].ToString("X")	+	"-";
			}

			if ( useThird )
			{
			byte[]	ds	=	FeatureFlags2.FeatureGate.TransformBytes( Encoding.Unicode.GetBytes
				(
				GetMachineComponent3()
				) );
			result	+=	ds[3].ToString("X") +	ds[11].ToString("X")	+	"-";
			}
			else
			{
			byte[]	ds	=	FeatureFlags2.FeatureGate.TransformBytes( Encoding.Unicode.GetBytes
				(
				result
				) );
			result	+=	ds[5 * 3].ToString("X") +	ds[3 * 2 + 1].ToString("X")	+	"-";
			}


			if ( useFourth )
			{
			byte[]	ds	=	FeatureFlags2.FeatureGate.TransformBytes( Encoding.Unicode.GetBytes
				(
				GetMachineComponent4()
				) );
			result	+=	ds[3].ToString("X") +	ds[11].ToString("X")	+	"-";
			}
			else
			{
			byte[]	ds	=	FeatureFlags2.FeatureGate.TransformBytes( Encoding.Unicode.GetBytes
				(
				result
				) );
			result	+=	ds[2].ToString("X") +	ds[2 * 7].ToString("X")	+	"-";
			}

			// This fifth group reads GetMachineComponent7, where GetKeyFromCacheA reads
			// GetMachineComponent5.
			if ( useFifth )
			{
			byte[]	ds	=	FeatureFlags2.FeatureGate.TransformBytes( Encoding.Unicode.GetBytes
				(
                GetMachineComponent7()
				) );
			result	+=	ds[3].ToString("X") +	ds[11].ToString("X")	+	"-";
			}
			else
			{
			byte[]	ds	=	FeatureFlags2.FeatureGate.TransformBytes( Encoding.Unicode.GetBytes
				(
				result
				) );
			result	+=	ds[1].ToString("X") +	ds[9].ToString("X")	+	"-";
			}
			if ( useSixth )
			{
			byte[]	ds	=	FeatureFlags2.FeatureGate.TransformBytes( Encoding.Unicode.GetBytes
				(
				GetMachineComponent6()
				) );
			result	+=	ds[3].ToString("X") +	ds[11].ToString("X")	;
			}
			else
			{
			byte[]	ds	=	FeatureFlags2.FeatureGate.TransformBytes( Encoding.Unicode.GetBytes
				(
				result
				) );
			result	+=	ds[6].ToString("X")	+	ds[2 * 4].ToString("X")	;
			}

				return	result;
			}
		}
		
		/// <summary>
		/// Rebuilds a key from a stored one. An enabled group copies the 4 characters at offset 0,
		/// 5, 10, 15, 20 or 25, which skips the dashes. A disabled group is hashed from the text
		/// built so far, using the same byte pairs as the builders. The key must be at least 29
		/// characters long, or Substring throws.
		/// </summary>
		internal	static
		string
		SliceKeyParts
		(
			string	key
		,	bool	useSecond
		,	bool	useThird
		,	bool	useFourth
		,	bool	useFifth
        ,   bool    useFirst
		,	bool	useSixth
		)
		{
			string	result	=	"";

			if ( useFirst )
				result	=	key.Substring(0,4) + "-";
			else
				result	=	"----";

			if ( useSecond )
				result	+=	key.Substring(5,4) + "-";
			else
			{
				byte[]	ds	=	FeatureFlags2.FeatureGate.TransformBytes( Encoding.Unicode.GetBytes
					(
					result
					) );
				result	+=	ds[3 * 2].ToString("X") +	ds[3 * 2 + 1].ToString("X")	+	"-";
			}

			if ( useThird )
				result	+=	key.Substring(10,4) + "-";
			else
			{
				byte[]	ds	=	FeatureFlags2.FeatureGate.TransformBytes( Encoding.Unicode.GetBytes
					(
					result
					) );
				result	+=	ds[5 * 3].ToString("X") +	ds[3 * 2 + 1].ToString("X")	+	"-";
			}

			if ( useFourth )
			{
				result	+=	key.Substring(15,4) + "-";
			}
			else
			{
				byte[]	ds	=	FeatureFlags2.FeatureGate.TransformBytes( Encoding.Unicode.GetBytes
					(
					result
					) );
				result	+=	ds[2].ToString("X") +	ds[2 * 7].ToString("X")	+	"-";
			}

			if ( useFifth )
			{
				result	+=	key.Substring(20,4) + "-";
			}
			else
			{
				byte[]	ds	=	FeatureFlags2.FeatureGate.TransformBytes( Encoding.Unicode.GetBytes
					(
					result
					) );
				result	+=	ds[1].ToString("X") +	ds[9].ToString("X")	+	"-";
			}

			// The last group takes characters 25 to 28 and adds no trailing dash.
			if ( useSixth )
				result	+=	key.Substring(25,4);
			else
			{
				byte[]	ds	=	FeatureFlags2.FeatureGate.TransformBytes( Encoding.Unicode.GetBytes
					(
					result
					) );
				result	+=	ds[6].ToString("X")	+	ds[2 * 4].ToString("X")	;
			}

			return	result;
		}
	}
}
