/*
 * Keeps an integer alongside the string value, parsing it in setValue(string) and formatting it
 * back through MakeString.
 */
using System;

namespace XMLObjectCS
{
  public class XMLObjInteger : XMLObjString
  {
    protected int m_nValue;

    public override void setValue(string value)
    {
      base.setValue(value);
      // Out-of-range or non-numeric text, such as "3000000000", fails to parse and falls back to
      // 0.
      if (!Int32.TryParse(value, out m_nValue))
      {
          m_nValue = 0;
          Console.WriteLine("Could not convert '{0}' to int", value);
      }
    }

    public void setValue(int nValue)
    {
      m_nValue = nValue;
    }

    public int Value
    {
      get { return m_nValue; }
      set { m_nValue = value; }
    }

    protected override void MakeString(string format)
    {
      m_strValue = m_nValue.ToString(format);
    }
  }
}
