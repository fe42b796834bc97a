namespace DalteRia
{
    // The framework's DirType enum.
    public enum DirType
    {
        ToolkitPath = 0,
        DIR_PRG = 1,
        DIR_SITE = 2,
        dtHTMLSRC = 3
    }
}
