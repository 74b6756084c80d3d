/*
 * Records the arguments of each native call while logging is on, writes a line naming the caller
 * and those arguments before the call, and writes the result after it through the session log. It
 * also hands out native string pointers whose buffers it keeps in a list until ClearParams or
 * Dispose frees them. A single result buffer of 1048576 characters is shared by every call, for
 * both narrow and wide string results.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;

namespace ALVIMEX.SDK
{
    public class ParamList : IDisposable
    {
        private void bee()
        {
            ClearParams();
        }

        /// <summary>
        /// Empties the recorded arguments and disposes every buffer made by asLPCSTR, so call it
        /// only after native code has finished with those pointers.
        /// </summary>
        public void ClearParams()
        {
            _params.Clear();
            // Null entries are skipped, though asLPCSTR never adds one.
            int loopTo = _str.Count - 1;
            for (int i = 0; i <= loopTo; i++)
            {
                var s = _str[i];
                if (s != null)
                {
                    (s as System.IDisposable).Dispose();
                }
            }

            _str.Clear();
        }

        public unsafe sbyte* RetBufPtr()
        {
            return StringResult().ToCharPtr();
        }

        public unsafe Char* WRetBufPtr()
        {
            return StringResult().ToWCharPtr();
        }

        public int RetBufSize()
        {
            return StringResult().CharBufferSize();
        }

        public int WRetBufSize()
        {
            return StringResult().WCharBufferSize();
        }

        /// <summary>
        /// Copies a native string into the shared result buffer, bounded by that buffer's size;
        /// KeepAlive keeps this object and its buffer reachable until the copy returns.
        /// </summary>
        public unsafe void SetRetBuf(sbyte* lpszRet)
        {
            int RetSize = StringResult().CharBufferSize();
            Module1.strcpy_s(StringResult().ToCharPtr(), (uint)RetSize, lpszRet);
            GC.KeepAlive(this);
        }

        public unsafe sbyte* GetLPSTR(int i)
        {
            _str.Add(new String2DV((string)_params[i]));
            return _str[checked(_str.Count - 1)].GetLPSTR();
        }

        public unsafe sbyte* GetLPCSTR(int i)
        {
            _str.Add(new String2DV((string)_params[i]));
            return _str[checked(_str.Count - 1)].GetLPCSTR();
        }

        /// <summary>
        /// Unboxing needs the exact stored type, so a value added as long makes this throw
        /// InvalidCastException; the list is also empty unless logging was on when add ran.
        /// </summary>
        public int GetInt32(int i)
        {
            return (int)_params[i];
        }

        public long GetInt64(int i)
        {
            return (long)_params[i];
        }
        public double GetDouble(int i)
        {
            return (double)_params[i];
        }

        /// <summary>
        /// Arguments are stored only when logging is on, and their indices follow the order of the
        /// add calls.
        /// </summary>
        public void add(double d)
        {
            if (_logOn)
            {
                _params.Add(d);
            }
        }

        public void add(long i)
        {
            if (_logOn)
            {
                _params.Add(i);
            }
        }

        public void add(int i)
        {
            if (_logOn)
            {
                _params.Add(i);
            }
        }

        public void add(string s)
        {
            if (_logOn)
            {
                // Null becomes an empty string because LogCall calls GetType on every entry, which
                // would throw on null.
                _params.Add(s == null ? "" : s);
            }
        }

        /// <summary>
        /// Unlike add, this works whether or not logging is on, and the buffer stays alive in _str
        /// until ClearParams.
        /// </summary>
        public unsafe sbyte* asLPCSTR(string s)
        {
            _str.Add(new String2DV(s));
            return _str[checked(_str.Count - 1)].GetLPCSTR();
        }


        public void LogBefore()
        {
            if (_logOn)
            {
                LogCall();
            }
        }

        public void LogAfter(DVRESULT_Type resultType)
        {
            if (_logOn)
            {
                LogResult(resultType);
            }
        }

        public StringWrapper StringResult()
        {
            // Allocates on first use and whenever the size differs, so callers always see 1048576
            // as the buffer size.
            if (stringResult.CharBufferSize() != 1048576)
            {
                stringResult.Allocate(1048576);
            }

            return stringResult;
        }

        public unsafe void AddLogLine(string line)
        {
            String2DV pLine = null;
            var tmp = new String2DV(line);
            bool written = false;
            try
            {
                pLine = tmp;
                // The finally block disposes the line only if this write threw; after a successful
                // write it is disposed below.
                Module1.TELVETIX_LOG_WriteString(_sessionId, pLine.GetLPCSTR(), 0, 0);
                written = true;
            }
            finally
            {
                if (!written)
                {
                    ((IDisposable)pLine).Dispose();
                }
            }

            ((IDisposable)pLine).Dispose();
            GC.KeepAlive(this);
        }
        private unsafe void LogCall()
        {
            int i;
            string args = null;
            int loopTo = _params.Count - 1;
            // For arguments 5, "ab" and 2.5 this builds 5, "ab", 2.5; entries of any other type
            // add nothing but still get a separator.
            for (i = 0; i <= loopTo; i++)
            {
                if (_params[i].GetType() == typeof(string))
                {
                    args = args + "\"" + _params[i] + "\"";
                }
                else if (_params[i].GetType() == typeof(int))
                {
                    int i_ = (int)_params[i];
                    args = args + i_;
                }
                else if (_params[i].GetType() == typeof(long))
                {
                    long i_ = (long)_params[i];
                    args = args + i_;
                }
                else if (_params[i].GetType() == typeof(double))
                {
                    double d_ = (double)_params[i];
                    // Doubles are formatted with the current culture, so the decimal separator can
                    // vary.
                    args = args + d_;
                }

                if (i < _params.Count - 1)
                {
                    args = args + ", ";
                }
            }

            // _caller is read as a null-terminated narrow string.
            string line = "   " + callingAssembly + " " + new string(_caller) + "(" + args + ")";
            AddLogLine(line);
        }
        /// <summary>
        /// Formats the answer field chosen by resultType; for VOID or an unlisted type only "
        /// return " is written.
        /// </summary>
        private void LogResult(DVRESULT_Type resultType)
        {
            string text = "   return ";
            switch (resultType)
            {
                case DVRESULT_Type.DVRESULT_Int32Ptr:
                    text = text + _answer_int_ptr;
                    break;

                case DVRESULT_Type.DVRESULT_Int64:
                    text = text + _answer_long;
                    break;

                case DVRESULT_Type.DVRESULT_Bool:
                    {
                        // Any nonzero value counts as true, for example 2 prints true.
                        text += _answer_long != 0L ? "true" : "false";
                        break;
                    }

                case DVRESULT_Type.DVRESULT_LPSTR:
                    text = text + "\"" + StringResult().ToString() + "\"";
                    break;

                case DVRESULT_Type.DVRESULT_VOID:
                    break;

                case DVRESULT_Type.DVRESULT_DOUBLE:
                    text = text + _answer_double;
                    break;
            }

            AddLogLine(text);
        }

        /// <summary>
        /// When disposing is false nothing is released; otherwise the finally block disposes the
        /// result buffer even if ClearParams throws.
        /// </summary>
        [HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (!disposing)
            {
                return;
            }

            try
            {
                ClearParams();
            }
            finally
            {
                (stringResult as IDisposable).Dispose();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private int _sessionId;
        /// <summary>
        /// Pointer to the caller's name, read only when LogCall builds its line.
        /// </summary>
        private unsafe sbyte* _caller;
        private readonly List<String2DV> _str;
        private readonly List<object> _params;
        private readonly StringWrapper stringResult;
        public bool _logOn;
        public string callingAssembly;
        public int _answer_int_ptr;
        public int _answer_long;
        public double _answer_double;
    }
}
