/*
 * Holds the UI-side description of an EDMX mapping. InfoNodeEDMX records, per rowset tree node,
 * the matched POCO type name and property-to-field pairs. InfoEDMX keeps the assembly path, model
 * name, transaction tree name and POCO type. It caches the serialized model string, clears that
 * cache when the assembly path or model name changes, and rebuilds it lazily through HelperEDMX.
 * Both classes deep-copy through protected copy constructors used by Clone.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using DalteRia.Toolkit;
using DalteRia.Toolkit.Remoting.Edmx;
using System.Xml;
using System.Xml.Serialization;
using DalteRia.Wizard.Generator.Helper;
using DalteRia.Toolkit.Remoting;

namespace DalteRia.Wizard.Generator.Info
{
	public  class  InfoNodeEDMX : InfoNodeBase
	{
		#region Public methods
		#endregion

		#region Public data members
		public string               POCO;
		#endregion
		
		#region UI mapping
		public  List<PropField>  PropFields{ get; private set; }
		#endregion

		#region Constructors, destructors
		/// <summary>
		/// A null node yields an empty name, and POCO stays null until a match sets it.
		/// </summary>
		public  InfoNodeEDMX(RowsetTreeDefNode transNode) : base(null, transNode == null ? "" : transNode.Name)
		{
			this.POCO = null;

			this.PropFields = new List<PropField>(10);
		}

		private  InfoNodeEDMX() : this((RowsetTreeDefNode)null){}

		protected  InfoNodeEDMX(InfoNodeEDMX source) : base(source)
		{
			this.POCO = source.POCO;

			// Each pair is cloned, so edits to the copy's list or pairs do not touch the source.
			this.PropFields = new List<PropField>(source.PropFields.Count);
			foreach (var propField in source.PropFields)
			{
				this.PropFields.Add((PropField) propField.Clone());
			}
		}
		#endregion

		#region ICloneable members
		public  override object  Clone()
		{
			var cloned = new InfoNodeEDMX(this);
			return cloned;
		}
		#endregion

		#region XML serializer
		public  override void  ReadXml(XmlReader reader)
		{
		}

		public  override  void  WriteXml(XmlWriter writer)
		{
		}
		#endregion

		public  class  PropField : ICloneable
		{
			public string PropName;
			public string FieldName;

			public  PropField(string strPropName, string strFieldName)
			{
				PropName = strPropName;
				FieldName = strFieldName;
			}

			public  PropField(PropField source)
			{
				this.PropName = source.PropName;
				this.FieldName = source.FieldName;
			}

			#region ICloneable members
			public  object  Clone()
			{
				var cloned = new PropField(this);
				return cloned;
			}
			#endregion
		}
	}

	[XmlRoot]
	public  class  InfoEDMX : InfoBase
	{
		#region Public methods
		#endregion

		#region Public fields
		public string               TransRowsetTreeDefName;
		public string               PocoTypeFullName;
		public string               EFAdaptorOutputFileName;
		#endregion

		#region UI bindings
		//This is for saving partial path for assembly file
		string m_strAssemblyFilePath;
		#endregion

		#region Data members
		public string               m_strModelName;
		string                      m_strEdmxModelAdaptor;
		#endregion

		#region Constructors, destructors
		public InfoEDMX() : this(String.Empty)
		{
		}

		public InfoEDMX(string strTransactionRstName)
		{
			TransRowsetTreeDefName = strTransactionRstName;
			EFAdaptorOutputFileName = String.Empty;

			PocoTypeFullName = String.Empty;
			m_strAssemblyFilePath = String.Empty;
			m_strModelName = String.Empty;
			m_strEdmxModelAdaptor = String.Empty;
		}

		/// <summary>
		/// Copies the names from a loaded model setting; the cache starts empty, so the first read
		/// of RepEDMXModelAdpator reloads from the assembly.
		/// </summary>
		public  InfoEDMX(ModelSetting model)
		{
			m_strEdmxModelAdaptor = String.Empty;
			m_strAssemblyFilePath = model.AssemblyFilePath;
			m_strModelName = model.ModelName;
			TransRowsetTreeDefName = model.TransactionRowsetTreeName;
			PocoTypeFullName = model.PocoTypeFullName;

			//unknown so far, will be set by InfoContainer
			EFAdaptorOutputFileName = String.Empty;
		}

		protected InfoEDMX(InfoEDMX source) : base(source)
		{
			this.TransRowsetTreeDefName = source.TransRowsetTreeDefName;
			this.EFAdaptorOutputFileName = source.EFAdaptorOutputFileName;
			// Setting ModelName through the property clears the cached adaptor string; the cache
			// is copied back from the source at the end, so this order matters.
			this.ModelName = source.ModelName;
			this.PocoTypeFullName = source.PocoTypeFullName;

			this.m_strAssemblyFilePath = source.m_strAssemblyFilePath;
			this.m_strModelName = source.m_strModelName;
			this.m_strEdmxModelAdaptor = source.m_strEdmxModelAdaptor;
		}
		#endregion

		#region respresent as string to show in Combobox only
		public string AssemblyFilePath 
		{ 
			get 
			{
				return m_strAssemblyFilePath;
			} 
			set
			{
				m_strAssemblyFilePath = value;
			}
		}

		[XmlIgnore]
		public string AssemblyFileFullPath
		{
			get
			{
				// The path is stored in encoded form and decoded on each read.
				return Utility.DecodeDalteRiaInstallDirInPath(m_strAssemblyFilePath);
			}
			set
			{
				//clear if model changed
				if (value != Utility.DecodeDalteRiaInstallDirInPath(m_strAssemblyFilePath))
				{
					// The comparison uses decoded paths, so assigning the same full path keeps the
					// cached adaptor; a different path stores the encoded form and drops the
					// cache.
					m_strAssemblyFilePath = Utility.EncodeDalteRiaInstallDirInPath(value);
					m_strEdmxModelAdaptor = String.Empty;
				}
			}
		}

		public string ModelName
		{
			get
			{
				return m_strModelName;
			}
			set
			{
				//clear if model changed
				if (value != m_strModelName)
				{
					// Assigning the current name changes nothing and keeps the cache.
					m_strModelName = value;
					m_strEdmxModelAdaptor = String.Empty;
				}
			}
		}

		[XmlIgnore]
		public string RepEDMXModelAdpator
		{
			get
			{
				// An empty result is never kept as a cached value, so while the file or model is
				// missing every read retries the load.
				if (String.IsNullOrEmpty(m_strEdmxModelAdaptor))
				{
					m_strEdmxModelAdaptor = HelperEDMX.GetEDMXModelAdaptor(this);
				}
				return m_strEdmxModelAdaptor;
			}
		}
		#endregion

		#region ICloneable methods
		public override object Clone()
		{
			InfoEDMX cloned = new InfoEDMX(this);
			return cloned;
		}
		#endregion
	}
}
