using System;
using DalteRia;

namespace sollazo
{
    [DalteRia.TypedInstanceClassAttribute("MODCARDGRP", 200)]
    public class RCRowsetTreeDefNode : sollazo.Internal.BaseRCRowsetTreeDefNode
    {
        public RCRowsetTreeDefNode(IntPtr pobj)
            : base(pobj)
        { }

        /// <summary>
        /// Instance shortcut
        /// Used to be the spicing of the table ( since it will really be a table )
        /// </summary>
        public SpicingDefinition SpicingDefinition
        {
            get
            {
                // The XML is parsed again on every read, so changes made to a returned object are
                // only stored by assigning it back.
                return SpicingDefinition.LoadFromXml(this.fldDMLCMD.Value) ;
            }
            set
            {
                // Assigning null leaves DMLCMD unchanged rather than clearing it.
                if (value != null)
					this.fldDMLCMD.Value = value.SaveToXml() ;
			}
		}

        /// <summary>
        /// Query the spicing info from a RCRowsetTreeDefNode.
        /// </summary>
        public bool IsSpiced
        {
            get
            {
                return !RCRowset.IsEmptySpicing ( this.SpicingDefinition );
            }
        }

        /// <summary>
        /// Set the MODCARDGRP.fldISSELECTIVEUPDATE field value
        /// </summary>
        public void SetIsSelectiveUpdateValue()
        {
            string l_grpinstopt;
            // 32 is the selective-update option, looked up as text inside the GRPINSTOPT list.
            int l_selectiveUpdate = 32;

            for (int i = 0; i < this.LineCount; i++)
            {
                l_grpinstopt = this.fldGRPINSTOPT.GetValue(i, true);
                // Only a whole "32" entry of the comma-separated list sets the flag.
                if (Array.IndexOf(l_grpinstopt.Split(','), l_selectiveUpdate.ToString()) != -1)
                    this.fldISSELECTIVEUPDATE.SetValueAsInt(i, l_selectiveUpdate);
                else
                    this.fldISSELECTIVEUPDATE.SetValueAsInt(i, 0);
            }
            // The lines are reset after writing so that the derived flag does not count as a user
            // change for GetIsSelectiveUpdateValue.
            this.ResetAllLines();
            this.fldISSELECTIVEUPDATE.FieldDef.Refresh();
        }
        /// <summary>
        /// Set the GroupInstOpt field depend on the value of ISSELECTIVEUPDATE field
        /// </summary>
        public void GetIsSelectiveUpdateValue()
        {
            this.SaveLinePos();
            string l_key = 32.ToString();
            string l_grp;
            int i, l_nLineCur;

            l_nLineCur = this.LineCount;
            for (i = 0; i < l_nLineCur; i++)
            {
                this.SelectLine(i, false, false);
                if (this.fldISSELECTIVEUPDATE.IsChanged)
                {
                    // Removes every "32" from the list, with its comma, and adds it back only when
                    // the flag is null or 32. For example, "4,32,8" becomes "4,8", then "4,8,32"
                    // when the flag is set.
                    l_grp = this.fldGRPINSTOPT.ExtValue;
                    if (!this.fldGRPINSTOPT.IsNull())
                    {
                        // The list is split on commas so that only whole "32" entries are removed
                        // and no comma is left dangling.
                        l_grp = String.Join(",", Array.FindAll(l_grp.Split(','), s => s != l_key));
                    }
                    if (this.fldISSELECTIVEUPDATE.IsNull() || this.fldISSELECTIVEUPDATE.Value == l_key)
                    {
                        if (l_grp == System.String.Empty)
                            l_grp = l_key;
                        else
                            l_grp = l_grp + "," + l_key;
                    }
                    // The result is written through FieldDef.ExtValue on the line that is
                    // currently selected.
                    this.fldGRPINSTOPT.FieldDef.ExtValue = l_grp;
                }
            }
            this.RestoreLinePos(false);
        }
    }

}
