/*
 * Signature for handlers given a FieldCancelEventArgs; setting Cancel rejects the value.
 */
namespace DalteRia.Framework.Web.MVC2
{
    public delegate void FieldCancelEventHandler(object sender, FieldCancelEventArgs e);
}
