// Stand-in for UWBGL_XNA_Lib13's drawing enums, which no registry serves.
namespace UWBGL_XNA_Lib13
{
    public enum eShadeMode
    {
        eFlat,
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
