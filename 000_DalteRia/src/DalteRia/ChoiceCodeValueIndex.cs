namespace DalteRia
{
    // The framework's ChoiceCodeValueIndex enum.
    public enum ChoiceCodeValueIndex
    {
        NoChange = -1
    }
}
