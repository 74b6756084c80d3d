namespace ALVIMEX.Config.SpaceIni
{
    public class Const
    {
        // for keyword "SPACE.INI" ex : spaceIni.GetSectionValuesAsString(section, "SPACE.INI", valuesSeparator).ToArray();
        public const string SpaceIni = "SPACE.INI";
    }
}
