/*
 * Describes file kinds and finds them by type name, description or extension. ExtentionInfo
 * carries a type name, a semicolon-separated extension list and a description. Each Find lookup
 * scans in order and returns the index of the first match, or -1 when nothing matches, over either
 * an ExtentionInfo array or a list of LanguageInfo.
 */
namespace ALVIMEX.IO {
	public class ExtentionInfo {
		public string FileType;
		public string FileExt;
		public string Description;
		public string SchemeName;
		public string FileName;

		public ExtentionInfo() {
		}
		public ExtentionInfo(string AFileType, string AFileExt, string ADescription) {
			FileType = AFileType;
			FileExt = AFileExt;
			Description = ADescription;
			// Name and scheme start as empty strings here, whereas the parameterless constructor
			// leaves every field null.
			FileName = string.Empty;
			SchemeName = string.Empty;
		}
	}

	public class FileType {
		public class Find {
			/// <summary>
			/// Find the index of a FileExtension in the Array.
			/// </summary>
			/// <param name="name">[in] The extension of the file</param>
			/// <returns>The index the matching FileExtension</returns>
			public static int ByName(System.Collections.Generic.List<LanguageInfo> LangItems, string name) {
				for (int i = 0; i < LangItems.Count; i++) {
					// string.Compare with ignoreCase set to true, so "CSharp" and "csharp" match.
					if (string.Compare(LangItems[i].FileType, name, true) == 0) {
						return i;
					}
				}
				return -1;
			}

			public static int ByDesc(System.Collections.Generic.List<LanguageInfo> LangItems, string desc) {
				for (int i = 0; i < LangItems.Count; i++) {
					if (string.Compare(LangItems[i].Description, desc, true) == 0) {
						return i;
					}
				}
				return -1;
			}

			public static int ByExt(System.Collections.Generic.List<LanguageInfo> LangItems, string ext) {
				string[] wins;
				string fileExt;

				for (int i = 0; i < LangItems.Count; i++) {
					fileExt = LangItems[i].FileExt;
					if (!string.IsNullOrEmpty(fileExt)) {
						wins = fileExt.Split(new char[] { ';' });
						foreach (string win in wins) {
							//bypass empty string
							if (win != string.Empty) {
								// Each non-empty entry loses its first character before a
								// case-insensitive comparison. With FileExt ".cs;.vb", a search
								// for "VB" returns this index, while ".vb" does not match.
								if (win.Substring(1).ToLower() == ext.ToLower()) {
									return i;
								}
							}
						}
					}
				}
				return -1;
			}

			/// <summary>
			/// The array overloads repeat the list lookups above with the same matching rules.
			/// </summary>
			public static int ByName(ExtentionInfo[] LangItems, string name) {
				for (int i = 0; i < LangItems.Length; i++) {
					if (string.Compare(LangItems[i].FileType, name, true) == 0) {
						return i;
					}
				}
				return -1;
			}

			public static int ByDesc(ExtentionInfo[] LangItems, string desc) {
				for (int i = 0; i < LangItems.Length; i++) {
					if (string.Compare(LangItems[i].Description, desc, true) == 0) {
						return i;
					}
				}
				return -1;
			}

			public static int ByExt(ExtentionInfo[] LangItems, string ext) {
				string[] wins;
				string fileExt;

				for (int i = 0; i < LangItems.Length; i++) {
					fileExt = LangItems[i].FileExt;
					if (!string.IsNullOrEmpty(fileExt)) {
						wins = fileExt.Split(new char[] { ';' });
						foreach (string win in wins) {
							//bypass empty string
							if (win != string.Empty) {
								if (win.Substring(1).ToLower() == ext.ToLower()) {
									return i;
								}
							}
						}
					}
				}
				return -1;
			}
		}
	}
}
