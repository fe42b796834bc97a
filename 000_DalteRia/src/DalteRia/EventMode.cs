namespace DalteRia
{
    // The framework's EventMode enum.
    public enum EventMode
    {
        EventOff = 0,
        AND_OR = 1
    }
}
