/*
 * Declares a void handler type receiving a sender and ApplicationEventArgs.
 */
namespace DalteRia
{
    public delegate void ProgInitEventHandler(object sender, ApplicationEventArgs e);
}
