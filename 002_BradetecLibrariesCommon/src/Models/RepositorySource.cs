/*
 * Explicit values 0 to 9; Unknown is 9, so default(RepositorySource) is Device.
 */
namespace Bradetec.Libraries.Common.Models
{
    public enum RepositorySource
    {
        Device = 0,
        DeviceCache = 1,
        AlrezaPhoto = 2,
        GoogleDrive = 3,
        GooglePhoto = 4,
        Facebook = 5,
        TemplateAssets = 6,
        Instagram = 7,
        Camera = 8,
        Unknown = 9,
    }
}
