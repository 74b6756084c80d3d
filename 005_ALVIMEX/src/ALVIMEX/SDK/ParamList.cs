/*
 * Records the arguments of one native SDK call, writes the call and its result to the session log,
 * and owns the native strings and the result buffer that native code uses. A caller adds arguments
 * with add, logs with LogBefore, sets an _answer field or fills the result buffer, logs with
 * LogAfter, then calls ClearParams. The add methods and both log steps do nothing unless _logOn is
 * set, so the Get accessors only see arguments recorded while logging was on. Strings from
 * asLPCSTR live until ClearParams, and the result buffer lives until Dispose.
 */
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;

namespace ALVIMEX.SDK
{
    using HANDLE = System.Int64;


    public class ParamList : IDisposable
    {
        /// <summary>
        /// Printed before the caller name on every logged call line.
        /// </summary>
        public string callingAssembly = "";
        /// <summary>
        /// Result slots read by LogResult; the DVRESULT_Type passed to LogAfter decides which one
        /// is printed.
        /// </summary>
        public long _answer_int_ptr = 0;
        public int _answer_long = 0;
        public double _answer_double = 0;

        public void ClearParams()
        {
            _params.Clear();

            // Each String2DV created by asLPCSTR is disposed here, so the pointers it returned
            // belong to the current call only.
            for (int i = 0; i < _str.Count; i++)
            {
                _str[i].Dispose();
            }

            _str.Clear();
        }

        public unsafe SByte* RetBufPtr()
        {
            return StringResult().ToCharPtr();
        }

        public unsafe Char* WRetBufPtr()
        {
            return StringResult().ToWCharPtr();
        }

        public Int32 RetBufSize()
        {
            return StringResult().CharBufferSize();
        }

        public Int32 WRetBufSize()
        {
            return StringResult().WCharBufferSize();
        }

        public unsafe void SetRetBuf(SByte* lpszRet)
        {
            int buffer_size = StringResult().CharBufferSize();
            // Copies the native string into the shared result buffer, bounded by that buffer's
            // size; KeepAlive keeps this object and its buffer reachable until the native copy has
            // returned.
            Module1.strcpy_s(StringResult().ToCharPtr(), (UInt64)buffer_size, lpszRet);
            GC.KeepAlive(this);
        }

        // язык K позиции параметров отсчитывает с 1, здесь - с 0
        public unsafe SByte* GetLPSTR(int i)
        {
            _str.Add(new String2DV((string)_params[i]));
            return _str[_str.Count - 1].GetLPSTR();
        }

        public unsafe SByte* GetLPCSTR(int i)
        {
            return asLPCSTR((string)_params[i]);
        }

        /// <summary>
        /// Unboxes directly, so the stored type must match exactly: a value added with add(Int64)
        /// cannot be read here and throws InvalidCastException.
        /// </summary>
        public Int32 GetInt32(int i)
        {
            return (Int32)_params[i];
        }

        public Int64 GetInt64(int i)
        {
            return (Int64)_params[i];
        }

        public double GetDouble(int i)
        {
            return (double)_params[i];
        }
        #region public void add( <type> x )

        public void add(double d)
        {
            if (!_logOn) return;
            _params.Add(d);
        }

        public void add(Int64 i)
        {
            if (!_logOn) return;
            _params.Add(i);
        }

        public void add(Int32 i)
        {
            if (!_logOn) return;
            _params.Add(i);
        }

        public unsafe void add(string s)
        {
            if (!_logOn) return;
            // A null string is recorded as empty, so LogCall logs it as a pair of empty quotes.
            string param = (s == null) ? "" : s;
            _params.Add(param);
        }
        #endregion

        public unsafe SByte* asLPCSTR(string s)
        {
            // The wrapper stays referenced in _str until ClearParams disposes it, which ties the
            // returned pointer to this call.
            _str.Add(new String2DV(s));
            return _str[_str.Count - 1].GetLPCSTR();
        }

        public void LogBefore()
        {
            if (!_logOn) return;
            LogCall();
        }

        public void LogAfter(DVRESULT_Type resultType)
        {
            if (!_logOn) return;
            LogResult(resultType);
        }

        #region private data
        public bool _logOn;
        internal Int64 _sessionId = 0;
        private List<String2DV> _str = new List<String2DV>();
        private List<object> _params = new List<object>();
        internal unsafe SByte* _caller = null;
        private StringWrapper stringResult = new StringWrapper();
        #endregion

        public StringWrapper StringResult()
        {
            // The buffer is allocated to 1048576 whenever its reported size differs, so in
            // practice only the first use pays for the allocation.
            if (stringResult.CharBufferSize() != 1048576)
            {
                stringResult.Allocate(1048576);
            }
            return stringResult;
        }

        public unsafe void AddLogLine(string line)
        {
            String2DV lpctstr = new String2DV(line);
            // The try/finally disposes the temporary native string even if the log write fails.
            try
            {
                 Module1.TELVETIX_LOG_WriteString(_sessionId, lpctstr.GetLPCSTR(), 0, 0);
            }
            finally
            {
                 lpctstr.Dispose();
            }
            GC.KeepAlive(this);
        }

        private unsafe void LogCall()
        {
            int i = 0;
            string argsString = null;
            // With no arguments argsString stays null, and concatenating null yields an empty
            // string, so the line ends in ().
            if (_params.Count > 0)
            {
                while (true)
                {
                    // Strings are quoted, numbers use the current culture's formatting, and values
                    // of any other type add nothing but still get a separator; for example abc, 5
                    // and 2.5 log as "abc", 5, 2.5 under a culture with a dot decimal.
                    if (_params[i].GetType() == typeof(string))
                    {
                        argsString += "\"" + _params[i] + "\"";
                    }
                    else if (_params[i].GetType() == typeof(Int32))
                    {
                        Int32 intArg = (Int32)_params[i];
                        argsString += intArg;
                    }
                    else if (_params[i].GetType() == typeof(Int64))
                    {
                        Int64 longArg = (Int64)_params[i];
                        argsString += longArg;
                    }
                    else if (_params[i].GetType() == typeof(double))
                    {
                        double doubleArg = (double)_params[i];
                        argsString += doubleArg;
                    }

                    if (i < (_params.Count - 1))
                    {
                        argsString += ", ";
                    }
                    i++;
                    if (!(i < _params.Count)) break;
                }
            }
            // The finished line is three spaces, the calling assembly, a space, the caller name
            // from _caller and the argument list in parentheses.
            string s = "   " + callingAssembly + " " + new string(_caller) + "(" + argsString + ")";
            AddLogLine(s);
        }

        private void LogResult(DVRESULT_Type resultType)
        {
            string res = "   return ";
            // A resultType without a case logs only the return prefix; for DVRESULT_BOOL, an
            // _answer_long of 0 prints false and any other value, such as 2, prints true.
            switch (resultType)
            {
                case DVRESULT_Type.DVRESULT_OK:
                    res += _answer_int_ptr;
                    break;
                case DVRESULT_Type.DVRESULT_LONG:
                    res += _answer_long;
                    break;
                case DVRESULT_Type.DVRESULT_BOOL:
                     string boolAnswer = _answer_long != 0 ? "true" : "false";
                     res += boolAnswer;
                     break;
                case DVRESULT_Type.DVRESULT_STRING:
                    res += "\"" + StringResult() + "\"";
                    break;
                case DVRESULT_Type.DVRESULT_DOUBLE:
                    res += _answer_double;
                    break;
            }
            AddLogLine(res);
        }

        #region IDisposable Members

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The finally block releases the result buffer even if disposing the argument
                // strings throws; a call with disposing false does nothing.
                try
                {
                    ClearParams();
                 }
                finally
                {
                   stringResult.Dispose();
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
