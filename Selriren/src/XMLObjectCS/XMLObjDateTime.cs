using System;

namespace XMLObjectCS
{
	/// <summary>
	/// XMLObjDateTime is the derived from XMLObjString for handling XML's dateTime objects.
	/// It also defines the non-default functions from XMLObjString for handling type dateTime.
	/// </summary>
	public class XMLObjDateTime : XMLObjString{
		/* The member variable that holds the value coverted from string */
		protected System.DateTime m_tValue;

		/* setValue() sets the dateTime value from string */
		public override void setValue(string value) {
			// The base keeps the raw text; if Parse throws below, that text is already stored
			// while m_tValue still holds the previous date.
			base.setValue (value);
			m_tValue = System.DateTime.Parse (value);	//DateTime value
		}
		/* setValue() sets the dateTime value from a DateTime */
		public void setValue(System.DateTime tValue) {
			// Only the parsed value changes; the stored string is rebuilt later by MakeString.
			m_tValue = tValue;
		}

		/* MakeString() converts dateTime value in the form rules by the XML schema */
		protected  override void MakeString(string format)	{			
			// The format string decides the text exactly, so the caller must pass a pattern
			// matching the schema's dateTime form.
			m_strValue = m_tValue.ToString (format);			// format the string to from `2003-02-15T14:30` or whatever format used
		}
	}
}
