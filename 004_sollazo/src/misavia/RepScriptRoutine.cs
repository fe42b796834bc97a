using System;
using DalteRia;

namespace misavia
{
	/// <summary>
	/// DalteRia typed row tree class 'SCRIPT' (200).
	/// </summary>
	[TypedInstanceClass("SCRIPT", 200)]
	public class RepScriptRoutine : misavia.Internal.BaseRepScriptRoutine
	{
		///<summary>Create a <see cref="RepScriptRoutine"/></summary>
		public RepScriptRoutine(IntPtr pobj) : base(pobj)
		{
		}

		///<summary>Strongly typed document root rowset (Type is <see cref="RCScriptRoutine"/>)</summary>
		public new RCScriptRoutine rsScriptRoutine
		{
			get
			{
				return RootRowset as RCScriptRoutine;
			}
		}
		
		///<summary>Validate ressource before true destroy of tables</summary>
		public override bool ValidateBeforeDelete()
		{
			// Scripts never block deletion.
			return true;
		}

		///<summary>Override this function to validate ressource before save.</summary>
		///<remarks>
		///<para>Validate ressource before save</para>
		///<list type="bullet">
		/// <item>
		/// return false on validation fail
		/// </item>
		///</list>
		///</remarks>
		public override bool ValidateBeforeSave()
		{
			// No save rule applies to scripts; this always passes.
			return true;
		}

	}
}
