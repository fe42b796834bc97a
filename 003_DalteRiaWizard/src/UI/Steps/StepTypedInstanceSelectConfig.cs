namespace DalteRia.Wizard.UI.Steps
{
	/// <summary> Configuration for typed instance select. </summary>
	public class StepTypedInstanceSelectConfig : StepConfigBase
	{
		/// <summary> The hide type script generation. </summary>
		private bool m_bHideTypeScriptGeneration;
	
		/// <summary> Initializes a new instance of the DalteRia.Wizard.UI.Steps.StepTypedInstanceSelectConfig class. </summary>
		public StepTypedInstanceSelectConfig()
		{
			m_bHideTypeScriptGeneration = false;
		}

		/// <summary> Gets or sets a value indicating whether hide type script generation. </summary>
		/// <value> true if hide type script generation, false if not. </value>
		public bool HideTypeScriptGeneration
		{
			get	{ return m_bHideTypeScriptGeneration; }
			set
			{
				// Adds the TypeScript checkbox name to the hide list at most once, and removes it
				// on false. Setting the list afterwards replaces it and can drop this entry, while
				// the flag stays true.
				if (value == true)
				{
					if (!this.ListOfControlToHide.Contains("chkGenTypeScript"))
						this.ListOfControlToHide.Add("chkGenTypeScript");
				}
				else
				{
					this.ListOfControlToHide.Remove("chkGenTypeScript");
				}
				m_bHideTypeScriptGeneration = value;
			}
		}
	}
}
