using System;
using System.Collections;
using System.ComponentModel;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// Exposes each ObjectProperty as its own property row in a property grid, through the custom
    /// type descriptor below.
    /// </summary>
    internal class ObjectPropertyCollection : CollectionBase, ICustomTypeDescriptor
    {
        // Adds an ObjectProperty object to the collection.
        public virtual int Add(ObjectProperty value)
        {
            return List.Add(value);
        }

        // Adds an ObjectProperty object to the collection.
        public virtual int Add(object objValue, string strName, bool readOnly, string category, string description)
        {
            // objValue is passed twice, as both the current and the default value, and the final
            // false turns off the default editor.
            return List.Add(new ObjectProperty(objValue, strName, objValue, category, description, readOnly, false));
        }

        // Gets or sets the ObjectProperty instance at the specified index.
        public virtual ObjectProperty this[int index]
        {
            get { return (ObjectProperty) List[index]; }
            set { List[index] = value; }
        }

        // Removes an ObjectProperty object from the collection.
        public virtual void Remove(string Name)
        {
            ObjectProperty ob;

            foreach (var object1 in List)
            {
                ob = (ObjectProperty) object1;
                // Names are matched by ordinal Equals, and only the first match is removed.
                // Removal is safe here because the loop returns at once, so the enumerator is
                // never used after a change.
                if (ob.ObjectName.Equals(Name))
                {
                    List.Remove(ob);
                    return;
                }
            }
        }

        // Accesses the ICustomTypeDescriptor implementation. Most implementations
        // can simply call the TypeDescriptor implementation of the same method.
        public AttributeCollection GetAttributes()
        {
            return TypeDescriptor.GetAttributes(this, true);
        }

        // Accesses the ICustomTypeDescriptor implementation. Most implementations
        // can simply call the TypeDescriptor implementation of the same method.
        public string GetClassName()
        {
            return TypeDescriptor.GetClassName(this, true);
        }

        // Accesses the ICustomTypeDescriptor implementation. Most implementations
        // can simply call the TypeDescriptor implementation of the same method.
        public string GetComponentName()
        {
            return TypeDescriptor.GetComponentName(this, true);
        }

        // Accesses the ICustomTypeDescriptor implementation. Most implementations
        // can simply call the TypeDescriptor implementation of the same method.
        public TypeConverter GetConverter()
        {
            return TypeDescriptor.GetConverter(this, true);
        }

        // Accesses the ICustomTypeDescriptor implementation. Most implementations
        // can simply call the TypeDescriptor implementation of the same method.
        public EventDescriptor GetDefaultEvent()
        {
            return TypeDescriptor.GetDefaultEvent(this, true);
        }

        // Accesses the ICustomTypeDescriptor implementation. Most implementations
        // can simply call the TypeDescriptor implementation of the same method.
        public PropertyDescriptor GetDefaultProperty()
        {
            return TypeDescriptor.GetDefaultProperty(this, true);
        }

        // Accesses the ICustomTypeDescriptor implementation. Most implementations
        // can simply call the TypeDescriptor implementation of the same method.
        public object GetEditor(Type editorBaseType)
        {
            return TypeDescriptor.GetEditor(this, editorBaseType, true);
        }

        // Accesses the ICustomTypeDescriptor implementation. Most implementations
        // can simply call the TypeDescriptor implementation of the same method.
        public EventDescriptorCollection GetEvents(Attribute[] attributes)
        {
            return TypeDescriptor.GetEvents(this, attributes, true);
        }

        // Accesses the ICustomTypeDescriptor implementation. Most implementations
        // can simply call the TypeDescriptor implementation of the same method.
        public EventDescriptorCollection GetEvents()
        {
            return TypeDescriptor.GetEvents(this, true);
        }

        // Accesses the ICustomTypeDescriptor implementation. Most implementations
        // can simply call the TypeDescriptor implementation of the same method.
        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            var pdc = new PropertyDescriptorCollection(null);
            ArrayList objAttributes;
            Attribute[] atts;
            // Entries with UseDefaultObjectEditor false are left out, so they never appear in a
            // grid. Attribute filters passed in are ignored.
            foreach (var object1 in List)
            {
                if (((ObjectProperty) object1).UseDefaultObjectEditor)
                {
                    objAttributes = new ArrayList();
                    if (((ObjectProperty) object1).ObjectTypeConverter != null)
                        objAttributes.Add(new TypeConverterAttribute(((ObjectProperty) object1).ObjectTypeConverter));
                    atts = (Attribute[]) objAttributes.ToArray(typeof (Attribute));
                    pdc.Add(new ObjectPropertyDescriptor((ObjectProperty) object1, atts));
                }
            }
            return pdc;
        }

        // Accesses the ICustomTypeDescriptor implementation. Most implementations
        // can simply call the TypeDescriptor implementation of the same method.
        public PropertyDescriptorCollection GetProperties()
        {
            // Without arguments the reflected properties of the collection itself are returned,
            // not the item descriptors.
            return TypeDescriptor.GetProperties(this, true);
        }

        // Accesses the ICustomTypeDescriptor implementation. Most implementations
        // can simply call the TypeDescriptor implementation of the same method.
        public object GetPropertyOwner(PropertyDescriptor pd)
        {
            // The collection owns every descriptor, so the grid reads and writes values through
            // this instance.
            return this;
        }
    }
}
