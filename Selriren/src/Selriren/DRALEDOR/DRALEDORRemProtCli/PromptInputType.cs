using System;
using XMLObjectCS;

namespace Selriren.DRALEDOR.DRALEDORRemProtCli {
    /// <summary>
    /// PromptInputType is derived from XMLObjString to implement XML's PromptInputType, which has enumerated values.
    /// </summary>
    public class PromptInputType : XMLObjString {
        /* All enumerated values defined and stored with its name values */
        protected static string[] m_strElementNames = {"OKCANCEL", "YESNOCANCEL", "STRINGCANCEL", null};
        /// <summary>
        /// Order matches m_strElementNames, so index 1 is "YESNOCANCEL"; the trailing null ends the
        /// list.
        /// </summary>
        public enum Values {_unknown=-1, OKCANCEL=0, YESNOCANCEL, STRINGCANCEL};
        protected PromptInputType.Values m_nValue;	//member variable holds enumeratd value

        /* setValue() sets the PromptInputType value from string */
        public override void setValue(string strValue) {
            // The text is stored before mapping, so unknown input still keeps its raw string.
            base.setValue (strValue);
            // Convert strValue to enumerated value
            if (strValue.Equals ("OKCANCEL")) {			//	"OKCANCEL"
                m_nValue = Values.OKCANCEL;
            } else if (strValue.Equals ("YESNOCANCEL")) {	//	"YESNOCANCEL"
                m_nValue = Values.YESNOCANCEL;
            } else if (strValue.Equals ("STRINGCANCEL")) {	//	"STRINGCANCEL"
                m_nValue = Values.STRINGCANCEL;
            } else {							//	illegal name
                // Comparison is exact and case-sensitive, so "okcancel" becomes _unknown.
                m_nValue = Values._unknown;
            }
        }
        /* setValue() sets the PromptInputType value from Values enum */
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
            switch (m_nValue) {
            case Values.OKCANCEL:			// PromptInputType.OKCANCEL
                base.setValue ("OKCANCEL");
                break;
            case Values.YESNOCANCEL:		// PromptInputType.YESNOCANCEL
                base.setValue ("YESNOCANCEL");
                break;
            case Values.STRINGCANCEL:		// PromptInputType.STRINGCANCEL
                base.setValue ("STRINGCANCEL");
                break;
            default:						// illegal value
                // An unknown value serialises as an empty string.
                base.setValue ("");
                break;
            }		// end of switch
        }
    }
}
