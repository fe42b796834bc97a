/*
 * Stores wizard context values in a string-keyed dictionary and round-trips it through XML data
 * files. SaveToFile asks for a path, serializes the whole dictionary and, for a project, prefixes
 * the file name with the project name and '_'. LoadFromFile reads such a file back and adds the
 * running application under a fixed entry. The overrides tie the base serialization to the
 * InfoBase family: only InfoBase-derived types qualify, type names resolve through Type.GetType,
 * and restored InfoBase values get their own OnDeserialized call.
 */
using EnvDTE;
using DalteRia.Toolkit;
using DalteRia.Wizard.Generator;
using DalteRia.Wizard.Generator.Info;
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

namespace DalteRia.Wizard
{
    [XmlRoot("dictionary")]
    public class ContextDictionary : SerializableDictionary<string, object>, IXmlSerializable
    {
        static ContextDictionary()
        {
            // A static constructor runs once before the type is first used, so these types are
            // registered before any dictionary is saved or loaded; the static field belongs to the
            // closed generic base, so every user of SerializableDictionary<string, object> shares
            // it.
            SerializableDictionary<string, object>.ExtraTypes = new Type[]
            {
                typeof(InfoBase), 
                typeof(InfoEditor),
                typeof(InfoEDMX),
                typeof(InfoLogin),
                typeof(InfoNodeBase),
                typeof(InfoNodeEDMX),
                typeof(InfoNodeReport),
                typeof(InfoNodeThick),
                typeof(InfoNTier),
                typeof(InfoReport),
                typeof(InfoDalteRiaInit),
                typeof(InfoTemplate),
                typeof(InfoTI),
                typeof(InfoTransactionGeneration),
                typeof(InfoWebServiceProtocol)
            };
        }

        protected override void OnDeserialized(string key, object value)
        {
            // The base handling runs first, and only then do InfoBase values get their own hook;
            // other values stay as the base produced them.
            base.OnDeserialized(key, value);
            
            if (value is InfoBase)
            {
                ((InfoBase)value).OnDeserialized();
            }
        }

        protected override bool CanSerializeType(Type type)
        {
            // IsSubclassOf is strict, so InfoBase itself gives false while any type derived from
            // it, directly or indirectly, gives true.
            return type.IsSubclassOf(typeof(InfoBase));
        }

        protected override Type GetType(string strTypeFullname)
        {
            // Type.GetType with a bare name returns null instead of throwing when it cannot
            // resolve it, and without an assembly-qualified name it only searches the calling
            // assembly and the core library.
            return Type.GetType(strTypeFullname);
        }

        void saveFileDialog_FileOk(object sender, CancelEventArgs e)
        {
            // An underscore is refused because SaveToFile joins project and file names with '_',
            // and the tester splits names at the first '_' to tell project files from item files;
            // cancelling keeps the dialog open.
            if(Path.GetFileName(((SaveFileDialog)sender).FileName).Contains('_'))
            {
                MessageBox.Show("'_' is not a valid character");
                e.Cancel = true;
            }
        }

        public void SaveToFile(EnvDTE.Project project)
        {
            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
            {
                saveFileDialog.InitialDirectory = Path.Combine(DalteRia.Toolkit.Util.GetRepInstallDir(), @"Wizards\Tests");
                saveFileDialog.Filter = "Rep++ Wizard Data(*.WDX)|*.wdx|All Files (*.*)|*.*";
                saveFileDialog.FilterIndex = 1;
                saveFileDialog.FileOk += new CancelEventHandler(saveFileDialog_FileOk);

                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    Type objType = this.GetType();
                    XmlSerializer serializer = XmlSerializer.FromTypes(new Type[] { objType })[0];
                    StringBuilder sb = new StringBuilder();

                    using (XmlWriter writer = XmlWriter.Create(sb, new XmlWriterSettings() { Indent = true, NewLineHandling = NewLineHandling.Entitize }))
                    {
                        serializer.Serialize(writer, this);
                        string strFile = saveFileDialog.FileName;
                        string strContent = sb.ToString();
                        if (project != null)
                        {
                            string strDir = Path.GetDirectoryName(strFile);
                            string strFileName = Path.GetFileName(strFile);
                            // Example: project Shop and chosen path C:\Tests\Orders.wdx give
                            // C:\Tests\Shop_Orders.wdx.
                            strFile = Path.Combine(strDir, project.Name + "_" + strFileName);
                        }

                        // Writing is skipped when an existing file already holds the same text,
                        // leaving that file untouched.
                        if (!File.Exists(strFile) || !Utility.IsFileContentTheSame(strFile, strContent))
                        {
                            File.WriteAllText(strFile, strContent);
                        }
                    }
                }
            }
        }

        public static ContextDictionary LoadFromFile(string strFilePath)
        {
            ContextDictionary dicData = null;
            if (File.Exists(strFilePath))
            {
                using (StreamReader streamReader = new StreamReader(strFilePath, true))
                {
                    XmlSerializer serializer = ContextDictionary.CreateSerializer(typeof(ContextDictionary));

                    using (XmlReader reader = XmlReader.Create(streamReader, new XmlReaderSettings() { IgnoreWhitespace = true, IgnoreComments = true, IgnoreProcessingInstructions = true }))
                    {
                        try
                        {
                            // Any failure in deserializing or in adding the application entry
                            // lands in the catch and yields null, the same result as a missing
                            // file.
                            dicData = (ContextDictionary)serializer.Deserialize(reader);
                            dicData.Add(ContextDicEntryName.ApplicationEntry, Application.GetApplication());
                        }
                        catch
                        {
                            dicData = null;
                        }
                    }
                }
            }

            return dicData;
        }
    }
}
