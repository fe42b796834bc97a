/*
 * Sets and reads the label/value splitter of a PropertyGrid by reaching its internal
 * PropertyGridView child through reflection, and saves the position through the IUIConfiguration
 * load and save methods. On each resize, until an adjustment succeeds, the splitter moves to the
 * loaded position, or else to the widest property label plus 10 pixels. m_iDelta records how far
 * the grid's own measure differs from the requested position, so GetSplitterPos returns the value
 * that was set, and SaveState stores that value. LoadState must run before the first successful
 * resize for a saved position to be applied.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;

namespace misavia.ShowRowsetTree
{
    public class PropertyGridEx : PropertyGrid, DalteRia.Toolkit.Window.IUIConfiguration
    {
        /// <summary>
        /// Position loaded from saved state, or -1 when none was loaded.
        /// </summary>
        int m_iSplitterPos;
        /// <summary>
        /// Difference between the requested splitter position and the view width minus the value
        /// width, measured right after the move.
        /// </summary>
        int m_iDelta;
        /// <summary>
        /// Set once an adjustment succeeds or throws; after that, resizes no longer move the
        /// splitter.
        /// </summary>
        bool m_bAdjusted;
        public PropertyGridEx()
        {
            m_iSplitterPos = -1;
            m_iDelta = 0;
            m_bAdjusted = false;
        }
        /// <summary>
        /// Get Max Label width
        /// </summary>
        /// <returns></returns>
        private int GetMaxLabelWidth()
        {
            // Returns -1 unless the selected object is an ItemProperties. Otherwise it returns the
            // widest measured property name plus 10, so an empty property set gives 9.
            int iWidth = -1;
            ItemProperties item = this.SelectedObject as ItemProperties;
            if (item != null)
            {
                using (Graphics g = this.CreateGraphics())
                {
                    foreach (CustomProperty prop in item)
                    {
                        int iW = (int)g.MeasureString(prop.Name, this.Font).Width;
                        if (iWidth < iW)
                        {
                            iWidth = iW;
                        }
                    }
                }
                iWidth += 10;
            }
            return iWidth;
        }

        /// <summary>
        /// Override on resize to adjust splitter position
        /// </summary>
        /// <param name="e"></param>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Adjustment is retried on each resize until it succeeds, for example while no object
            // is selected and no position was loaded.
            if (!m_bAdjusted)
            {
                SetSplitterPos();
            }
        }
        /// <summary>
        /// Change the splitter position
        /// </summary>
        private void SetSplitterPos()
        {
            try
            {
                const string strFieldControls = "Controls";
                const string strClassName = "PropertyGridView";
                const string strMethodMove = "MoveSplitterTo";
                const string strMethodWidth = "GetValueWidth";
                m_iDelta = 0;
                // A loaded position takes priority. If both sources give -1, the splitter is left
                // alone and m_bAdjusted stays false.
                int iPos = (m_iSplitterPos != -1 )? m_iSplitterPos : this.GetMaxLabelWidth();
                if (iPos != -1)
                {
                    PropertyInfo pi = this.GetType().GetProperty(strFieldControls);
                    if (pi != null)
                    {
                        Control.ControlCollection cc = pi.GetValue(this, null) as Control.ControlCollection;
                        if (cc != null)
                        {
                            foreach (Control ctrl in cc)
                            {
                                if (ctrl.GetType().Name == strClassName)
                                {
                                    MethodInfo mi = ctrl.GetType().GetMethod(strMethodMove, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                                    if (mi != null)
                                    {
                                        mi.Invoke(ctrl, new object[] { iPos });
                                        mi = ctrl.GetType().GetMethod(strMethodWidth, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                                        if (mi != null)
                                        {
                                            object val = mi.Invoke(ctrl, new object[] { });
                                            if (val != null)
                                            {
                                                // For a 300-pixel view, a request of 120 and a value
                                                // width of 170, the delta is 10, so GetSplitterPos
                                                // later gives 300 - 170 - 10 = 120.
                                                m_iDelta =  ctrl.Width - (int)val - iPos;
                                                m_bAdjusted = true;
                                            }
                                        }
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                // Any reflection failure stops further attempts and drops the correction.
                m_iDelta = 0;
                m_bAdjusted = true;
            }
        }
        /// <summary>
        /// Get splitter pos
        /// </summary>
        /// <returns></returns>
        public int GetSplitterPos()
        {
            const string strFieldControls = "Controls";
            const string strClassName = "PropertyGridView";
            const string strMethodWidth = "GetValueWidth";
            int iPos = -1;
            try
            {
                PropertyInfo pi = this.GetType().GetProperty(strFieldControls);
                if (pi != null)
                {
                    Control.ControlCollection cc = pi.GetValue(this, null) as Control.ControlCollection;
                    if (cc != null)
                    {
                        foreach (Control ctrl in cc)
                        {
                            if (ctrl.GetType().Name == strClassName)
                            {
                                MethodInfo mi = ctrl.GetType().GetMethod(strMethodWidth, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                                if (mi != null)
                                {
                                    object val = mi.Invoke(ctrl, new object[] { });
                                    // Turns the value width back into the position scale used by
                                    // SetSplitterPos. Any failure, including a null result from
                                    // the call, gives -1.
                                    iPos = ctrl.Width - (int)val;
                                    iPos -= m_iDelta;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                iPos = -1;
            }
            return iPos;
        }

        #region Interface IUIConfiguration Membres
		/// <summary>
		/// Load state and adjust splitter 
		/// </summary>
		/// <param name="helper"></param>
		/// <param name="node"></param>
        public void LoadState(DalteRia.Toolkit.Window.UIConfigurationHelper helper, System.Xml.XmlNode node)
        {
            string strVersion = helper.GetNodeAttribute(node, "VERSION");
            // Only version 1 data is read, and a position that does not parse leaves the previous
            // value.
            if (strVersion != null && strVersion == "1")
            {
                strVersion = helper.GetNodeAttribute(node, "SplitterPos");
                int iPos;
                if (int.TryParse(strVersion, out iPos))
                {
                    m_iSplitterPos = iPos;
                }
            }
        }

		/// <summary>
		/// Save Splitter position
		/// </summary>
		/// <param name="helper"></param>
		/// <param name="node"></param>
        public void SaveState(DalteRia.Toolkit.Window.UIConfigurationHelper helper, System.Xml.XmlNode node)
        {
            helper.SetNodeAttribute(node, "VERSION", "1");
			// Stores the current position, which is -1 when it cannot be read.
			helper.SetNodeAttribute(node, "SplitterPos", this.GetSplitterPos());
        }
        #endregion
    }
}
