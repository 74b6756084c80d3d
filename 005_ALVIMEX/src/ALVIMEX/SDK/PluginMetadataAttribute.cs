/*
 * Defines an attribute that holds one boolean flag, passed to the constructor and exposed through
 * a read-write property backed by a private field.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace ALVIMEX.SDK
{
	public class PluginMetadataAttribute : Attribute
	{
		private bool loadIntoAppDomain;

		public PluginMetadataAttribute([MarshalAs(UnmanagedType.U1)] bool loadIntoAppDomain)
		{
			LoadIntoAppDomain = loadIntoAppDomain;
		}

		public bool LoadIntoAppDomain
		{
			// U1 marshals the flag as a one-byte value instead of the default four-byte Win32
			// BOOL.
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return loadIntoAppDomain;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				loadIntoAppDomain = value;
			}
		}
	}
}
