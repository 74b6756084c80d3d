/*
 * Lists main menu identifiers in a zero-based enum and a one-based enum, with UNKNOWN at -1 in
 * both.
 */
using ALVIMEX.Kernel;
using ALVIMEX.Kernel.SysKern;

namespace ALVIMEX.SDKWrapperConst
{
    public enum MainMenuID
    {
    	UNKNOWN = -1,
        FILE = 0,
        EDITION = 1,
        POSE = 2,
        SELECTION = 3,
        OBJET = 4,
        ZOOM = 5,
        VIEW = 6,
        SCENE = 7,
        OUTLINE = 8,
        /// <summary>
        /// The zero-based values skip 9 and 10, so for CONFIGURATION and HELP the one-based value
        /// is not this value plus 1 (11 against 10, 12 against 11).
        /// </summary>
        CONFIGURATION = 11,
        HELP = 12
    }

    public enum MainMenuIDDeprecatedOneIndexed
    {
        UNKNOWN = -1,
        FILE = 1,
        EDITION = 2,
        POSE = 3,
        SELECTION = 4,
        OBJET = 5,
        ZOOM = 6,
        VIEW = 7,
        SCENE = 8,
        OUTLINE = 9,
        CONFIGURATION = 10,
        HELP = 11
    }
}
