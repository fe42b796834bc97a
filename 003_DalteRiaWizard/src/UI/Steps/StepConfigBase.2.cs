using System;
using System.Collections.Generic;
using DalteRia.Toolkit;

namespace DalteRia.Wizard.UI.Steps
{
	/// <summary> Base class for Config Classes. </summary>
	public class StepConfigBase
	{
		private List<String> m_listOfControlToHide;
		/// <summary> Initializes a new instance of the DalteRia.Wizard.UI.Steps.StepConfigBase class. </summary>
		public StepConfigBase()
		{
			m_listOfControlToHide = new List<String>();
		}

		/// <summary> Gets or sets the list of control to hide. </summary>
		/// <value> The list of control to hide. </value>
		public List<String> ListOfControlToHide
		{
			get
			{
				return m_listOfControlToHide;
			}
			set
			{
				// A null assignment is ignored, so the list is never null.
				if (value != null)
					m_listOfControlToHide = value;
			}
		}
	}
}
