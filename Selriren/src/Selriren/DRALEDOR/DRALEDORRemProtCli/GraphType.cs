using System;
using XMLObjectCS;

namespace Selriren.DRALEDOR.DRALEDORRemProtCli {
    /// <summary>
    /// GraphType is derived from XMLObjString to implement XML's GraphType, which has enumerated values.
    /// </summary>
    public class GraphType : XMLObjString {
        /* All enumerated values defined and stored with its name values */
        protected static string[] m_strElementNames = {"signal", "pitch", "roll", "yaw", "adjx", "adjy", "adjz", null};
        /// <summary>
        /// Signal=0 through Adjz=6 line up with m_strElementNames entries 0 to 6; the trailing null
        /// ends the list.
        /// </summary>
        public enum Values {_unknown=-1, Signal=0, Pitch, Roll, Yaw, Adjx, Adjy, Adjz};
        protected GraphType.Values m_nValue;	//member variable holds enumeratd value

        /* setValue() sets the GraphType value from string */
        public override void setValue(string strValue) {
            // The raw text is stored before it is mapped, so an unrecognised name still
            // round-trips through the base string.
            base.setValue (strValue);
            // Convert strValue to enumerated value
            if (strValue.Equals ("signal")) {			//	"signal"
                m_nValue = Values.Signal;
            } else if (strValue.Equals ("pitch")) {		//	"pitch"
                m_nValue = Values.Pitch;
            } else if (strValue.Equals ("roll")) {		//	"roll"
                m_nValue = Values.Roll;
            } else if (strValue.Equals ("yaw")) {		//	"yaw"
                m_nValue = Values.Yaw;
            } else if (strValue.Equals ("adjx")) {		//	"adjx"
                m_nValue = Values.Adjx;
            } else if (strValue.Equals ("adjy")) {		//	"adjy"
                m_nValue = Values.Adjy;
            } else if (strValue.Equals ("adjz")) {		//	"adjz"
                m_nValue = Values.Adjz;
            } else {							//	illegal name
                // Matching is case-sensitive, so "Pitch" becomes _unknown.
                m_nValue = Values._unknown;
            }
        }
        /* setValue() sets the GraphType value from Values enum */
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
            // Writes lowercase names through base.setValue, the same spelling setValue(string)
            // accepts.
            switch (m_nValue) {
            case Values.Signal:				// GraphType.Signal
                base.setValue ("signal");
                break;
            case Values.Pitch:				// GraphType.Pitch
                base.setValue ("pitch");
                break;
            case Values.Roll:				// GraphType.Roll
                base.setValue ("roll");
                break;
            case Values.Yaw:				// GraphType.Yaw
                base.setValue ("yaw");
                break;
            case Values.Adjx:				// GraphType.Adjx
                base.setValue ("adjx");
                break;
            case Values.Adjy:				// GraphType.Adjy
                base.setValue ("adjy");
                break;
            case Values.Adjz:				// GraphType.Adjz
                base.setValue ("adjz");
                break;
            default:							// illegal value
                // Any value outside the enum serialises as an empty string.
                base.setValue ("");
                break;
            }		// end of switch
        }
    }
}
