// Tests of the host's native-side stand-in (stubs/engine) as the SDK's COM wrappers and Appli reach it.
using System;
using System.Drawing;
using System.IO;
using ALVIMEX.SDK;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Xunit;

namespace ALVIMEX.Tests
{
    /// <summary>
    /// Drives the engine through the COM wrapper classes and a late-bound Appli object, each test
    /// working on files it writes into a temp folder of its own. xUnit makes a new instance per
    /// test, so the constructor creates the folder and Dispose disposes the host Appli before
    /// deleting the folder with everything in it. The host Appli from the field initializer
    /// supplies the session id that every wrapper call passes first. A session the engine does not
    /// know gets empty answers, and sessions started from a call-params block stay apart from the
    /// host's own session.
    /// </summary>
    public class EngineTests : IDisposable
    {
        /// <summary>
        /// The GUID in N format is 32 hex digits with no dashes, so repeated or parallel runs never
        /// share a folder.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "EngineTests_" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Each test instance has its own host Appli, and its SessionId is the session the wrapper
        /// calls use; Dispose releases it before the folder goes.
        /// </summary>
        private readonly Appli _host = new Appli("SDK_default_kdsqlite");

        public EngineTests()
        {
            Directory.CreateDirectory(_folder);
        }

        public void Dispose()
        {
            _host.Dispose();
            Directory.Delete(_folder, true);
        }

        /// <summary>A scene file: a cabinet (1) with a door (2) as component, a wall (3) and a chair (4) of another catalog.</summary>
        private string SceneFile()
        {
            string file = Path.Combine(_folder, "kitchen.scn");
            // Object 2 names object 1 as PARENT, object 3 has no catalog, and object 4 is the only
            // one marked ISPLACED=0.
            File.WriteAllText(file, "[Scene]\nNAME=Kitchen\n\n[Object 1]\nCATALOGFILENAME=X.cat\nBLOCKCODE=BLOC\nREF=R1\nHANDING=G\nDIMX=600\nDIMY=580\nDIMZ=720\n"
                + "[Object 2]\nPARENT=1\nCATALOGFILENAME=X.cat\nBLOCKCODE=PORTE\nREF=R2\n"
                + "[Object 3]\nTYPE=7\nDIMX=3000\nDIMY=100\nPOSY=-100\n"
                + "[Object 4]\nCATALOGFILENAME=Y.cat\nBLOCKCODE=BLOC\nREF=R4\nPOSX=2000\nISPLACED=0\n");
            return file;
        }

        [Fact]
        public void ComWrappersForwardSessionAndArgumentsToTheEngine()
        {
            long session = _host.SessionId;
            TELVETIX.Scene scene = new TELVETIX.Scene();
            Assert.True(scene.FileLoad(session, SceneFile()));
            // Heading (0, 0) counts three objects although the file holds four, and rank 1 gives
            // back the object whose REF is R1.
            Assert.Equal(3, scene.HeadingGetObjectsNb(session, 0, 0));
            int first = scene.HeadingGetObjectId(session, 0, 0, 1);
            Assert.Equal("R1", scene.ObjectGetInfo(session, first, (int)SceneEnum.ObjectInfo.REF));
            Assert.Equal("G", scene.ObjectGetInfo(session, first, (int)SceneEnum.ObjectInfo.HANDING));
            Assert.True(scene.ObjectSetInfo(session, first, "R1B", (int)SceneEnum.ObjectInfo.REF));
            Assert.Equal("R1B", scene.ObjectGetInfo(session, first, (int)SceneEnum.ObjectInfo.REF));
            // A session id the engine never issued (the host's id plus 1000) gets an empty string
            // back, not an exception.
            Assert.Equal(string.Empty, scene.ObjectGetInfo(session + 1000, first, (int)SceneEnum.ObjectInfo.REF));

            TELVETIX.Dico dico = new TELVETIX.Dico();
            Assert.True(dico.FileNew("ENG"));
            Assert.True(dico.SetStringFromKey("Door", "FRA", "Porte"));
            Assert.Equal("Porte", dico.GetStringFromKey("Door", "FRA"));
            // DEU was never set for this key, so the key itself comes back.
            Assert.Equal("Door", dico.GetStringFromKey("Door", "DEU"));

            string catalogFile = Path.Combine(_folder, "X.cat");
            // The BLOCKS table has tab-separated lines, and ACTIVE=1 marks one of them as active;
            // the assertion below expects the PORTE line's "@3D" field.
            File.WriteAllText(catalogFile, "[Catalog]\nNAME=X\n[Table SECTIONS]\nL=0\tBASE\n[Table BLOCKS]\nACTIVE=1\nL=0\tBLOC\t@3D(\"a\")\nL=0\tPORTE\t@3D(\"b\")\n");
            TELVETIX.Catalog catalog = new TELVETIX.Catalog();
            Assert.True(catalog.FileLoad(session, catalogFile, string.Empty));
            Assert.Equal(2, catalog.TableGetLinesNb(session, (int)CatalogEnum.TableId.BLOCKS, -1));
            // The active rank is read through _host.Catalog while the line is read through the
            // wrapper; both use the same session, so both see the file loaded just above.
            Assert.Equal("@3D(\"b\")", catalog.TableGetLineInfo(session, (int)CatalogEnum.TableId.BLOCKS, -1, _host.Catalog.TableGetActiveLineRank(CatalogEnum.TableId.BLOCKS), 1));
        }

        [Fact]
        public void AppliHandsOutSessionsOnlyForBlocksTheHostIssued()
        {
            Assert.True(_host.Scene.FileLoad(SceneFile()));
            // Registers a call-params block for the host session, carrying the window value 4242;
            // the late-bound object below starts a session from this block.
            int block = HostModel.Instance.IssueCallParams(_host.SessionId, 4242, 0, 0);

            // As part 002 does: created by ProgId and called late bound.
            object appli = Interaction.CreateObject("TELVETIX.Appli", "");
            dynamic late = appli;
            int session = Convert.ToInt32(late.StartSessionFromCallParams(block));
            Assert.NotEqual(0, session);
            Assert.NotEqual(_host.SessionId, session);
            // A newly started session answers FRA until SetLanguage changes it.
            Assert.Equal("FRA", Convert.ToString(late.GetLanguage(session)));
            Assert.True(Convert.ToBoolean(late.SetLanguage(session, "ENG")));
            // The new session is not the host's, yet it sees the host's loaded scene with its four
            // objects.
            Assert.Equal(4, new TELVETIX.Scene().SceneGetObjectsNb(session));

            object[] args = { session };
            bool[] copyBack = { true };
            // The copy-back flag lets the runtime write the argument back into args, and the
            // assertion on args[0] shows the session id is left as it was.
            object window = NewLateBinding.LateGet(appli, null, "GetCallParamsWindow", args, null, null, copyBack);
            Assert.Equal(4242, Conversions.ToInteger(window));
            Assert.Equal(session, (int)Conversions.ChangeType(args[0], typeof(int)));

            Assert.True(Convert.ToBoolean(late.EndSession(session)));
            // Ending the host's own session through the late-bound object is refused, so the host
            // session and its scene remain.
            Assert.False(Convert.ToBoolean(late.EndSession(_host.SessionId)));
            Assert.NotNull(HostModel.Instance.GetSession(_host.SessionId));
            Assert.Equal(4, _host.Scene.SceneGetObjectsNb());
            // A block id that was never issued starts no session and answers 0.
            Assert.Equal(0, Convert.ToInt32(late.StartSessionFromCallParams(block + 1000)));
        }

        [Fact]
        public void ComCallIsLoggedWhenTheSessionLogsCalls()
        {
            long session = _host.SessionId;
            _host.Scene.FileLoad(SceneFile());
            string log = HostModel.Instance.LogFile(session);
            // Removes any earlier log, so the lines read below come only from the call that
            // follows once logging is on.
            File.Delete(log);
            HostModel.Instance.GetSession(session).LogCalls = true;

            Assert.Equal("R4", new TELVETIX.Scene().ObjectGetInfo(session, 4, (int)SceneEnum.ObjectInfo.REF));

            string[] lines = File.ReadAllLines(log);
            // The logged call shows the object id and the ObjectInfo value as an integer, and it
            // is followed by a return line holding the quoted string.
            Assert.Contains(lines, l => l.Contains("ObjectGetInfo(4, 8)"));
            Assert.Contains(lines, l => l.Trim() == "return \"R4\"");
        }
    }
}
