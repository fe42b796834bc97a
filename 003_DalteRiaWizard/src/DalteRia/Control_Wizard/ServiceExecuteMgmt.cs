namespace DalteRia.Control_Wizard
{
	/// <summary>
	/// Defines an interface between the Visual Studio wizard within DalteRia and a wizard that is
	/// to be run outside of Visual Studio.
	/// </summary>
	public class ServiceExecuteMgmt
	{
	}
}
