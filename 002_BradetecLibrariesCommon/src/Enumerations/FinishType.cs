/*
 * Explicit values keep None at -1, so default(FinishType) is Matte.
 */
namespace Bradetec.Libraries.Common.Enumerations
{
    public enum FinishType
    {
        None = -1,
        Matte = 0,
        Gloss = 1,
        Lustre = 2
    }
}
