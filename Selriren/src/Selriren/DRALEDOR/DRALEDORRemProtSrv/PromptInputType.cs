/*
 * Converts a prompt's input kind between its upper-case text and an enum of three kinds.
 * setValue(string) stores the text and picks the member, and MakeString rebuilds the text from the
 * member, with _unknown giving an empty string.
 */
using System;

using XMLObjectCS;

namespace Selriren.DRALEDOR.DRALEDORRemProtSrv
{
	public class PromptInputType : XMLObjString
	{
        /// <summary>
        /// Indexed by enum ordinal, so index 2 is "STRINGCANCEL", and the trailing null ends the
        /// list.
        /// </summary>
        static protected String [] m_strElementNames = {"OKCANCEL", "YESNOCANCEL", "STRINGCANCEL", null};

        public enum Values { _unknown = -1, OKCANCEL = 0, YESNOCANCEL = 1, STRINGCANCEL = 2 };
        protected Values m_nValue;
	  public override void setValue(string strValue)
	  {
		  base.setValue(strValue);
	        // Only an exact match counts: "okcancel" becomes _unknown.
	        if (strValue.Equals("OKCANCEL"))
	            m_nValue = Values.OKCANCEL;
	        else if (strValue.Equals("YESNOCANCEL"))
	            m_nValue = Values.YESNOCANCEL;
	        else if (strValue.Equals("STRINGCANCEL"))
	            m_nValue = Values.STRINGCANCEL;
	        else
	            m_nValue = Values._unknown;
	  }

	  /// <summary>
	  /// Changes only the enum; the text follows when MakeString runs.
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
          case Values.OKCANCEL        : base.setValue("OKCANCEL"); break;
          case Values.YESNOCANCEL     : base.setValue("YESNOCANCEL"); break;
          case Values.STRINGCANCEL    : base.setValue("STRINGCANCEL"); break;
          default                     : base.setValue(""); break;
        } // end switch
      }

	}// end class PromptInputType

} // end namespace
