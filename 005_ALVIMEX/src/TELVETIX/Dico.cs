using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace TELVETIX
{
	/// <summary>
	///   <para>Provides helper for Dico files (.dico), wiche are like .po and .mo files from gettext</para>
	///   <para>These files are used for translating resource strings of software / documents</para>
	/// </summary>
	[ComVisible(true)]
	[Guid("A9DC77DC-BEEA-493A-B656-BD90C3DEA760")]
	public class Dico : IDisposable
	{
		private readonly ALVIMEX.SDK.Dico _dico;

		#region Gestion fichier

		/// <summary>
		/// <para>Create a new, blank, dictionnary instance.</para>
		/// </summary>
		/// <param name="KeyLanguageCode">The language code of the key strings. Key strings language can't be modified, all translated strings are relative to this one.</param>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool FileNew(string KeyLanguageCode)
		{
			return _dico.FileNew(KeyLanguageCode);
		}

		/// <summary>
		/// <para>Loads a dictionarry from a binary file on disk</para>
		/// </summary>
		/// <param name="DicoFileName">Path of the source dictionnary file to load</param>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool FileLoad(string DicoFileName)
		{
			return _dico.FileLoad(DicoFileName);
		}

		/// <summary>
		/// <para>Save the actual dictionarry into a binary file on disk</para>
		/// </summary>
		/// <param name="DicoFileName">Path of the dictionnary file to create (overwrites if existant)</param>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool FileSave(string DicoFileName)
		{
			return _dico.FileSave(DicoFileName);
		}

		#endregion

		#region Traduction de chaine

		/// <summary>
		/// <para>Inserts a new string identifier, which reference a KeyLanguageCode string</para>
		/// <para>The KeyLanguageCode should be an english string what that one will be translated into other languages</para>
		/// </summary>
		/// <param name="Ident">A code defining the position of the specified string in your interface</param>
		/// <param name="KeyString">Identifier (must be present in the actual dictionnary, by default english)</param>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool InsertLine(string Ident, string KeyString)
		{
			return _dico.InsertLine(Ident, KeyString);
		}

		/// <summary>
		/// <para>Insert a new key string in the Dictionnary</para>
		/// </summary>
		/// <param name="KeyString">The key string to translate</param>
		/// <param name="KeyLanguageCode">Language code of the Key string</param>
		/// <param name="TranslatedString">Translated string to associate with the specified key string</param>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool SetStringFromKey(string KeyString, string KeyLanguageCode, string TranslatedString)
		{
			return _dico.SetStringFromKey(KeyString, KeyLanguageCode, TranslatedString);
		}

		/// <summary>
		/// <para>Returns a translated string from a key string and a target language code</para>
		/// <example>Dictionnary[KeyString]->[KeyLanguageCode]</example>
		/// <para>If KeyLanguageCode language is not specified in dictionnary, the KeyString will be returned</para>
		/// </summary>
		/// <param name="KeyString">Key string to translate</param>
		/// <param name="KeyLanguageCode">Language code to use to get translated string</param>
		public string GetStringFromKey(string KeyString, string KeyLanguageCode)
		{
			return _dico.GetStringFromKey(KeyString, KeyLanguageCode);
		}

		/// <summary>
		/// <para>Returns true if the specified string exists in the specified language</para>
		/// </summary>
		/// <param name="LanguageCode">ISO code of the language to test for existance</param>
		/// <param name="String">String to test for existance</param>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool StringExists(string LanguageCode, string String)
		{
			return _dico.StringExists(LanguageCode, String);
		}

		/// <summary>
		/// <para>Returns language code of the key strings language</para>
		/// </summary>
		public string GetKeyLanguageCode()
		{
			return _dico.GetKeyLanguageCode();
		}

		#endregion

		public void Destroy()
		{
		}

		/// <summary>
		///   <para>Disposes internal ressource.</para>
		/// </summary>
		/// <param name="disposing">True if dispose is called by a call of the Dispose method, as opposed to the Finalize method.</param>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				((IDisposable)_dico).Dispose();
			}
		}

		/// <summary>
		///   <para>Disposes the internal allocation.</para>
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
