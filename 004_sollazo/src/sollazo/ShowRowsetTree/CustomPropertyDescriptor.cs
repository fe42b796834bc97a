/*
 * Lets a property grid show one CustomProperty. Every member forwards to the wrapped property and
 * ignores its component argument, so the descriptor always reads and writes its own property,
 * whatever object the grid passes.
 */
using System;
using System.ComponentModel;

namespace sollazo.ShowRowsetTree
{
	/// <summary>
	/// Describes one CustomProperty to the property grid: its name, description, category,
	/// read-only and visible flags, and its value, read and written on the property itself.
	/// </summary>
	public class CustomPropertyDescriptor : PropertyDescriptor
	{
		CustomProperty m_Property;

		public CustomPropertyDescriptor(ref CustomProperty myProperty, Attribute[] attrs)
			: base(myProperty.Name, attrs)
		{
			m_Property = myProperty;
		}

		/// <summary>
		/// Together with ShouldSerializeValue returning false, this means the grid offers no reset
		/// and never shows the value as changed from a default.
		/// </summary>
		public override bool CanResetValue(object component)
		{
			return false;
		}

		public override Type ComponentType
		{
			get { return null; }
		}

		public override object GetValue(object component)
		{
			return m_Property.Value;
		}

		public override string Description
		{
			get { return m_Property.Description; }
		}

		public override string Category
		{
			get { return m_Property.Category; }
		}

		public override string DisplayName
		{
			get { return m_Property.Name; }
		}

		public override bool IsBrowsable
		{
			get { return m_Property.Visible; }
		}

		public override bool IsReadOnly
		{
			get { return m_Property.ReadOnly; }
		}

		public override void ResetValue(object component)
		{
		}

		public override bool ShouldSerializeValue(object component)
		{
			return false;
		}

		public override void SetValue(object component, object value)
		{
			m_Property.Value = value;
		}

		public override Type PropertyType
		{
			// The type comes from the current value: null gives object, and an int value gives
			// Int32. The grid picks its editor from this, so storing a value of another type
			// changes PropertyType.
			get { return m_Property.Value == null ? typeof(object) : m_Property.Value.GetType(); }
		}
	}
}
