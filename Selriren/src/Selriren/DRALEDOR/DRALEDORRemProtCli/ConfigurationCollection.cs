using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using System.ComponentModel;
using System.Threading;

namespace Selriren.DRALEDOR.DRALEDORRemProtCli
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.ComponentModel;


	/// <summary>
	/// Exposes each setting as a property of this object, so a property editor shows one row per
	/// item. Items are matched by ItemName everywhere except Remove, which matches the display
	/// Name.
	/// </summary>
	public class ConfigurationCollection : CollectionBase, ICustomTypeDescriptor
	{
        //event when all is changed
        public event EventHandler ConfigListChanged;
        //for invoking delegates in UI thread
        SynchronizationContext uiContext = null;

		/// <summary>
		/// SynchronizationContext.Current is null on a thread without one, such as a plain worker
		/// thread; list events are then raised synchronously on whichever thread makes the change.
		/// </summary>
		public ConfigurationCollection()
        {
            //retrieve the context of the thread that created 
            //this instance.  This will usually be the UI thread. 
            this.uiContext = SynchronizationContext.Current;
        }

        // Add an ConfigurationItemProperty to the collection	
		public void Add(ConfigurationItemProperty Value)
		{
			List.Add(Value);
		}

        // Remove an ConfigurationItemProperty from the collection by Name	
		public void Remove(string Name)
		{
            foreach (ConfigurationItemProperty item in this.List)
            {
				if( item.Name == Name )
				{
					// Returning right after the removal matters: continuing the foreach over the
					// modified list would throw. Only the first match is removed.
					List.Remove( item );
					return;
				}
			}
		}

        //updates single name/value pair
        public void UpdateItemData(string name, string value)
        {
            foreach (ConfigurationItemProperty item in this.List)
            {
                if (item.ItemName == name)
                {
                    item.Value = value;
                    Console.WriteLine("cfg: {0}={1}", name, value);
                    // Sent only when a match is found; an unknown name is only logged. The Value
                    // setter has already raised the item's own PropertyChanged.
                    this.SendListChanged();
                    return;
                }
            }
            Console.WriteLine("cfg: {0} not found", name);
        }

        //send change on cfgList change event
        void SendListChanged()
        {

            if (ConfigListChanged != null)
            {
                //...then invoke the event in that synchronization context. 
                if (uiContext == null)
                {
                    //cannot find the context of the creator thread... just invoke it on the currently used thread...
                    ConfigListChanged(this, null);
                }
                else
                {
                    // Post queues the handler and returns at once, so subscribers run after this
                    // method has finished, possibly after further changes.
                    uiContext.Post((e) =>
                        {
                            ConfigListChanged(this, null);
                        }, null);
                }
            }
        }

        //clear all
        public void Clear()
        {
            int i = 0;
            // Placeholder items from GetBindableItem are kept and blanked so editors bound to them
            // stay attached; every other item is removed. The index advances only when an item is
            // kept, because RemoveAt shifts later items down: with [A placeholder, B, C
            // placeholder], B is removed at index 1, then C moves to 1 and is kept.
            while (i < this.List.Count)
            {
                if (((ConfigurationItemProperty)this.List[i]).SystemCreated)
                {
                    ((ConfigurationItemProperty)this.List[i]).Clear();
                    i++;
                }
                else
                {
                    this.List.RemoveAt(i);
                }
            }
        }

        //set complete new data for an configList response
        public void SetData(ConfigListResp data)
        {
            // Clearing first leaves only blanked placeholders, so the loop below refills a
            // placeholder in place when its name arrives and adds every other item fresh. A name
            // repeated in the response updates the item already added instead of adding another.
            this.Clear();

            // With null data the list ends up cleared and the change event is still sent.
            if (data != null)
            {
                for (int i = 0; i < data.m_ConfigItems.Count; i++)
                {
                    ConfigurationItemProperty item = this.Find(data.m_ConfigItems[i].m_Name.getValue());

                    if (item == null)
                    {
                        // New items share the collection's captured context, unlike placeholders.
                        this.Add(new ConfigurationItemProperty(data.m_ConfigItems[i], uiContext)); ;
                    }
                    else
                    {
                        item.UpdateItem(data.m_ConfigItems[i]);
                    }
                }
            }

            //send list changd event
            this.SendListChanged();
        }

        //special finding property for bidnig by name... creates new browsable item if not founed... used by bindign - just to avoid errors
        public ConfigurationItemProperty GetBindableItem(string name)
        {
            ConfigurationItemProperty item = null;

            item = this.Find(name);

            if (item == null)   //this means system is running but no connection established... expected that only items with same name wil come!!!
            {
                // The placeholder takes the context of the calling thread, not the one captured by
                // the constructor. Adding it raises no ConfigListChanged.
                item = new ConfigurationItemProperty(name, System.Threading.SynchronizationContext.Current);

                this.Add(item);
            }
            return item;
        }

        //find item by name
        public ConfigurationItemProperty Find(string name)
        {
            ConfigurationItemProperty item = null;

            // Returns the first item whose ItemName equals name, or null.
            for (int i = 0; i < this.List.Count; i++)
            {
                ConfigurationItemProperty collectionItem = (ConfigurationItemProperty)this.List[i];

                if (collectionItem.ItemName == name)
                {
                    item = collectionItem;
                    break;
                }
            }

            return item;
        }

        // Indexer to get items within this collection using index values
        public ConfigurationItemProperty this[int index]
		{
			get
			{
				return ( ConfigurationItemProperty ) List[index];
			}
			set
			{
				List[index] = value;
			}
		}

		#region Wrappers for TypeDescriptor methods

        //TypeDescriptor is used to provide runtime, end-user access to our metadata
        //Reflection is used for access at development-time

        /// <summary>
		/// Returns the name of this class
		/// </summary>
		/// <returns></returns>
		public String GetClassName()
		{
			// Passing true makes TypeDescriptor skip this type's own ICustomTypeDescriptor, which
			// would otherwise call back into these methods endlessly.
			return TypeDescriptor.GetClassName(this, true);
		}

		/// <summary>
		/// Returns a collection of custom attributes for this instance of a component
		/// </summary>
		/// <returns></returns>
		public AttributeCollection GetAttributes()
		{
			return TypeDescriptor.GetAttributes(this, true);
		}

		/// <summary>
		/// Returns the name for this instance of a component
		/// </summary>
		/// <returns></returns>
		public String GetComponentName()
		{
			return TypeDescriptor.GetComponentName(this, true);
		}

		/// <summary>
		/// Returns a type converter for this instance of a component
		/// </summary>
		/// <returns></returns>
		public TypeConverter GetConverter()
		{
			return TypeDescriptor.GetConverter(this, true);
		}

		/// <summary>
		/// Returns the default event for this instance of a component
		/// </summary>
		/// <returns></returns>
		public EventDescriptor GetDefaultEvent()
		{
			return TypeDescriptor.GetDefaultEvent(this, true);
		}

		/// <summary>
		/// Returns the default property for this instance of a component
		/// </summary>
		/// <returns></returns>
		public PropertyDescriptor GetDefaultProperty()
		{
			return TypeDescriptor.GetDefaultProperty(this, true);
		}

		/// <summary>
		/// Returns an editor of the specified type for this instance of a component
		/// </summary>
		/// <param name="editorBaseType"></param>
		/// <returns></returns>
		public object GetEditor(Type editorBaseType)
		{
			return TypeDescriptor.GetEditor(this, editorBaseType, true);
		}

		/// <summary>
		/// Returns the events for this instance of a component using the specified attribute array as a filter.
		/// </summary>
		/// <param name="attributes"></param>
		/// <returns></returns>
		public EventDescriptorCollection GetEvents(Attribute[] attributes)
		{
			return TypeDescriptor.GetEvents(this, attributes, true);
		}

		/// <summary>
		/// Returns the events for this instance of a component
		/// </summary>
		/// <returns></returns>
		public EventDescriptorCollection GetEvents()
		{
			return TypeDescriptor.GetEvents(this, true);
		}

        /// <summary>
        /// Returns the properties for this instance of a component using the attribute array as a filter
        /// </summary>
        /// <param name="attributes"></param>
        /// <returns></returns>
        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {

            // One descriptor per item, in list order; the attributes are passed along, not used to
            // filter.
            System.ComponentModel.PropertyDescriptor[] newProps = new System.ComponentModel.PropertyDescriptor[this.Count];
            for (int i = 0; i < this.Count; i++)
            {
                ConfigurationItemProperty pp = this[i];
                newProps[i] = new CustomPropertyDescriptor(ref pp, attributes);
            }

            return new PropertyDescriptorCollection(newProps);
        }

        /// <summary>
		/// Returns the properties for this instance of a component
		/// </summary>
		/// <returns></returns>
		public PropertyDescriptorCollection GetProperties()
		{
			// Unlike the overload above, this returns the members declared on the class, not one
			// entry per item.
			return TypeDescriptor.GetProperties(this, true);
		}

		/// <summary>
		/// Returns an object that contains the property described by the specified property descriptor
		/// </summary>
		/// <param name="pd"></param>
		/// <returns></returns>
		public object GetPropertyOwner(PropertyDescriptor pd)
		{

			// The collection is returned as owner for every descriptor, including those built for
			// items.
			return this;
		}
		#endregion
	}
}
