/*
 * Release channels used to tag installs and release entries; their names appear as-is in display
 * text.
 */
namespace VSLauncher.Data
{
    public enum VersionType
    {
        unstable,
        stable,
        pre,
        Custom,
    }
}
