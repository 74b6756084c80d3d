/*
 * Owns one native, zero-terminated text buffer that is reached through _cstr and sized in bytes by
 * _buffersize. Allocate replaces the buffer when the size changes, and FreePtr releases it. Clear,
 * cbCopy and the conversion methods all work on the same pointer. A wrapper built with the
 * parameterless constructor holds no buffer until Allocate is called. Dispose frees the buffer.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace ALVIMEX.SDK {
    public class StringWrapper : IDisposable {
        /// <summary>
        /// Null whenever no buffer is held; a fresh buffer starts with a zero first byte, so it
        /// reads as empty text.
        /// </summary>
        private unsafe sbyte* _cstr;
        
        /// <summary>
        /// Byte count, kept in step with _cstr by Allocate and FreePtr.
        /// </summary>
        private int _buffersize;
        
        public StringWrapper(int nSize) {
            Allocate(nSize);
        }
        
        public unsafe StringWrapper() {
            _cstr = default(sbyte*);
            _buffersize = 0;
        }
        
        public unsafe void Allocate(int nSize) {
            void* ptrOld;
            int nOldSize = _buffersize;
            // Asking for the current size keeps the existing buffer and its text; Allocate(64)
            // twice allocates once.
            if ((nOldSize != nSize)) {
                if ((nOldSize > 0)) {
                    FreePtr();
                }
                _buffersize = nSize;
                this._cstr = default(sbyte*);
                // A size of zero leaves the pointer null.
                if ((nSize > 0)) {
                    ptrOld = Module1.bdv(((uint)(nSize)));
                    this._cstr = ((sbyte*)(ptrOld));
                    *((sbyte*)(ptrOld)) = ((sbyte)(0));
                }
            }
            // Keeps this object reachable until the native pointer work above has finished.
            GC.KeepAlive(this);
        }
        
        public unsafe void Clear() {
            // Only the first byte is zeroed, so the text reads as empty while later bytes stay as
            // they were.
            if ((this._buffersize != 0)) {
                *this._cstr = ((sbyte)(0));
            }
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsEmpty() {
            sbyte* pszEnd;
            sbyte* pszStart;
            pszStart = this._cstr;
            if ((pszStart == default(sbyte*))) {
                return true;
            }
            pszEnd = pszStart;
            // Walks to the terminator; the text is empty only when the first byte is zero.
            if ((*(pszStart) != 0)) {
                do {
                    pszEnd = (pszEnd + 1);
                }
                while ((*(pszEnd) != 0));
            }
            return ((long)((pszEnd - pszStart)) == 0);
        }
        
        public int CharBufferSize() {
            return this._buffersize;
        }
        
        public int WCharBufferSize() {
            // Wide characters take two bytes each, so a 10-byte buffer holds 5.
            return (this._buffersize / 2);
        }
        
        public unsafe sbyte* ToCharPtr() {
            return this._cstr;
        }
        
        public unsafe char* ToWCharPtr() {
            return ((char*)(this._cstr));
        }
        
        public unsafe void cbCopy(sbyte* lpszSrc) {
            // The copy is bounded by the buffer's byte size.
            Module1.strcpy_s(this._cstr, ((uint)(this._buffersize)), lpszSrc);
            GC.KeepAlive(this);
        }
        
        public override unsafe string ToString() {
            sbyte* pstr;
            pstr = this._cstr;
            if ((pstr != default(sbyte*))) {
                return new string(pstr);
            }
            return string.Empty;
        }
        
        public unsafe string ToWString() {
            sbyte* pstr;
            pstr = this._cstr;
            if ((pstr != default(sbyte*))) {
                // Reads the bytes as UTF-16 up to the first zero character.
                return new string(((char*)(pstr)));
            }
            return string.Empty;
        }
        
        private void ReleaseOnDestroy() {
            this.FreePtr();
        }
        
        private void ReleaseOnFinalize() {
            this.FreePtr();
        }
        
        private unsafe void FreePtr() {
            sbyte* pstr;
            pstr = this._cstr;
            // The null check and the reset below make repeated frees harmless.
            if ((pstr != default(sbyte*))) {
                Module1.bdy(((void*)(pstr)));
                this._cstr = default(sbyte*);
                this._buffersize = 0;
            }
            GC.KeepAlive(this);
        }
        
        [HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            if (disposing) {
                this.FreePtr();
            }
            else {
                this.FreePtr();
            }
        }
        
        public void Dispose() {
            Dispose(true);
            // The buffer is already freed, so finalization is skipped.
            GC.SuppressFinalize(this);
        }
    }
}
