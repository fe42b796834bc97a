/*
 * Declares two validation options: Both as 0 and AllErrors as 1.
 */
namespace DalteRia
{
    public enum ValidateOption
    {
        Both = 0,
        AllErrors = 1,
    }
}
