namespace DalteRia.Toolkit.Window.Ext
{
    /// <summary>An editor window of a program: a window its main window manages.</summary>
    public class frmEditor : frmManagedForm
    {
        public frmEditor()
        {
        }

        public frmEditor(frmBaseMain frmFather)
            : base(frmFather)
        {
        }
    }
}
