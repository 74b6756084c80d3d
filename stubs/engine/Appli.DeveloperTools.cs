/*
 * Stand-in for the host program's native side (not the host itself): the member of
 * ALVIMEX.SDK.Appli that 001's Developer Tools asks and no other file holds: the version, which the
 * editor's About box shows (the version of this SDK assembly).
 */
namespace ALVIMEX.SDK
{
    public partial class Appli
    {
        public object GetVersion()
        {
            return EngineCall.Run(p, _sessionId, "GetVersion", s => typeof(Appli).Assembly.GetName().Version.ToString());
        }
    }
}
