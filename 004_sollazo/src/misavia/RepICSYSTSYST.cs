/*
 * Concrete ICSYSTSYST tree class, adding nothing beyond its base's generated accessors and
 * factories.
 */
using System;
using DalteRia;
using DalteRia.Toolkit.Window;
using misavia.BusinessObjets;
using misavia.Internal;

namespace misavia
{
	[TypedInstanceClass("ICSYSTSYST", 200)]
	public  class RepICSYSTSYST : misavia.Internal.BaseRepICSYSTSYST
	{
        public RepICSYSTSYST(IntPtr pobj) : base(pobj) { }
    }
}
