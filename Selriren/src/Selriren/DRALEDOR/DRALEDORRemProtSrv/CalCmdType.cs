/*
 * Maps a command attribute between its text form and a two-member enum: setValue(string) stores
 * the text and picks the matching member, and MakeString writes the text back from the member,
 * with an unmatched value becoming an empty string.
 */
using System;

using XMLObjectCS;

namespace Selriren.DRALEDOR.DRALEDORRemProtSrv
{
    public class CalCmdType : XMLObjString
    {
        /// <summary>
        /// Entries follow enum order, so index 1 is "put" for Put, and the trailing null ends the
        /// list.
        /// </summary>
        static protected String[] m_strElementNames = { "init", "put", null };

        public enum Values { _unknown = -1, Init = 0, Put = 1 };
        /// <summary>
        /// Starts as Init, the zero member, until a value is set; matching in setValue is
        /// case-sensitive, so "Init" gives _unknown.
        /// </summary>
        protected Values m_nValue;
        public override void setValue(string strValue)
        {
            base.setValue(strValue);
            if (strValue.Equals("init"))
                m_nValue = Values.Init;
            else if (strValue.Equals("put"))
                m_nValue = Values.Put;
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
                case Values.Init    : base.setValue("init"); break;
                case Values.Put     : base.setValue("put"); break;
                default             : base.setValue(""); break;
            } // end switch
        }
    }// end class CalCmdType

} // end namespace
