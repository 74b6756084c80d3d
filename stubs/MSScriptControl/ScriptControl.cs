/*
 * Stand-in for the COM MS Script Control (not the control itself): only the members that 001's
 * script editor calls (MainEditorForm: new ScriptControl(), Language, Reset, AddCode, Run, Error).
 * The script is handed on to the Jint JavaScript interpreter: AddCode runs the text in the
 * current engine, so its functions and globals stay defined; Run calls a function defined there
 * by name with the given arguments and returns its result as a .NET value (null for undefined);
 * Reset drops every definition by starting a fresh engine. Script errors, syntax errors too, are thrown
 * as Jint's JavaScriptException; Error holds the line and column of the last one that AddCode threw.
 */
using Jint;
using Jint.Native;
using Jint.Runtime;

namespace MSScriptControl
{
    public class ScriptControl
    {
        private Engine _engine;

        public ScriptControl()
        {
            Reset();
        }

        /// <summary>
        /// The script language; the editor sets "JScript", which Jint runs as JavaScript.
        /// </summary>
        public string Language { get; set; }

        /// <summary>
        /// Where the last script error that AddCode threw stands (0, 0 when none).
        /// </summary>
        public ScriptError Error { get; private set; }

        /// <summary>
        /// Drops the code added so far: a fresh engine.
        /// </summary>
        public void Reset()
        {
            _engine = new Engine();
            Error = new ScriptError();
        }

        /// <summary>
        /// Runs the script text in the engine, which keeps what it defines.
        /// </summary>
        public void AddCode(string code)
        {
            try
            {
                _engine.Execute(code);
            }
            catch (JavaScriptException ex)
            {
                Error = new ScriptError { Line = ex.Location.Start.Line, Column = ex.Location.Start.Column };
                throw;
            }
        }

        /// <summary>
        /// Calls the function procedureName with the given arguments and returns its result.
        /// </summary>
        public object Run(string procedureName, ref object[] parameters)
        {
            JsValue result = _engine.Invoke(procedureName, parameters);
            return result.ToObject();
        }
    }

    /// <summary>
    /// The place of a script error: line and column as the parser counts them.
    /// </summary>
    public class ScriptError
    {
        public int Line { get; set; }
        public int Column { get; set; }
    }
}
