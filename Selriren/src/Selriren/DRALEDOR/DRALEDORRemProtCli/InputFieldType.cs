using System;
using XMLObjectCS;

namespace Selriren.DRALEDOR.DRALEDORRemProtCli {
    /// <summary>
    /// InputFieldType is derived from XMLObjString to implement XML's InputFieldType, which has enumerated values.
    /// </summary>
    public class InputFieldType : XMLObjString {
        /* All enumerated values defined and stored with its name values */
        protected static string[] m_strElementNames = {"string", "integer", "float", "unsigned", "choice", null};
        /// <summary>
        /// Order matches m_strElementNames: String=0 up to Choice=4; the trailing null ends the
        /// list.
        /// </summary>
        public enum Values {_unknown=-1, String=0, Integer, Float, Unsigned, Choice};
        protected InputFieldType.Values m_nValue;	//member variable holds enumeratd value

        /* setValue() sets the InputFieldType value from string */
        public override void setValue(string strValue) {
            // The raw text is stored before it is mapped, so unrecognised input is still kept as
            // text.
            base.setValue (strValue);
            // Convert strValue to enumerated value
            if (strValue.Equals ("string")) {			//	"string"
                m_nValue = Values.String;
            } else if (strValue.Equals ("integer")) {	//	"integer"
                m_nValue = Values.Integer;
            } else if (strValue.Equals ("float")) {		//	"float"
                m_nValue = Values.Float;
            } else if (strValue.Equals ("unsigned")) {	//	"unsigned"
                m_nValue = Values.Unsigned;
            } else if (strValue.Equals ("choice")) {		//	"choice"
                m_nValue = Values.Choice;
            } else {							//	illegal name
                // Case-sensitive: "Integer" becomes _unknown.
                m_nValue = Values._unknown;
            }
        }
        /* setValue() sets the InputFieldType value from Values enum */
        public void setValue(Values nValue) {
            m_nValue = nValue;
        }
        /* getValueStrings() returns the array holds all values in string*/
        public static string[] getValueStrings() {
            return m_strElementNames;
        }
        /* MakeString() converts enumerated value to string value */
        protected override void MakeString() {
            MakeString ("");
        }
        /* MakeString() converts enumerated value to string value */
        protected  override void MakeString(string format)	{
            // Writes the same lowercase names that setValue(string) accepts, so parsing and
            // writing agree.
            switch (m_nValue) {
            case Values.String:			// InputFieldType.String
                base.setValue ("string");
                break;
            case Values.Integer:			// InputFieldType.Integer
                base.setValue ("integer");
                break;
            case Values.Float:			// InputFieldType.Float
                base.setValue ("float");
                break;
            case Values.Unsigned:		// InputFieldType.Unsigned
                base.setValue ("unsigned");
                break;
            case Values.Choice:			// InputFieldType.Choice
                base.setValue ("choice");
                break;
            default:						// illegal value
                // An unknown value serialises as an empty string.
                base.setValue ("");
                break;
            }		// end of switch
        }
    }
}
