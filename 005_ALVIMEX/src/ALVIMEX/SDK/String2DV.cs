/*
 * Copies a .NET string into an unmanaged ANSI buffer on the global heap and exposes its raw
 * pointer for native calls. The buffer is freed by Dispose or, failing that, by the finalizer; a
 * null string gives a null pointer and nothing to free.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ALVIMEX.SDK
{
    public class String2DV : IDisposable
    {
        private unsafe sbyte* _lpszstr;
        private bool _isnullptr;

        public unsafe String2DV(string Text)
        {
            if (Text == null)
            {
                _isnullptr = true;
                _lpszstr = null; // nullptr
            }
            else
            {
                _isnullptr = false;
                // Allocates a null-terminated ANSI copy that this object owns until Destroy.
                var str = Marshal.StringToHGlobalAnsi(Text);
                _lpszstr = (sbyte*)str.ToPointer();
            }
        } /* constructor */

        ~String2DV()
        {
            Destroy();
        }

        /// <summary>
        /// Both getters return the same pointer; callers must not free it or use it after Dispose.
        /// </summary>
        public unsafe sbyte* GetLPSTR()
        {
            return _lpszstr;
        } /* GetLPSTR */

        public unsafe sbyte* GetLPCSTR()
        {
            return _lpszstr;
        } /* GetLPCSTR */

        protected unsafe void Destroy()
        {
            if (!_isnullptr)
            {
                var ptr = _lpszstr;
                if (ptr != null)
                {
                    var intptr = new IntPtr((void*)_lpszstr);
                    Marshal.FreeHGlobal((IntPtr)intptr);
                    // Nulling the pointer turns a repeated Destroy into a no-op.
                    _lpszstr = null;  // nullptr;
                }
            }
        } /* Destroy */

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
        {
            Destroy();
        } /* Dispose */

        public void Dispose()
        {
            Dispose(true);
            // The buffer is already freed, so the finalizer has nothing left to do.
            GC.SuppressFinalize(this);
        } /* Dispose */
    } /* class */
} /* namespace */
