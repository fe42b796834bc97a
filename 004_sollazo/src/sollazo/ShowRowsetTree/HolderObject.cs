/*
 * Supplies helper types for property-grid display. CustomProperty carries a name, description,
 * category, read-only and visible flags and a value; ExpandableNoNameObjectConverter keeps objects
 * expandable while giving them empty text; CustomCollectionEditor offers no editing UI.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;

namespace sollazo.ShowRowsetTree
{
	/// <summary>
	/// Only Value can change after construction; the constructor fixes every other field.
	/// </summary>
	public class CustomProperty
	{
		#region Member variables

		private string m_strName = string.Empty;
		private string m_strDescription = string.Empty;
		private string m_strCategory = string.Empty;
		private bool m_bReadOnly = false;
		private bool m_bVisible = true;

		private object m_objValue = null;

		#endregion

		#region Constructor

		public CustomProperty( string strName, string strDescription, string strCategory, object value, bool bReadOnly, bool bVisible )
		{
			m_strName = strName;
			m_strDescription = strDescription;
			m_strCategory = strCategory;
			m_objValue = value;
			m_bReadOnly = bReadOnly;
			m_bVisible = bVisible;
		}

		#endregion

		#region Properties

		public bool ReadOnly
		{
			get { return m_bReadOnly; }
		}

		public string Name
		{
			get { return m_strName; }
		}

		public string Description
		{
			get { return m_strDescription; }
		}

		public string Category
		{
			get { return m_strCategory; }
		}

		public bool Visible
		{
			get { return m_bVisible; }
		}

		public object Value
		{
			get { return m_objValue; }
			set { m_objValue = value; }
		}

		#endregion
	}

	public class ExpandableNoNameObjectConverter : ExpandableObjectConverter
	{
		#region Overrides methods

		/// <summary>
		/// Every conversion to string returns "", so an expandable entry shows no text beside its
		/// name; other target types fall back to the base converter.
		/// </summary>
		public override object ConvertTo( ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destType )
		{
			if( destType == typeof( string ) )
				return "";

			return base.ConvertTo( context, culture, value, destType );
		}

		#endregion
	}

	public class CustomCollectionEditor : UITypeEditor
	{
		public CustomCollectionEditor()
		{
		}

		/// <summary>
		/// Returning None means the grid shows no editor button or drop-down for the value.
		/// </summary>
		public override UITypeEditorEditStyle GetEditStyle( System.ComponentModel.ITypeDescriptorContext context )
		{
			return UITypeEditorEditStyle.None;
		}
	}
}
