/*
 * Lets a property-grid style editor show and edit a ConfigurationItemProperty through the .NET
 * type-descriptor model. CustomPropertyDescriptor forwards the name, category, description, type,
 * read-only flag and value to the one property it wraps, and it ignores the component argument.
 * DynamicDropdownConverter reads that descriptor's Choices to build a closed drop-down list. Types
 * marked with the converter, such as ChoiceList, get that list when the grid edits them.
 */
using System;
using System.ComponentModel;



namespace Selriren.DRALEDOR.DRALEDORRemProtCli
{	
	internal class ControllerConfig
	{
		public ControllerConfig()
		{
		}
	}

	/// <summary>
	/// Summary description for DynamicDropdownConverter.
	/// </summary>
	public class DynamicDropdownConverter : StringConverter
	{
		/// <summary>
		/// The context's PropertyDescriptor must be a CustomPropertyDescriptor: the as-cast gives
		/// null for any other descriptor type, and reading Choices on it then throws.
		/// </summary>
		public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			return new StandardValuesCollection(((context.PropertyDescriptor as CustomPropertyDescriptor).Choices));
		}
 
		public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
		{
			return true;
		}
 
		/// <summary>
		/// Returning true keeps entries to the listed choices, so free text cannot be typed in.
		/// </summary>
		public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
		{
			return true;
		}
	}

	/// <summary>
	/// Summary description for ChoiceList.
	/// </summary>
	[TypeConverter(typeof(DynamicDropdownConverter))]
	public class ChoiceList
	{
		public ChoiceList()
		{
			
		}
	}
	
	public class CustomPropertyDescriptor : PropertyDescriptor
	{
		ConfigurationItemProperty draledor_m_Property;

		/// <summary>
		/// The base descriptor is named after the property's Name, which DisplayName also returns.
		/// </summary>
		public CustomPropertyDescriptor(ref ConfigurationItemProperty draledor_myProperty ,  Attribute[] attrs) : base(draledor_myProperty.Name, attrs)
		{
		  try{
		  draledor_m_Property = draledor_myProperty;
		  }
		  catch(System.ArgumentException){
			System.Console.WriteLine("ArgumentException caught in CustomPropertyDexcriptor");
		  }
		}   

		public String ItemName
		{
			get
			{
				return draledor_m_Property.ItemName;
			}
		}

		public override bool CanResetValue(object component)
		{
			return(true);
		}

		public override Type ComponentType
		{  get { return null; }
		}

		public override object  GetValue(object component)
		{ 
			return draledor_m_Property.Value;
		}

		public override string Description
		{
			get { return  draledor_m_Property.Description; }
		}
   
		public override string Category
		{
			get { return  draledor_m_Property.Category; }
		}
   
		public override string DisplayName
		{
			get { return draledor_m_Property.Name; }
		}
   
		public override bool IsReadOnly
		{
			get { return draledor_m_Property.VisualReadOnly; }
		}

		public override void ResetValue(object component){
			draledor_m_Property.ResetToOriginal();
		}
  
		/// <summary>
		/// Returning false tells designers the value needs no persistence, whatever SetValue has
		/// done.
		/// </summary>
		public override bool ShouldSerializeValue(object component)
		{
			return false;
		}
  
		public override void SetValue(object component, object value)
		{		
			draledor_m_Property.Value = value;
		}
  
		public override Type PropertyType
		{
			get {return draledor_m_Property.Type; }
		}
    
		public override Object GetEditor(Type editorBaseType)
		{
			return base.GetEditor(editorBaseType);
		}

		public string[] Choices
		{
			get
			{
				return draledor_m_Property.Choices;
			}
		}
	}
}
