/*
 * HTML file tree exposing its root rowset and its assignment child rowset from node
 * "HTMLFILEASSIGN". Saves always pass validation, and deletes are left to the base behaviour.
 */
using System;
using DalteRia;
using DalteRia.Toolkit.Window;
using sollazo.BusinessObjets;

namespace sollazo
{
	[TypedInstanceClass("HTMLFILE", 200)]
	public  class RepHtmlFile : sollazo.Internal.BaseRepHtmlFile
	{
        public RepHtmlFile(IntPtr pobj) : base(pobj) { }

        #region Prepare Data

        public sollazo.RCHtmlFile rsHtmlFile
        {
            get { return this.RootRowset as sollazo.RCHtmlFile; }
        }

        public sollazo.RCHtmlFileAssignation rsHtmlFileAssignation
        {
            get
            {
                // Returns the assignment lines at the current position, or null if the node's
                // rowset is not an RCHtmlFileAssignation.
                return GetCurrentRowset(this.RowsetTreeDef.FindNode("HTMLFILEASSIGN")) as sollazo.RCHtmlFileAssignation;
            }
        }

        #endregion
        #region Validate Data

        public override bool ValidateBeforeSave()
        {
            // No field is checked, so every save passes this stage.
            return true; //Valide the changes to be validated
        }

        #endregion


	}
}
