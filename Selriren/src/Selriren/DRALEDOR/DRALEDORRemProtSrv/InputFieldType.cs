/*
 * Converts a field's type attribute between text and an enum of five kinds: string, integer,
 * float, unsigned and choice. setValue(string) records the text and picks the member, and
 * MakeString writes the text back from the member, giving an empty string for _unknown.
 */
using System;

using XMLObjectCS;

namespace Selriren.DRALEDOR.DRALEDORRemProtSrv
{
    public class InputFieldType : XMLObjString
    {
        /// <summary>
        /// Order matches the enum ordinals, so index 4 is "choice", and the trailing null ends the
        /// list. getValueStrings returns this array itself, so writes through it affect every
        /// instance.
        /// </summary>
        static protected String[] m_strElementNames = { "string", "integer", "float", "unsigned", "choice", null };

        public enum Values { _unknown = -1, String = 0, Integer = 1, Float = 2, Unsigned = 3, Choice = 4 };
        /// <summary>
        /// Defaults to String, the zero member, before any setValue.
        /// </summary>
        protected Values m_nValue;
        public override void setValue(string strValue)
        {
            base.setValue(strValue);
            // Matching is case-sensitive: "Integer" maps to _unknown.
            if (strValue.Equals("string"))
                m_nValue = Values.String;
            else if (strValue.Equals("integer"))
                m_nValue = Values.Integer;
            else if (strValue.Equals("float"))
                m_nValue = Values.Float;
            else if (strValue.Equals("unsigned"))
                m_nValue = Values.Unsigned;
            else if (strValue.Equals("choice"))
                m_nValue = Values.Choice;
            else
                m_nValue = Values._unknown;
        }

        public void setValue(Values nValue)
        {
            m_nValue = nValue;
        }

        static public String[] getValueStrings()
        {
            return m_strElementNames;
        }
        protected override void MakeString()
        {
            MakeString("");
        }

        protected override void MakeString(string format)
        {
            switch (m_nValue)
            {
                case Values.String      : base.setValue("string"); break;
                case Values.Integer     : base.setValue("integer"); break;
                case Values.Float       : base.setValue("float"); break;
                case Values.Unsigned    : base.setValue("unsigned"); break;
                case Values.Choice      : base.setValue("choice"); break;
                default: base.setValue(""); break;
            } // end switch
        }
    }// end class InputFieldType

} // end namespace
