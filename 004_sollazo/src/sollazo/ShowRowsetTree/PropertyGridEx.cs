/*
 * Places the property grid's splitter between labels and values. On each resize until one
 * adjustment takes, the splitter goes to the saved position or, lacking one, just past the widest
 * property name. Both moving and reading the splitter go through the grid's internal view by
 * reflection. GetSplitterPos reads the position back for SaveState, and LoadState stores a saved
 * position for the next adjustment to use.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;
using DalteRia.Toolkit;
using System.Xml;
using DalteRia.Toolkit.Window;

namespace sollazo.ShowRowsetTree
{
	/// <summary>
	/// Summary description for PropertyGridEx.
	/// </summary>
	public class PropertyGridEx : PropertyGrid, IUIConfiguration
	{
		public PropertyGridEx()
		{			
			// -1 means no saved position; m_bAdjusted false lets the first resize place the
			// splitter.
			m_iSplitterPos = -1;			
			m_iDelta = 0;
			m_bAdjusted = false;
		}

		/// <summary>
		/// Returns -1 when the selected object is not ItemProperties, otherwise the widest name
		/// plus 10: names 60 and 85 wide give 95, and an empty set gives 9.
		/// </summary>
		private int GetMaxLabelWidth()
		{
			int iWidth;
			Graphics graph;
			ItemProperties properties = this.SelectedObject as ItemProperties;
			int iMaxWidth = -1;
			if (properties != null)
			{
				using (graph = this.CreateGraphics())
				{
					foreach (CustomProperty m_PropertyInfo in properties)
					{						
						iWidth = (int) graph.MeasureString(m_PropertyInfo.Name, this.Font).Width;
						if (iMaxWidth < iWidth)
						{
							iMaxWidth = iWidth;
						}
					}
				}

				iMaxWidth += 10;
			}

			return iMaxWidth;
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);

			// After one adjustment succeeds, later resizes leave the splitter where it is.
			if (!m_bAdjusted)
			{
				this.SetSplitterPos();
			}
		}

		private void SetSplitterPos()
		{
			// This code use internal structure of .net framework. It's not safe, many thing can bug if Microsoft decide to change implementation			
			try
			{
				m_iDelta = 0;

				int iSplitterPos;

				if (m_iSplitterPos != -1)
				{
					iSplitterPos = m_iSplitterPos;
				}
				else
				{
					iSplitterPos = GetMaxLabelWidth();
				}
								
				// With -1 nothing is moved and m_bAdjusted stays false, so the next resize tries
				// again.
				if (iSplitterPos != -1)
				{
					PropertyInfo pInfo = this.GetType().GetProperty("Controls");
					if (pInfo != null)
					{
						Control.ControlCollection cc = pInfo.GetValue(this, null) as Control.ControlCollection;
						if (cc != null)
						{
							foreach (Control ctrl in cc)
							{
								if (ctrl.GetType().Name == "PropertyGridView")										
								{
									MethodInfo mInfo;
									mInfo = ctrl.GetType().GetMethod("MoveSplitterTo", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
									// Leaving here keeps m_bAdjusted false, so the adjustment is
									// retried on the next resize.
									if (mInfo == null) break;							
									mInfo.Invoke(ctrl, new object[] {iSplitterPos});

									mInfo = ctrl.GetType().GetMethod("GetValueWidth", BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly);
									if (mInfo == null) break;							
									object oValueWidth = mInfo.Invoke(ctrl, new object [] {});

									if (oValueWidth == null) break;

									// Records the gap between the view's own split and the
									// requested one. A 300-wide view with 190 of values and a
									// splitter at 100 gives 10, so GetSplitterPos later reads 300
									// - 190 - 10 = 100.
									m_iDelta = ctrl.Width - (int) oValueWidth - iSplitterPos;
									m_bAdjusted = true;
									break;
								}
							}
						}
					}
				}
			}
			catch
			{				m_iDelta = 0;
				m_bAdjusted = true;
			}
		}
		
		/// <summary>
		/// Returns the view width minus the value width minus m_iDelta, or -1 when the view cannot
		/// be reached or a call throws.
		/// </summary>
		public int GetSplitterPos()
		{
			// This code use internal structure of .net framework. It's not safe, many thing can bug if Microsoft decide to change implementation			
			int iSplitterPos = -1;
			try
			{
				PropertyInfo pInfo = this.GetType().GetProperty("Controls");
				if (pInfo != null)
				{
					Control.ControlCollection cc = pInfo.GetValue(this, null) as Control.ControlCollection;
					if (cc != null)
					{						
						foreach (Control ctrl in cc)
						{
							if (ctrl.GetType().Name == "PropertyGridView")										
							{														
								MethodInfo mInfo = ctrl.GetType().GetMethod("GetValueWidth", BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly);
								if (mInfo != null)
								{
									object oValueWidth = mInfo.Invoke(ctrl, new object [] {});							
									iSplitterPos = ctrl.Width - (int) oValueWidth;							
									iSplitterPos -= m_iDelta;
									break;
								}
							}
						}
					}
				}
			}
			catch
			{				
				iSplitterPos = -1;				
			}

			return iSplitterPos;
		}

		#region private data members
		private int m_iSplitterPos;
		private int m_iDelta;
		private bool m_bAdjusted;
		
		#endregion

		#region IUIConfiguration Members

		public void LoadState(UIConfigurationHelper helper, XmlNode node)
		{
			string strVersion;
			strVersion = helper.GetNodeAttribute(node, "VERSION");
			// Only version "1" is read; a missing or non-numeric SplitterPos keeps the current
			// position.
			if (strVersion != null && strVersion == "1")
			{
				string strSplitter;
				strSplitter = helper.GetNodeAttribute(node, "SplitterPos");
				int iSplitterPos;
				if (int.TryParse(strSplitter, out iSplitterPos))
				{
					m_iSplitterPos = iSplitterPos;
				}
			}
		}

		public void SaveState(UIConfigurationHelper helper, XmlNode node)
		{
			helper.SetNodeAttribute(node, "VERSION", "1");
			// May write -1, which LoadState reads back as meaning "measure the names".
			helper.SetNodeAttribute(node, "SplitterPos", this.GetSplitterPos());
		}

		#endregion
	}
}
