/*
 * Installs a package of an exact version from the public NuGet feed into the project's directory
 * through NuGet's PackageManager, and can add a project reference to the package assembly that
 * best fits the project's target framework. The result reports whether the install succeeded and,
 * when a reference is added, whether adding it succeeded. Clone copies the project and template
 * parser through the protected constructor.
 */
using DalteRia.Wizard.Generator.Info;
using System;
using NuGet;
using System.IO;
using System.Linq;

namespace DalteRia.Wizard.Generator.Helper
{
    public class HelperNuGet : DalteRia.Toolkit.CodeGen.ITemplateHelper, ICloneable
    {
        public HelperNuGet(EnvDTE.Project project)
        {
            Project = project;
        }

        protected HelperNuGet(HelperNuGet source)
        {
            Project = source.Project;
            TemplateParser = source.TemplateParser;
        }

        public EnvDTE.Project Project
        {
            get;
            private set;
        }

        public DalteRia.Toolkit.CodeGen.TemplateParserBase TemplateParser
        {
            get; set;
        }

        public virtual object Clone()
        {
            return (new HelperNuGet(this));
        }

        /// <summary>
        /// Returns false when no repository is created, the version string doesn't parse or no
        /// listed version equals it; only the first exactly matching package is tried.
        /// </summary>
        public bool InstallPackage(string strPackageID, string strVersion, bool bAddRef)
        {
            const string strNuGetURL = "https://packages.nuget.org/api/v2";

            PackageManager packageManager;
            System.Version version, versionPack, versionBest = new System.Version();
            IPackageRepository repo;
            System.Collections.Generic.List<IPackage> packages;
            SemanticVersion semVersion;
            string strPath = null, strSolutionDir;
            int iCmp;
            bool bRetVal = false;

            repo = PackageRepositoryFactory.Default.CreateRepository(strNuGetURL);
            if (repo != null)
            {
                // The project path is both the install root for PackageManager and the base
                // directory passed when the reference is added.
                strSolutionDir = HelperDTE.GetProjectPath(Project);
                packageManager = new PackageManager(repo, strSolutionDir);
                // The version must parse as a semantic version such as "1.2.3"; otherwise the feed
                // isn't searched and false is returned.
                if (SemanticVersion.TryParse(strVersion, out semVersion))
                {
                    packages = repo.FindPackagesById(strPackageID).ToList();
                    foreach (IPackage package in packages)
                    {
                        if (package.Version == semVersion)
                        {
                            try
                            {
                                // The boolean arguments are ignoreDependencies and
                                // allowPrereleaseVersions, so dependencies aren't installed and
                                // prerelease versions are allowed.
                                packageManager.InstallPackage(package, true, true);
                                bRetVal = true;

                                if (bAddRef)
                                {
                                    // The project's target framework version string, such as
                                    // "4.5", parsed for comparing against each assembly's
                                    // framework.
                                    version = new System.Version(HelperDTE.GetVSTargetFrameworkVersion(Project));
                                    foreach (IPackageAssemblyReference packageAssemblyReference in package.AssemblyReferences)
                                    {
                                        // An assembly with no target framework is kept only as a
                                        // fallback; the first such one is remembered, and a
                                        // framework-specific choice below replaces it.
                                        if (packageAssemblyReference.TargetFramework == null)
                                        {
                                            if (string.IsNullOrEmpty(strPath))
                                                strPath = packageAssemblyReference.Path;
                                            continue;
                                        }
                                        versionPack = packageAssemblyReference.TargetFramework.Version;
                                        iCmp = versionPack.CompareTo(version);
                                        // An exact framework match wins at once; otherwise the
                                        // highest framework below the project's is kept,
                                        // versionBest starting at 0.0. Example: project 4.5 with
                                        // net35 and net40 assemblies picks net40; assemblies for
                                        // frameworks above the project's are never chosen.
                                        if (iCmp == 0)
                                        {
                                            strPath = packageAssemblyReference.Path;
                                            break;
                                        }
                                        else if (iCmp < 0 &&
                                            versionBest.CompareTo(versionPack) < 0)
                                        {
                                            versionBest = versionPack;
                                            strPath = packageAssemblyReference.Path;
                                        }
                                    }
                                    if (!string.IsNullOrEmpty(strPath))
                                    {
                                        // The assembly path is made relative to the install root
                                        // under the "{Id}.{Version}" folder, e.g.
                                        // "Foo.1.2.3\lib\net40\Foo.dll". When no assembly was
                                        // chosen, no reference is added and the result stays true.
                                        strPath = Path.Combine(string.Format("{0}.{1}",
                                            package.Id,
                                            package.Version
                                            ), strPath);
                                        // The reference result replaces the install result, so a
                                        // failed reference makes the call return false although
                                        // the package was installed.
                                        bRetVal = HelperDTE.AddReferenceToProject(Project,
                                            strSolutionDir,
                                            strPath,
                                            ProjectReferenceType.Local
                                        );
                                    }
                                }
                                break;
                            }
                            catch
                            {
                                // Any exception ends the search and the current result is
                                // returned: false when the install threw, true when only the
                                // reference step threw.
                                break;
                            }
                        }
                    }
                }
            }
            return (bRetVal);
        }
    }
}
