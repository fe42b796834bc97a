using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing.Design;
using System.Reflection;

namespace sollazo.ShowRowsetTree
{
	/// <summary>
	/// Collection of custom properties for the Property Grid. Allows using any collection (just by declaring an Add method).
	/// </summary>
	public class ItemProperties : CollectionBase, ICustomTypeDescriptor
	{
		/// <summary>
		/// Adds a new <see cref="CustomProperty"/>.
		/// </summary>
		/// <param name="Value"></param>
		public void Add(CustomProperty Value)
		{
			this.List.Add(Value);
		}

		/// <summary>
		/// Removes a <see cref="CustomProperty"/>.
		/// </summary>
		/// <param name="Name"></param>
		public void Remove(string Name)
		{
			// Stops at the first property whose name matches, so if several share a name only the
			// earliest is removed; an unknown name leaves the list unchanged.
			foreach(CustomProperty sp in List)
			{
				if (sp.Name == Name)
				{
					// Returning right after the removal is required, since going on with the
					// foreach over a changed list would throw.
					List.Remove(sp);
					return;
				}
			}
		}

		/// <summary>
		/// Accesses <see cref="CustomProperty"/> by index.
		/// </summary>
		public CustomProperty this[int index]
		{
			get
			{
				return (CustomProperty) List[index];
			}
			set
			{
				List[index] = value;
			}
		}

		#region TypeDescriptor implementation
		/// <summary>
		/// ICustomTypeDescriptor.GetClassName
		/// </summary>
		/// <returns></returns>
		public String GetClassName()
		{
			return TypeDescriptor.GetClassName(this, true);
		}

		/// <summary>
		/// ICustomTypeDescriptor.GetAttributes
		/// </summary>
		/// <returns></returns>
		public AttributeCollection GetAttributes()
		{
			return TypeDescriptor.GetAttributes(this, true);
		}

		/// <summary>
		/// ICustomTypeDescriptor.GetComponentName
		/// </summary>
		/// <returns></returns>
		public String GetComponentName()
		{
			return TypeDescriptor.GetComponentName(this, true);
		}

		/// <summary>
		/// ICustomTypeDescriptor.GetConverter
		/// </summary>
		/// <returns></returns>
		public TypeConverter GetConverter()
		{
			return TypeDescriptor.GetConverter(this, true);
		}

		/// <summary>
		/// ICustomTypeDescriptor.GetDefaultEvent
		/// </summary>
		/// <returns></returns>
		public EventDescriptor GetDefaultEvent()
		{
			return TypeDescriptor.GetDefaultEvent(this, true);
		}

		/// <summary>
		/// ICustomTypeDescriptor.GetDefaultProperty
		/// </summary>
		/// <returns></returns>
		public PropertyDescriptor GetDefaultProperty()
		{
			return TypeDescriptor.GetDefaultProperty(this, true);
		}

		/// <summary>
		/// ICustomTypeDescriptor.GetEditor
		/// </summary>
		/// <param name="editorBaseType"></param>
		/// <returns></returns>
		public object GetEditor(Type editorBaseType)
		{
			return TypeDescriptor.GetEditor(this, editorBaseType, true);
		}

		/// <summary>
		/// ICustomTypeDescriptor.GetEvents
		/// </summary>
		/// <param name="attributes"></param>
		/// <returns></returns>
		public EventDescriptorCollection GetEvents(Attribute[] attributes)
		{
			return TypeDescriptor.GetEvents(this, attributes, true);
		}

		/// <summary>
		/// ICustomTypeDescriptor.GetEvents
		/// </summary>
		/// <returns></returns>
		public EventDescriptorCollection GetEvents()
		{
			return TypeDescriptor.GetEvents(this, true);
		}

        /// <summary>
		/// ICustomTypeDescriptor.GetProperties
        /// </summary>
		/// <returns></returns>
		public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
			// We take the list of properties from the collection
			// Return all
			PropertyDescriptor[] props = new PropertyDescriptor[Count];
			for(int i=0; i < Count; i++)
			{
				CustomProperty sp = (CustomProperty)this[i];
				// Each call builds fresh descriptors from the current list, so properties added or
				// removed since the last call show up the next time the grid asks.
				props[i] =  new CustomPropertyDescriptor(ref sp, attributes);
			}
			// Descriptors keep the order of the list, which is the order in which the properties
			// were added.
			return new PropertyDescriptorCollection(props);
        }

        /// <summary>
		/// ICustomTypeDescriptor.GetProperties
        /// </summary>
		/// <returns></returns>
		public PropertyDescriptorCollection GetProperties()
        {
            // Without attributes this falls back to the ordinary reflected members of the
            // collection, not to the custom properties.
            return TypeDescriptor.GetProperties(this, true);
        }

		/// <summary>
		/// ICustomTypeDescriptor.GetPropertyOwner
		/// </summary>
		/// <param name="pd"></param>
		/// <returns></returns>
		public object GetPropertyOwner(PropertyDescriptor pd)
		{
			// Every descriptor is answered by the collection itself, because the values live in
			// the CustomProperty items it holds.
			return this;
		}
		#endregion
	}
}
