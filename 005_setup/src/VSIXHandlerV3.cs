/*
 * Opens a temporary VSIX v3 package made from a template and reads its extension.vsixmanifest into
 * editable identity properties, a Dependencies map and an Assets map that groups asset paths by
 * type. Callers then copy template or toolbox files into the package and record assets; template
 * adds also keep a per-top-folder .vstman catalog listing each template's relative path. Close
 * ties it together: UpdateVSIX writes the properties and Assets back into the manifest, then
 * regenerates catalog.json and manifest.json from SHA-256 hashes and sizes of the other parts, and
 * only then is the package compressed and the hash object released.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Packaging;
using System.Linq;
using System.Security.Cryptography;
using System.Xml;
using System.Xml.Linq;
using Newtonsoft.Json;
namespace setup {
	public class VSIXHandlerV3 : VSIXHandler {
		private const string MANIFESTNAME    = "extension.vsixmanifest";
		/// <summary>
		/// The leading slash matches the part URI's OriginalString returned by GetPackageFiles,
		/// which is what lets UpdateVSIX exclude this part from hashing.
		/// </summary>
		private const string CATALOGJSON     = "/catalog.json";
		private const string MANIFESTJSON    = "/manifest.json";

		private const string MANIFESTNAMESPACEPREFIX = "{http://schemas.microsoft.com/developer/vsx-schema/2011}";
		private const string TEMPLATENAMESPACEPREFIX = "{http://schemas.microsoft.com/developer/vstemplatemanifest/2015}";

		private const string PROJECTTEMPLATEASSET       = "Microsoft.VisualStudio.ProjectTemplate";
		private const string ITEMTEMPLATEASSET          = "Microsoft.VisualStudio.ItemTemplate";
		private const string TOOLBOXCTRLASSET           = "Microsoft.VisualStudio.ToolboxControl";

		private const string PRJTEMPL = "ProjectTemplates";
		private const string ITMTEMPL = "ItemTemplates";

		private const string BASEDEPENDENCYNAME   = "Microsoft.VisualStudio.Component.CoreEditor";
		private const string BASEDEPENDENCYDESC   = "Visual Studio core editor";

		public SetupBase.VSVersion PackageVSVersion { get; private set; }

		public string PackageID           { get; set; }
		public string PackageDisplayName  { get; set; }
		public string PackageVersion      { get; set; }
		public string PackageDescription  { get; set; }
		public Dictionary<string, string> Dependencies { get; private set; }
		public Dictionary<string, List<string>> Assets { get; private set; }

		/// <summary>
		/// Created only by the private constructor and used by CalculateHash; Close disposes it
		/// after UpdateVSIX has finished hashing.
		/// </summary>
		private SHA256 m_sha256;

		public VSIXHandlerV3 () : base () {
			m_sha256 = null;
		}

		private VSIXHandlerV3 (string strPackageFileName, SetupBase.VSVersion eVersion, Package pack) : base (strPackageFileName, pack) {
			PackageVSVersion = eVersion;
			m_sha256 = SHA256.Create();
			ReadPackageInformation();
		}

		/// <summary>
		/// Returns null when the temporary copy of the template cannot be made; otherwise the
		/// handler has already parsed the manifest.
		/// </summary>
		public static VSIXHandlerV3 CreateTmpFromTemplate(string strSrcFileName, SetupBase.VSVersion eVersion) {
			VSIXHandlerV3 vsixHandler = null;
			Package tmpPackage;
			string tmpVsixFile;
			if (CreateTmpVsixFromTemplate(strSrcFileName, out tmpPackage, out tmpVsixFile)) {
				vsixHandler = new VSIXHandlerV3(tmpVsixFile, eVersion, tmpPackage);
			}
			return vsixHandler;
		}

		public override void Close() {
			// The manifest and JSON files must be regenerated before compressing, so UpdateVSIX
			// runs first while the package and hash object are still open.
			if (m_package != null) {
				UpdateVSIX();
				CompressPackage();
			}
			if (m_sha256 != null) {
				m_sha256.Clear();
				m_sha256.Dispose();
				m_sha256 = null;
			}
			base.Close();
		}

		/// <summary>
		/// Hashes the part's whole content and joins the bytes as two-digit uppercase hex, so a
		/// byte 0x0A becomes "0A" and a SHA-256 result is 64 characters.
		/// </summary>
		private string CalculateHash(string path) {
			string hash;
			PackagePart hashPart = m_package.GetPart(GetUri(path));
			using (Stream stream = hashPart.GetStream(FileMode.Open, FileAccess.Read)) {
				hash = string.Join(string.Empty, m_sha256.ComputeHash(stream).Select(p => p.ToString("X2")));
			}
			return hash;
		}

		private void ReadPackageInformation () {
			Dictionary<string, string> dependencies = new Dictionary<string, string>();
			Dictionary<string, List<string>> assets = new Dictionary<string, List<string>>();
			List<string> assetsList;
			string assetType;
			string assetValue;
			string packageVersionRange;
			int iVsVersion = SetupBase.GetVStudioVerNumber(PackageVSVersion);
			// Half-open range covering one major version: a version number of 15 gives
			// "[15.0,16.0)".
			packageVersionRange = string.Format("[{0}.0,{1}.0)", iVsVersion, iVsVersion + 1);
			PackagePart packagePart = m_package.GetPart(GetUri(MANIFESTNAME));
			string manifestContent;
			using (Stream partStream = packagePart.GetStream(FileMode.Open, FileAccess.Read)) {
				using (StreamReader sr = new StreamReader(partStream)) {
					manifestContent = sr.ReadToEnd();
				}
			}
			XDocument document = XDocument.Parse(manifestContent);
			XElement package = document.Element(MANIFESTNAMESPACEPREFIX + "PackageManifest");
			if (package == null) {
				throw new ApplicationException("Invalid VSIX v3!");
			}
			XElement metadata = package.Element(MANIFESTNAMESPACEPREFIX + "Metadata");
			XElement identity = metadata.Element(MANIFESTNAMESPACEPREFIX + "Identity");
			PackageID           = identity.Attribute("Id").Value;
			PackageDisplayName  = metadata.Element(MANIFESTNAMESPACEPREFIX + "DisplayName").Value;
			PackageDescription  = metadata.Element(MANIFESTNAMESPACEPREFIX + "Description").Value;
			PackageVersion      = identity.Attribute("Version").Value;
			XElement prerequisites;
			// A manifest with no Prerequisites still gets the core editor as a dependency in
			// Dependencies, ranged to the target version.
			if (package.Element(MANIFESTNAMESPACEPREFIX + "Prerequisites") == null) {
				//Add the root dependency
				dependencies.Add(BASEDEPENDENCYNAME, packageVersionRange);
				prerequisites = new XElement(MANIFESTNAMESPACEPREFIX + "Prerequisites");
				var cep = new XElement(MANIFESTNAMESPACEPREFIX + "Prerequisite");
				cep.Add(new XAttribute("Id", BASEDEPENDENCYNAME));
				cep.Add(new XAttribute("Version", packageVersionRange));
				cep.Add(new XAttribute("DisplayName", BASEDEPENDENCYDESC));
				prerequisites.Add(cep);
				package.Add(prerequisites);
			} else {
				prerequisites = package.Element(MANIFESTNAMESPACEPREFIX + "Prerequisites");
				foreach (var eDep in prerequisites.Descendants(MANIFESTNAMESPACEPREFIX + "Prerequisite")) {
					// Each Prerequisite needs Id and Version attributes, and a repeated Id makes
					// Dictionary.Add throw.
					dependencies.Add(eDep.Attribute("Id").Value, eDep.Attribute("Version").Value);
				}
			}
			if (package.Element(MANIFESTNAMESPACEPREFIX + "Assets") != null) {
				var eAssets = package.Element(MANIFESTNAMESPACEPREFIX + "Assets");
				foreach (var eAsset in eAssets.Descendants(MANIFESTNAMESPACEPREFIX + "Asset")) {
					assetValue = eAsset.Attribute("Path").Value;
					assetType = eAsset.Attribute("Type").Value;
					// Paths are grouped by asset type, and a path already listed under that type
					// is not added twice.
					if (assets.ContainsKey(assetType)) {
						assetsList = assets[assetType];
					} else {
						assetsList = new List<string>();
						assets.Add(assetType, assetsList);
					}
					if (!assetsList.Contains(assetValue)) {
						assetsList.Add(assetValue);
					}
				}
			}
			// The properties are only replaced once the whole manifest has parsed, so a failure
			// partway leaves the previous maps untouched.
			Dependencies = dependencies;
			Assets = assets;
		}

		private string[] GetPackageFiles(Package package) {
			// Returns each part's URI text, such as "/catalog.json", which is the form
			// CalculateHash and GetFileSize receive.
			return package.GetParts().Select(p => p.Uri.OriginalString).ToArray();
		}

		private string[] GetAllFiles() {
			return GetPackageFiles(m_package);
		}

		/// <summary>
		/// Update VSIX info (recalculate every file hash and update manifests)
		/// Call this method at the end
		/// </summary>
		public void UpdateVSIX () {
			PackagePart packagePart = m_package.GetPart(GetUri(MANIFESTNAME));
			string manifestContent;
			int iVsVersion = SetupBase.GetVStudioVerNumber(PackageVSVersion);
			using (Stream partStream = packagePart.GetStream(FileMode.Open, FileAccess.Read)) {
				using (StreamReader sr = new StreamReader(partStream)) {
					manifestContent = sr.ReadToEnd();
				}
			}
			XDocument document = XDocument.Parse(manifestContent);
			XElement package = document.Element(MANIFESTNAMESPACEPREFIX + "PackageManifest");
			XElement metadata = package.Element(MANIFESTNAMESPACEPREFIX + "Metadata");
			XElement identity = metadata.Element(MANIFESTNAMESPACEPREFIX + "Identity");
			// Pushes the editable properties back into the manifest XML, so changes made after
			// construction reach the package.
			identity.Attribute("Id").Value      = PackageID;
			identity.Attribute("Version").Value = PackageVersion;
			metadata.Element(MANIFESTNAMESPACEPREFIX + "DisplayName").Value = PackageDisplayName;
			metadata.Element(MANIFESTNAMESPACEPREFIX + "Description").Value = PackageDescription;
			XElement installation;
			// A missing Installation element is inserted directly after Metadata.
			if (package.Element(MANIFESTNAMESPACEPREFIX + "Installation") != null) {
				installation = package.Element(MANIFESTNAMESPACEPREFIX + "Installation");
			} else {
				installation = new XElement(MANIFESTNAMESPACEPREFIX + "Installation");
				metadata.AddAfterSelf(installation);
			}
			XElement intTarget;
			if (installation.Element(MANIFESTNAMESPACEPREFIX + "InstallationTarget") != null) {
				intTarget = installation.Element(MANIFESTNAMESPACEPREFIX + "InstallationTarget");
			} else {
				intTarget = new XElement(MANIFESTNAMESPACEPREFIX + "InstallationTarget", new XAttribute("Id", string.Empty), new XAttribute("Version", string.Empty));
				installation.Add(intTarget);
			}
			intTarget.Attribute("Id").Value = "Microsoft.VisualStudio.Community";
			// Pins the install target to one exact version, for example "[15.0]" for version
			// number 15.
			intTarget.Attribute("Version").Value = string.Format("[{0}.0]", iVsVersion);
			XElement prerequisites, prerequisite;
			if (package.Element(MANIFESTNAMESPACEPREFIX + "Prerequisites") != null) {
				prerequisites = package.Element(MANIFESTNAMESPACEPREFIX + "Prerequisites");
				// Only a Prerequisite whose Id is the core editor counts; other prerequisites are
				// left as they are.
				prerequisite = prerequisites.Descendants(MANIFESTNAMESPACEPREFIX + "Prerequisite")
					.FirstOrDefault(el => el.Attribute("Id") != null && el.Attribute("Id").Value == BASEDEPENDENCYNAME);
			} else {
				prerequisites = new XElement(MANIFESTNAMESPACEPREFIX + "Prerequisites");
				prerequisite = null;
				package.Add(prerequisites);
			}
			// Adds the core editor dependency when it is absent, using the same half-open range
			// ReadPackageInformation builds.
			if (prerequisite == null) {
				//Add the root dependency
				string rootDepVerRange = string.Format("[{0}.0,{1}.0)", iVsVersion, iVsVersion + 1);
				prerequisite = new XElement(MANIFESTNAMESPACEPREFIX + "Prerequisite");
				prerequisite.Add(new XAttribute("Id", BASEDEPENDENCYNAME));
				prerequisite.Add(new XAttribute("DisplayName", BASEDEPENDENCYDESC));
				prerequisite.Add(new XAttribute("Version", rootDepVerRange));
				prerequisites.Add(prerequisite);				
			}
				
			XElement assets;
			if (package.Element(MANIFESTNAMESPACEPREFIX + "Assets") != null) {
				assets = package.Element(MANIFESTNAMESPACEPREFIX + "Assets");
				// Existing Asset entries are cleared and rebuilt from the Assets map, so the map
				// alone decides what the manifest lists.
				assets.RemoveNodes();
			} else {
				assets = new XElement(MANIFESTNAMESPACEPREFIX + "Assets");
				package.Add(assets);
			}
			List<string> assetsValues;
			XElement asset;
			foreach (string assetName in Assets.Keys) {
				assetsValues = Assets[assetName];
				foreach (string str in assetsValues) {
					asset = new XElement(MANIFESTNAMESPACEPREFIX + "Asset");
					asset.Add(new XAttribute("Type", assetName));
					asset.Add(new XAttribute("Path", str));
					assets.Add(asset);
				}
			}
			// The manifest is written before hashing so its hash and size in the JSON files
			// describe the updated content.
			WriteFileText(document.ToString(), MANIFESTNAME);

			// A random folder name is drawn on every call, and catalog.json and manifest.json
			// share the same value.
			string installDir = string.Format("[installdir]\\Common7\\IDE\\Extensions\\{0}", System.IO.Path.GetRandomFileName());
			string[] allFiles = GetAllFiles();
			// The two JSON files are left out because they are rewritten below and would otherwise
			// hash their previous content.
			var fileHashes = allFiles.Except(new string[] { CATALOGJSON, MANIFESTJSON })
				.Select(p => new { fileName = p, fileHash = CalculateHash(p) }).ToArray();
			// The size reported for the VSIX is the sum of the hashed parts' sizes, not the size
			// of the compressed file.
			long vsixSize = fileHashes.Sum(p => GetFileSize(p.fileName));
			// Works on a copy so adding the package's own id leaves Dependencies unchanged; Add
			// throws if PackageID is already a dependency key.
			Dictionary<string, string> componentDependencies = new Dictionary<string, string>(Dependencies);
			componentDependencies.Add(PackageID, PackageVersion);
			var catalog = new {
				manifestVersion = "1.1",
				info = new {
					id = string.Format(@"{0},version={1}", PackageID, PackageVersion)
				},
				packages = new object[] {
					new {
						// The catalog describes two packages: a Component entry that depends on
						// the Vsix entry through PackageID, and the Vsix entry itself carrying the
						// payload.
						id = "Component." + PackageID,
						version = PackageVersion,
						type = "Component",
						extension = true,
						dependencies = componentDependencies,
						localizedResources = new [] {
							new {
								language = "en-US",
								title = PackageDisplayName,
								description = PackageDescription
							}
						}
					},
					new {
						id = PackageID,
						version = PackageVersion,
						type = "Vsix",
						payloads = new [] {
							new {
								// The payload is named after the package file's name without its
								// folder.
								fileName = System.IO.Path.GetFileName(PackageFileName),
								size = vsixSize
							}
						},
						vsixId = PackageID,
						extensionDir = installDir,
						vsixSize = vsixSize
					}
				}
			};
			string json = JsonConvert.SerializeObject(catalog, Newtonsoft.Json.Formatting.Indented);
			WriteFileText(json, CATALOGJSON);
			
			var manifest = new {
				id = PackageID,
				version = PackageVersion,
				type = "Vsix",
				vsixId = PackageID,
				extensionDir = installDir,
				files = fileHashes,
				vsixSize = vsixSize,
				dependencies = Dependencies
			};
			string manifestJson = JsonConvert.SerializeObject(manifest, Newtonsoft.Json.Formatting.Indented);
			WriteFileText(manifestJson, MANIFESTJSON);
		}

		private void BuildTemplateCatalog (string strTemplateFile) {
			// Split on either separator: Path.Combine joins the destination with '/' under Mono.
			string[] templatePath = strTemplateFile.Split(new char[] { '\\', '/' }, StringSplitOptions.RemoveEmptyEntries);
			// A destination with a single path segment has no top folder to hold a catalog, so
			// nothing is recorded.
			if (templatePath.Length > 1) {
				string strTemplateRoot = templatePath[0];
				string strTemplatePath = string.Join("\\", templatePath, 1, templatePath.Length - 1);
				// One catalog per top folder; for "ProjectTemplates\CSharp\App" the catalog is
				// "ProjectTemplates\Elvirio.ProjectTemplates.vstman" and the relative path is
				// "CSharp\App".
				string strTemplateCatalogFile = string.Format ("{0}\\Elvirio.{0}.vstman", strTemplateRoot);
				XDocument docCat;
				XElement eleCat;
				Uri partUri = GetUri(strTemplateCatalogFile);
				// An existing catalog is extended; otherwise a new manifest document with version
				// 1.0 is started.
				if (m_package.PartExists(partUri)) {
					var pkgCatalog = m_package.GetPart(GetUri(strTemplateCatalogFile));
					using (var pkgCatalogStream = pkgCatalog.GetStream(FileMode.Open, FileAccess.Read)) {
						using (var sr = new StreamReader(pkgCatalogStream)) {
							string catalogContent = sr.ReadToEnd();
							docCat = XDocument.Parse(catalogContent);
							eleCat = docCat.Root;
						}
					}
				} else {
					docCat = new XDocument(new XDeclaration("1.0", "utf-8", "yes"));
					eleCat = new XElement(TEMPLATENAMESPACEPREFIX + "VSTemplateManifest", new XAttribute("Version", "1.0"));
					docCat.Add(eleCat);
				}
				var templateList = docCat.Descendants(TEMPLATENAMESPACEPREFIX + "RelativePath");
				// Relative paths are compared case-insensitively, and the catalog is only
				// rewritten when a new path is added.
				var dupElement = templateList.FirstOrDefault(el => el.Value != null && string.Compare(el.Value, strTemplatePath, true) == 0);
				if (dupElement == null) {
					var pathElement = new XElement(TEMPLATENAMESPACEPREFIX + "RelativePath", strTemplatePath);
					var templateElement = new XElement(TEMPLATENAMESPACEPREFIX + "VSTemplateDir", pathElement);
					eleCat.Add(templateElement);
					string newCatalogContent = docCat.ToString();
					WriteFileText(newCatalogContent, strTemplateCatalogFile);
				}				
			}
		}

		private bool CopyFilePathToVsix(string strSrcFilePath, string strDestFilePath) {
			bool bRes = false;
			// The destination must be non-empty; a leading backslash is dropped so the path stays
			// relative to the package root.
			if (strDestFilePath[0] == '\\') {
				strDestFilePath = strDestFilePath.Substring(1);
			}
			if (File.Exists(strSrcFilePath)) {
				int iFileStart = strSrcFilePath.LastIndexOfAny(new char[] { '\\', '/' });
				// A single file keeps its own name under the destination folder: source
				// "C:\t\a.vstemplate" with destination "ItemTemplates\Web" yields "a.vstemplate"
				// inside "ItemTemplates\Web".
				string strDestFile = Path.Combine(strDestFilePath, (iFileStart != -1) ? strSrcFilePath.Substring(iFileStart + 1) : strSrcFilePath);
				AddFile(strSrcFilePath, strDestFile);
				bRes = true;
			} else if (Directory.Exists(strSrcFilePath)) {
				// Relative names are cut after the source path plus one separator: source
				// "C:\tpl\App" and file "C:\tpl\App\sub\x.cs" give "sub\x.cs" under the
				// destination.
				int iSrcDirLength = strSrcFilePath.Length;
				string[] allFiles = Directory.GetFiles(strSrcFilePath, "*.*", SearchOption.AllDirectories);
				foreach (string file in allFiles) {
					// Files ending in .scc are not copied.
					if (!file.EndsWith(".scc", StringComparison.OrdinalIgnoreCase)) {
						string strDestFile = Path.Combine(strDestFilePath, file.Substring(iSrcDirLength + 1));
						AddFile(file, strDestFile);
					}
				}
				bRes = true;
			}
			// False when the source is neither an existing file nor an existing directory; nothing
			// is copied then.
			return bRes;
		}

		private bool AddTemplateToVsix(string strSrcTemplatePath, string strDestTemplatePath) {
			bool bRes = CopyFilePathToVsix(strSrcTemplatePath, strDestTemplatePath);

			if (bRes) {
				// The catalog is updated only after the files were copied, using the destination
				// path for the top folder and relative path.
				BuildTemplateCatalog(strDestTemplatePath);
			}

			return bRes;
		}

		private void AddAsset(string strAssetType, string strAssetValue) {
			// Changes go straight into the shared Assets map, which UpdateVSIX writes into the
			// manifest.
			Dictionary<string, List<string>> assets = Assets;
			List<string> strValues;
			if (assets.ContainsKey(strAssetType)) {
				strValues = assets[strAssetType];
			} else {
				strValues = new List<string>();
				assets.Add(strAssetType, strValues);
			}
			if (!strValues.Contains(strAssetValue)) {
				strValues.Add(strAssetValue);
			}
		}

		/// <summary>
		/// Adds a new project template to the package.
		/// </summary>
		/// <param name="strSrcTemplatePath">The source project template (can be file or directory)</param>
		/// <param name="strDestTemplatePath">The destination project template (package root relative path)</param>
		public bool AddProjectTemplateAsset(string strSrcTemplatePath, string strDestTemplatePath) {
			bool bRes = AddTemplateToVsix(strSrcTemplatePath, strDestTemplatePath);
			if (bRes) {
				// Every project template shares the single asset path "ProjectTemplates", so
				// repeated adds leave one entry.
				AddAsset(PROJECTTEMPLATEASSET, PRJTEMPL);
			}

			return bRes;
		}

		/// <summary>
		/// Adds a new item template to the package.
		/// </summary>
		/// <param name="strSrcTemplatePath">The source item template (can be file or directory)</param>
		/// <param name="strDestTemplatePath">The destination item template (package root relative path)</param>
		public bool AddItemTemplateAsset(string strSrcTemplatePath, string strDestTemplatePath) {
			bool bRes = AddTemplateToVsix(strSrcTemplatePath, strDestTemplatePath);
			if (bRes) {
				AddAsset(ITEMTEMPLATEASSET, ITMTEMPL);
			}

			return bRes;
		}

		public bool AddToolboxControlAsset(string strSrcTemplatePath, string strDestTemplatePath) {
			bool bRes = AddTemplateToVsix(strSrcTemplatePath, strDestTemplatePath);
			if (bRes) {
				// The toolbox asset path is the last segment of the destination, for example
				// "Controls" for "ToolboxItems\Controls".
				AddAsset(TOOLBOXCTRLASSET, Path.GetFileName(strDestTemplatePath));
			}

			return bRes;
		}

		/// <summary>
		/// Records a toolbox asset entry without copying any file into the package.
		/// </summary>
		public void AddToolboxControlAsset(string strPkgDef) {
			AddAsset(TOOLBOXCTRLASSET, strPkgDef);
		}
	}
}
