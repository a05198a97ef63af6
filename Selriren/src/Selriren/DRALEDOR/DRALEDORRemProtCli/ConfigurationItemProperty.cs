/*
 * Holds one configuration entry: its label, category, documentation, value, limits, choice list
 * and read-only flags. Changes to Value raise PropertyChanged on a captured synchronization
 * context, so bound UI is updated on that context's thread. An entry is built either as a
 * name-only placeholder or with explicit fields or from a ConfigListResp.ConfigItems definition.
 * UpdateItem refills an existing entry from a new definition, and Clear blanks it but keeps its
 * item name, so the same object survives list refreshes. IsChanged compares the current value with
 * the value last received from a definition.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;

namespace Selriren.DRALEDOR.DRALEDORRemProtCli
{
    public class ConfigurationItemProperty: INotifyPropertyChanged
    {
        /// <summary>
        /// Starts empty; the constructor taking a choices list stores the caller's list itself, so
        /// Clear and UpdateItem then change that same list.
        /// </summary>
        List<string> itemChoices = new List<string>();

        string sName = string.Empty;
        string sCategory = string.Empty;
        string sDescription = string.Empty;
        string itemName = string.Empty;
        string itemTypeName = string.Empty;
        string minName = string.Empty;
        string maxName = string.Empty;
        /// <summary>
        /// The value as received from a definition; IsChanged compares against it and
        /// ResetToOriginal restores it. Only the definition constructor and UpdateItem set it to
        /// something other than empty.
        /// </summary>
        string originalValue = string.Empty;
        string sDocumentation = string.Empty;

        /// <summary>
        /// ChoiceList when the definition carries at least one choice, otherwise String.
        /// </summary>
        Type type;

        bool bVisualReadOnly = false;
        bool bVisible = true;
        object objValue = null;

        /// <summary>
        /// True only for the name-only placeholder and never changed afterwards; the collection's
        /// Clear keeps such entries and blanks them instead of removing them.
        /// </summary>
        bool systemCreated;

        string itemGroup = string.Empty;
        bool readOnlyAtController = false;

        // events
        public event PropertyChangedEventHandler PropertyChanged;
        //for invoking delegates in UI thread
        SynchronizationContext uiContext = null;

        // accessors
        internal SynchronizationContext UIContext
        {
            get { return this.uiContext; }
            set { this.uiContext = value; }
        }




        /// <summary>
        /// Placeholder for a name not yet received: the item name doubles as label, and the entry
        /// stays hidden and read-only until UpdateItem fills it from a definition with the same
        /// name.
        /// </summary>
        public ConfigurationItemProperty(string itemName, System.Threading.SynchronizationContext context)
        {
            this.itemName = itemName;
            this.systemCreated = true;
            this.uiContext = context;
            this.sName = itemName;
            this.sCategory = "";
            this.sDescription = "";
            this.sDocumentation = "";
            this.objValue = "";
            this.minName = "";
            this.maxName = "";
            this.originalValue = "";
            this.type = typeof(System.String);

            this.bVisualReadOnly = true;
            this.bVisible = false;
            this.itemGroup = "";
            this.readOnlyAtController = false;
        }

        /// <summary>
        /// Leaves itemName, documentation and originalValue at their empty defaults, so Find by
        /// item name only matches this entry when searched with an empty name.
        /// </summary>
        public ConfigurationItemProperty(string sName, string category, string description, object value, Type type, bool bReadOnly, bool bVisible, string maxVal, string minVal, string itemGroup, bool readOnlyAtController)
        {
			this.sName			= sName;
			this.sCategory		= category;
			this.sDescription	= description;
			this.objValue		= value;
			this.type			= type;

			this.bVisualReadOnly		= bReadOnly;
            this.bVisible = bVisible;
            this.maxName = maxVal;
            this.minName = minVal;
            this.itemGroup = itemGroup;
            this.readOnlyAtController = readOnlyAtController;
            this.systemCreated = false;
        }

        public ConfigurationItemProperty(string iName, string sName, string category, string description, object value, Type type, bool bReadOnly, bool bVisible, string maxVal, string minVal, List<string> choices, string itemGroup, bool readOnlyAtController)
		{
            this.itemName = iName;
			this.sName			= sName;
			this.sCategory		= category;
			this.sDescription	= description;
			this.sDocumentation	= description;
			this.objValue		= value;
			this.type			= type;

			this.bVisualReadOnly		= bReadOnly;
            this.bVisible = bVisible;
            this.maxName = maxVal;
            this.minName = minVal;
            this.itemChoices = choices;
            this.itemGroup = itemGroup;
            this.readOnlyAtController = readOnlyAtController;

            this.systemCreated = false;
		}

        //create item fronm conflist defiinition
        public ConfigurationItemProperty(ConfigListResp.ConfigItems configItem, System.Threading.SynchronizationContext context)
        {
            this.uiContext = context;

            this.sName = configItem.m_Label.getValue();
            this.systemCreated = false;
            this.sCategory = configItem.m_Category.getValue();
            this.sDescription = configItem.m_Documentation.getValue();
            this.sDocumentation = configItem.m_Documentation.getValue();
            this.itemName = configItem.m_Name.getValue();
            this.itemTypeName = configItem.m_Type.getValue();
            this.originalValue = configItem.m_Value.getValue();

            // Copies each choice string into the list.
            for( int i=0; i< configItem.m_Choices.Count; i++)
                this.itemChoices.Add(configItem.m_Choices[i].getValue());

            // For example three choices give ChoiceList, zero give String.
            if (configItem.m_Choices.Count > 0)
            {
                this.type = typeof(ChoiceList);
            }
            else
            {
                this.type = typeof(System.String);
            }

            // Written to the field directly, so no PropertyChanged is raised here.
            this.objValue = configItem.m_Value.getValue();

            this.bVisualReadOnly = false;
            this.bVisible = true;

            this.minName = configItem.m_Minvalue.getValue();
            this.maxName = configItem.m_Maxvalue.getValue();
            this.itemGroup = configItem.m_Group.getValue();
            this.readOnlyAtController = configItem.m_ReadOnly.getValue();
        }

        /// <summary>
        /// Resets everything except itemName, systemCreated, type and uiContext, so the entry can
        /// still be found by name afterwards. Value goes through the setter so bound controls see
        /// the empty value.
        /// </summary>
        public void Clear()
        {

            this.sName = "";
            this.sCategory = "";
            this.sDescription = "";
            this.sDocumentation = "";
            this.itemTypeName = "";
            this.originalValue = "";
            this.maxName = "";
            this.minName = "";

            this.itemChoices.Clear();

            this.Value = "";

            this.bVisualReadOnly = true;
            this.bVisible = false;
            this.itemGroup = "";
            this.readOnlyAtController = false;
        }

        /// <summary>
        /// itemName is left as is, since the entry was matched by it. Choices are appended to
        /// whatever the list already holds; the collection's SetData calls Clear first, which
        /// empties it.
        /// </summary>
        public void UpdateItem(ConfigListResp.ConfigItems configItem)
        {

            this.sName = configItem.m_Label.getValue();
            this.sCategory = configItem.m_Category.getValue();
            this.sDescription = configItem.m_Documentation.getValue();
            this.sDocumentation = configItem.m_Documentation.getValue();
            this.itemTypeName = configItem.m_Type.getValue();
            this.originalValue = configItem.m_Value.getValue();
            this.maxName = configItem.m_Maxvalue.getValue();
            this.minName = configItem.m_Minvalue.getValue();

            for (int i = 0; i < configItem.m_Choices.Count; i++)
                this.itemChoices.Add(configItem.m_Choices[i].getValue());

            if (configItem.m_Choices.Count > 0)
            {
                this.type = typeof(ChoiceList);
            }
            else
            {
                this.type = typeof(System.String);
            }

            // Uses the setter, unlike the constructor, so subscribers are notified of the new
            // value.
            this.Value = configItem.m_Value.getValue();

            this.bVisualReadOnly = false;
            this.bVisible = true;
            this.itemGroup = configItem.m_Group.getValue();
            this.readOnlyAtController = configItem.m_ReadOnly.getValue();

        }
        //send properrt changed service
        void SendPropertyChanged(String propertyName)
		{
            // With no subscribers nothing is raised or posted.
            if (PropertyChanged != null)
            {
                //...then invoke the event in that synchronization context. 
                if (uiContext == null)
                {
                    //cannot find the context of the creator thread... just invoke it on the currently used thread...
                    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
                else
                {
                    // Post is asynchronous: handlers run later on the captured context's thread,
                    // not before this method returns.
                    uiContext.Post((e) =>
                    {
                        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                    }, null);
                }
            }
		}
        

        // bindable properties

        public string[] Choices
        {
            // ToArray returns a new array, so callers cannot alter the stored choices through it.
            get { return itemChoices.ToArray(); }
        }

        public bool SystemCreated
        {
            get { return this.systemCreated; }
        }

        public Type Type
		{
			get { return type; }
		}

        public bool VisualReadOnly
        {
            get { return bVisualReadOnly; }
        }

        public string Name
		{
			get { return sName; }
		}

		public string Category
		{
			get { return sCategory; }
		}

		public string Description
		{
			get { return sDescription; }
		}

        public string Documentation
        {
            get { return sDocumentation; }
        }

        public bool Visible
        {
            get { return bVisible; }
        }

		public object Value
		{
			get
			{
				return objValue;
			}
			set
			{
				objValue = value;
				SendPropertyChanged("Value");
			}
		}

        public bool IsChanged
        {
            get
            {
                // Uses string.Equals(object), which is true only for a string with the same
                // characters. For example original "5" and value "5" gives false, but a boxed int
                // 5 gives true because the types differ.
                return !this.originalValue.Equals(objValue);
            }
        }

        //reset value to original
        public void ResetToOriginal()
        {
            // Writes the field directly, so no PropertyChanged is raised and bound views are not
            // told of the reset.
            this.objValue = this.originalValue;
        }
        //properties for full cfg item management
        public string ItemName
        {
            get { return this.itemName; }
        }
        public string minVal
        {
            get { return this.minName; }
        }
        public string maxVal
        {
            get { return this.maxName; }
        }
        public string ItemGroup
        {
            get { return this.itemGroup; }
        }
        public bool ReadOnlyAtController
        {
            get { return this.readOnlyAtController; }
        }


    }
}
