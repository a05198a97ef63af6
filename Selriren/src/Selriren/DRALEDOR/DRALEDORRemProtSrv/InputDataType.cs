/*
 * Holds an input.data.type element carrying a name and a value as attributes, which are written
 * after the start tag and read back by walking the reader's attributes.
 */
using System;
using System.Xml;

using XMLObjectCS;

namespace Selriren.DRALEDOR.DRALEDORRemProtSrv
{
  public class InputDataType : XMLObjValue
  {
    public XMLObjString m_Name = new XMLObjString();
    public XMLObjString m_Value = new XMLObjString();

    public override string getElementName()
    {
      return "input.data.type";
    }

    public override void PrintOpenTagOn(XmlWriter output)
    {
      output.WriteStartElement(getElementName());
      // A null member omits its attribute.
      if(m_Name != null)
        output.WriteAttributeString("name", m_Name.toString());
      if(m_Value != null)
        output.WriteAttributeString("value", m_Value.toString());
    }

    /// <summary>
    /// Attributes only; child content, if any, is skipped up to the end tag.
    /// </summary>
    public override void Parse(XmlReader input)
    {
      // Read before visiting attributes, since on an attribute node IsEmptyElement reports false;
      // an empty element has no content or end tag to skip.
      Boolean bIsEmpty = input.IsEmptyElement;

      while(input.MoveToNextAttribute())
      {
        if(input.Name.Equals("name")) {
          m_Name.setValue(input.Value);
          continue;
        }
        if(input.Name.Equals("value")) {
          m_Value.setValue(input.Value);
          continue;
        }
      }

      if(!bIsEmpty)
        SkipToEndElement(input);
    }
  }


} // end namespace
