namespace DalteRia
{
    // The framework's Event enum.
    public enum Event
    {
        BeforeGet = 0,
        BeforeMove = 1,
        BeforeValidateFields = 2,
        SetFieldB = 3
    }
}
