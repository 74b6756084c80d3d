/*
 * Stand-in for the host program's native side (not the host itself): DicoDoc members not yet written.
 */
using System;

namespace ALVIMEX.SDK
{
    public partial class DicoDoc
    {
        public bool FileLoad(string a0)
        {
            throw new NotImplementedException("DicoDoc.FileLoad");
        }

        public bool FileNew(string a0)
        {
            throw new NotImplementedException("DicoDoc.FileNew");
        }

        public bool FileSave(string a0)
        {
            throw new NotImplementedException("DicoDoc.FileSave");
        }

        public string GetKeyLanguageCode()
        {
            throw new NotImplementedException("DicoDoc.GetKeyLanguageCode");
        }

        public string GetStringFromKey(string a0, string a1)
        {
            throw new NotImplementedException("DicoDoc.GetStringFromKey");
        }

        public bool InsertLine(string a0, string a1)
        {
            throw new NotImplementedException("DicoDoc.InsertLine");
        }

        public bool SetStringFromKey(string a0, string a1, string a2)
        {
            throw new NotImplementedException("DicoDoc.SetStringFromKey");
        }

        public bool StringExists(string a0, string a1)
        {
            throw new NotImplementedException("DicoDoc.StringExists");
        }
    }
}
