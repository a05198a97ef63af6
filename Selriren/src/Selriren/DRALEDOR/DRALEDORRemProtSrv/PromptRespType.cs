/*
 * Converts a prompt response between its upper-case text and an enum of four answers.
 * setValue(string) stores the text and picks the member, and MakeString rebuilds the text from the
 * member, writing an empty string for _unknown.
 */
using System;

using XMLObjectCS;

namespace Selriren.DRALEDOR.DRALEDORRemProtSrv
{
	public class PromptRespType : XMLObjString
	{
        /// <summary>
        /// Indexed by enum ordinal, so index 3 is "NO", and the trailing null ends the list.
        /// </summary>
        static protected String [] m_strElementNames = { "OK", "CANCEL", "YES", "NO", null };
        public enum Values { _unknown = -1, OK = 0, CANCEL = 1, YES = 2, NO = 3 };
        /// <summary>
        /// Starts as OK, the zero member, until it is set.
        /// </summary>
        protected Values m_nValue;
	  public override void setValue(string strValue)
	  {
		  base.setValue(strValue);
	        // Matching is case-sensitive: "Yes" gives _unknown.
	        if (strValue.Equals("OK"))
	            m_nValue = Values.OK;
	        else if (strValue.Equals("CANCEL"))
	            m_nValue = Values.CANCEL;
	        else if (strValue.Equals("YES"))
	            m_nValue = Values.YES;
	        else if (strValue.Equals("NO"))
	            m_nValue = Values.NO;
	        else
	            m_nValue = Values._unknown;
	  }

	  /// <summary>
	  /// Leaves the stored text untouched; only MakeString updates it.
	  /// </summary>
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
        switch(m_nValue)
        {
          case Values.OK      : base.setValue("OK"); break;
          case Values.CANCEL  : base.setValue("CANCEL"); break;
          case Values.YES     : base.setValue("YES"); break;
          case Values.NO      : base.setValue("NO"); break;
          default             : base.setValue(""); break;
        } // end switch
      }
	} // end class PromptRespType

} // end namespace
