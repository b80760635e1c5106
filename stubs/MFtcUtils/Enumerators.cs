// Stand-in for the MFtcUtils library, which no registry serves: only the enumerations of
// MFtcUtils.Digest.Enumerators that this project uses, with only the members it uses.
namespace MFtcUtils.Digest.Enumerators
{
    public enum SubjectsEnumGIA9
    {
    }

    public enum ProjectType
    {
        Two_Bodies_Problem
    }
}
