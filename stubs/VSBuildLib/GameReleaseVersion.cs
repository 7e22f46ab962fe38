// Stand-in for the outside VSBuildLib library: it holds only what this project uses, the base
// class of InstallerData. Nothing calls a member of it, so it has none.
namespace VSBuildLib
{
    public class GameReleaseVersion
    {
    }
}
