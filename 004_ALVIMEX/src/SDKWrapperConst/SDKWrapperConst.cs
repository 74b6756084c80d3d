/*
 * Menu id enumerations, one zero-based from FILE and one one-based from FILE = 1, both with
 * UNKNOWN = -1.
 */
namespace ALVIMEX.SDKWrapperConst
{
    public enum MainMenuID
    {
        UNKNOWN = -1,
        FILE,
        EDITION,
        POSE,
        SELECTION,
        OBJET,
        ZOOM,
        VIEW,
        SCENE,
        OUTLINE,
        /// <summary>
        /// From here on the values sit one above the one-based enum (CONFIGURATION 11 against 10,
        /// HELP 12 against 11), whereas earlier entries sit one below, so adding one does not map
        /// between the two.
        /// </summary>
        CONFIGURATION = 11,
        HELP
    };

    public enum MainMenuIDDeprecatedOneIndexed
    {
        UNKNOWN = -1,

        FILE = 1,
        EDITION,
        POSE,
        SELECTION,
        OBJET,
        ZOOM,
        VIEW,
        SCENE,
        OUTLINE,
        CONFIGURATION,
        HELP
    };


}
