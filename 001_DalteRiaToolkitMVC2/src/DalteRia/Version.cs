/*
 * Holds SDVERNUM, a public static version number that can be changed and starts at 800.
 */
using System;

namespace DalteRia
{
	class Version
	{
		public Version()
		{
		}
		public static int SDVERNUM = 800;
	}
}
