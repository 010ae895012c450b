/*
 * Enum with no named members, so a value holds only its default zero.
 */
namespace CalroVex.CommonComponents.General.InitFileWrapper
{
    public enum UserLevels
    {
    }
}
