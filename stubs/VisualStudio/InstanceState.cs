// Stand-in for the Visual Studio installer's instance store (part of the Visual Studio stand-in, see
// Program.cs): each VS2017+ instance and its installed packages, as the Setup Configuration lists them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;

namespace VisualStudio
{
    /// <summary>
    /// One Visual Studio 2017+ instance as kept in
    /// %ProgramData%\Microsoft\VisualStudio\Packages\_Instances\&lt;id&gt;\state.json.
    /// </summary>
    [DataContract]
    public class InstanceState
    {
        [DataMember(Name = "installationName")] public string InstallationName;
        [DataMember(Name = "installationPath")] public string InstallationPath;
        [DataMember(Name = "installationVersion")] public string InstallationVersion;
        [DataMember(Name = "packages")] public List<PackageState> Packages = new List<PackageState>();
        public string InstanceId;

        [DataContract]
        public class PackageState
        {
            [DataMember(Name = "id")] public string Id;
            [DataMember(Name = "version")] public string Version;
            [DataMember(Name = "type")] public string Type;
        }

        public static string InstancesDir
        {
            get
            {
                string strData = Environment.GetEnvironmentVariable("ProgramData") ?? Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                return Path.Combine(strData, "Microsoft", "VisualStudio", "Packages", "_Instances");
            }
        }

        public static List<InstanceState> ReadAll()
        {
            if (!Directory.Exists(InstancesDir))
                return new List<InstanceState>();
            return Directory.GetDirectories(InstancesDir).OrderBy(d => d).Select(d => Read(Path.GetFileName(d))).ToList();
        }

        public static InstanceState Read(string strInstanceId)
        {
            using (Stream stream = File.OpenRead(Path.Combine(InstancesDir, strInstanceId, "state.json")))
            {
                var state = (InstanceState)new DataContractJsonSerializer(typeof(InstanceState)).ReadObject(stream);
                state.InstanceId = strInstanceId;
                return state;
            }
        }

        public void Write()
        {
            Directory.CreateDirectory(Path.Combine(InstancesDir, InstanceId));
            using (Stream stream = File.Create(Path.Combine(InstancesDir, InstanceId, "state.json")))
            {
                new DataContractJsonSerializer(typeof(InstanceState)).WriteObject(stream, this);
            }
        }

        /// <summary>Adds or removes an installed extension package (type Vsix).</summary>
        public static void SetPackage(string strInstanceId, string strPackageId, bool bInstalled)
        {
            InstanceState state = Read(strInstanceId);
            state.Packages.RemoveAll(p => p.Id == strPackageId);
            if (bInstalled)
                state.Packages.Add(new PackageState { Id = strPackageId, Version = "1.0", Type = "Vsix" });
            state.Write();
        }
    }
}
