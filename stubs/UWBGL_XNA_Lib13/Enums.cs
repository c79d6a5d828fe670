// Stand-in for UWBGL_XNA_Lib13's drawing enums, which no registry serves. The project's files name
// the flat shade mode both eFlat and Flat.
namespace UWBGL_XNA_Lib13
{
    public enum eShadeMode
    {
        eFlat,
        Flat = eFlat,
        eTriColor
    }

    public enum eFillMode
    {
        eFilled
    }

    public enum eLevelofDetail
    {
        eHigh,
        eMedium
    }
}
