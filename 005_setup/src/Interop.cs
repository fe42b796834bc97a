/*
 * Declares the shared enums for install mode, install options and log verbosity, plus the ILog
 * contract for writing messages at four severities.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using setup;

namespace setup
{
	public enum InstallType
	{
		Install = 0,
		InstallDebug = 1,
		Uninstall = 2
	}

	/// <summary>
	/// Each member is a distinct bit, so options combine with | and are tested with &amp;. None is
	/// the empty set.
	/// </summary>
	[Flags]
	public enum InstallOpt
	{
		None = 0,
		All = unchecked((int)0x01),
		AllWithoutHelp = unchecked((int)0x02),
		Registry = unchecked((int)0x04),
		HelpFile = unchecked((int)0x08),
		Toolbox = unchecked((int)0x10),
		Visualizer = unchecked((int)0x20),
		WizardAddIn = unchecked((int)0x0040),
		WizardAddInPkg = unchecked((int)0x0080),
	};

	[Flags]
	public enum VerboseLevel
	{
		Quiet = 0,
		Error = unchecked((int)0x01),
		Warning = unchecked((int)0x02),
		Info = unchecked((int)0x04),
		Diagnostic = unchecked((int)0x08)
	}

	/// <summary>
	/// Unlike VerboseLevel, these are sequential values from 0 to 4, not bits, so they are not
	/// meant to be combined.
	/// </summary>
	public enum VerboseLevelTypes
	{
		Quiet = 0,
		Error = 1,
		WarningAndError = 2,
		InfoAndWarningAndError = 3,
		All =4
	}

	public interface ILog
	{
		void LogError(string strError);
		void LogWarning(string strWarning);
		void LogInfo(string strInfo);
		void LogDiag(string strInfo);
	}

}
