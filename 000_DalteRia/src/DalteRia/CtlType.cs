/*
 * Kinds of field input control; DalteRiaField builds a text box for any kind it does not handle
 * itself.
 */
namespace DalteRia
{
    // The framework's CtlType enum.
    public enum CtlType
    {
        NoControl = 0,
        StaticText = 1,
        ChoiceScrollList = 6,
        IndependentComboBox = 7,
        RadioButton = 8,
        CheckBox = 9,
        SINGLE_LINE_EDIT = 10,
        CtlType_InputMask = 15,
        CtlType_DateTime = 16,
        edMultiSelectListBox = 19
    }
}
