// Stand-in for Visual Studio's Setup Configuration COM server (Microsoft.VisualStudio.Setup.Configuration;
// part of the Visual Studio stand-in, see Program.cs): the instances, their packages and their state.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Microsoft.VisualStudio.Setup.Configuration;

namespace VisualStudio
{
    /// <summary>
    /// Managed Setup Configuration over the instances kept by InstanceState; handed out by the
    /// native library stand-in (SetupConfigurationNative.c) through GetSetupConfiguration.
    /// </summary>
    public class SetupConfiguration : ISetupConfiguration2
    {
        public static IntPtr GetSetupConfiguration()
        {
            return Marshal.GetComInterfaceForObject(new SetupConfiguration(), typeof(ISetupConfiguration));
        }

        public IEnumSetupInstances EnumInstances()
        {
            return new SetupInstances(InstanceState.ReadAll());
        }

        public IEnumSetupInstances EnumAllInstances()
        {
            return EnumInstances();
        }

        public ISetupInstance GetInstanceForCurrentProcess()
        {
            // Always null in this stub; the real Setup Configuration fails with an error when the
            // process belongs to no instance, and returns that instance when it does.
            return null;
        }

        public ISetupInstance GetInstanceForPath(string path)
        {
            InstanceState state = InstanceState.ReadAll().FirstOrDefault(s => path.StartsWith(s.InstallationPath, StringComparison.OrdinalIgnoreCase));
            return state == null ? null : new SetupInstance(state);
        }
    }

    public class SetupInstances : IEnumSetupInstances
    {
        private List<InstanceState> m_states;
        private int m_iNext;

        public SetupInstances(List<InstanceState> states)
        {
            m_states = states;
        }

        public void Next(int celt, ISetupInstance[] rgelt, out int pceltFetched)
        {
            pceltFetched = 0;
            while (pceltFetched < celt && m_iNext < m_states.Count)
            {
                rgelt[pceltFetched++] = new SetupInstance(m_states[m_iNext++]);
            }
        }

        public void Skip(int celt)
        {
            m_iNext += celt;
        }

        public void Reset()
        {
            m_iNext = 0;
        }

        public IEnumSetupInstances Clone()
        {
            return new SetupInstances(m_states) { m_iNext = m_iNext };
        }
    }

    public class SetupInstance : ISetupInstance2
    {
        private InstanceState m_state;

        public SetupInstance(InstanceState state)
        {
            m_state = state;
        }

        public string GetInstanceId() { return m_state.InstanceId; }
        /// <summary>
        /// Always a zeroed FILETIME here; the real instance gives its install time.
        /// </summary>
        public System.Runtime.InteropServices.ComTypes.FILETIME GetInstallDate() { return new System.Runtime.InteropServices.ComTypes.FILETIME(); }
        public string GetInstallationName() { return m_state.InstallationName; }
        public string GetInstallationPath() { return m_state.InstallationPath; }
        public string GetInstallationVersion() { return m_state.InstallationVersion; }
        /// <summary>
        /// Built here from the version number; the real server gives the instance's localized
        /// product name.
        /// </summary>
        public string GetDisplayName(int lcid) { return "Visual Studio " + m_state.InstallationVersion; }
        public string GetDescription(int lcid) { return GetDisplayName(lcid); }
        public string ResolvePath(string pwszRelativePath) { return Path.Combine(m_state.InstallationPath, pwszRelativePath ?? ""); }
        /// <summary>
        /// Always Complete here, while the real server reports each instance's actual state.
        /// </summary>
        public Microsoft.VisualStudio.Setup.Configuration.InstanceState GetState() { return Microsoft.VisualStudio.Setup.Configuration.InstanceState.Complete; }
        public ISetupPackageReference GetProduct() { return null; }
        public string GetProductPath() { return @"Common7\IDE\devenv.exe"; }
        public ISetupErrorState GetErrors() { return null; }
        public bool IsLaunchable() { return true; }
        public bool IsComplete() { return true; }
        public ISetupPropertyStore GetProperties() { return null; }
        public string GetEnginePath() { return null; }

        public ISetupPackageReference[] GetPackages()
        {
            return m_state.Packages.Select(p => (ISetupPackageReference)new SetupPackageReference(p)).ToArray();
        }
    }

    public class SetupPackageReference : ISetupPackageReference
    {
        private InstanceState.PackageState m_package;

        public SetupPackageReference(InstanceState.PackageState package)
        {
            m_package = package;
        }

        public string GetId() { return m_package.Id; }
        public string GetVersion() { return m_package.Version; }
        public string GetChip() { return null; }
        public string GetLanguage() { return null; }
        public string GetBranch() { return null; }
        public new string GetType() { return m_package.Type; }
        public string GetUniqueId() { return m_package.Id + "," + m_package.Version; }
        public bool GetIsExtension() { return m_package.Type == "Vsix"; }
    }
}
