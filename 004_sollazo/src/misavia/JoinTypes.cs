/*
 * Enumerates four join kinds: inner, left outer, right outer and cross.
 */
namespace misavia
{
    public enum JoinTypes
    {
        Inner,
        LeftOuter,
        RightOuter,
        Cross
    }
}
