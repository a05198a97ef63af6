using System;
using System.Xml;

namespace XMLObjectCS
{
    ///<summary>
    ///  defines the basic behavior of Value objects.  Whenever an object has been contained in an element,
    ///  only the element name should be stored but no value.  If it the object A value, then the data should
    ///  be cast as a string and saved to the value.  New Value objects can be created by extending this class
    ///  or any of its subclasses.  There is no Container class because any value object can serve as a container
    ///  where all of its components are saved in its value string.
    ///  
    ///  <p>The Value objects are the leaves of the XML tree structure after building the tree
    ///  via an XML Parser from the xml in a file or from a data stream.
    ///  
    ///  This class is used when the tag contains a string value.  It may implement the methods
    ///  necessary for specific attributes but doesn't need to as this class will have the 
    ///  minimal behavior.
    ///</summary>
    ///
    ///<include file="XMLObjectClasses.xml" path="XMLObjectClasses/Value/PrintMethods/*"/>
    [System.Diagnostics.DebuggerNonUserCode]
    public class XMLObjValue
    {
        ///<summary>Construct an XMLObjValue object that is auto-deleted by default.</summary>
        public XMLObjValue()
        {
            // Objects made with the default constructor are marked for auto-delete; the other
            // constructor lets a container's values opt out.
            m_bAutoDelete = true;
        }

        ///<summary>This method is used to create values that are contained in a container and will have their
        /// lifetime managed by the container.  This value should be set to false for all containers and for
        /// all values contained in a container.</summary>
        ///<param label="bAutoDelete">If this value is set to true, then the object will be auto-deleted whenever the
        /// parent container is garbage collected.</param>
        public XMLObjValue(bool bAutoDelete)
        {
            m_bAutoDelete = bAutoDelete;
        }
        ///<summary> Returns the element name for this value.  If the object is a container streaming to the destination,
        ///  the string returned by the toString method will start a tag with this element name followed by the objects
        ///  which are in the container.  Then the toString method should place an end tag for this element name and 
        ///  return control to its calling method.</summary>
        ///<returns>The element name associated with these values.</returns>
        public virtual string getElementName()
        {
            // The empty string means this object has no element of its own; subclasses that write
            // tags must override this method.
            return ("");
        }

        ///<summary> This gives us a way to set the value.
        ///  @param value
        ///</summary>
        public virtual void setValue(string strValue)
        {
        }

        ///<summary> The toString method in an XMLObjValue should simply return the character array of the object.
        ///  There is no way to know how the class assigned this value so there is no way that the toString
        ///  can cast the value from its assigned type to a character array.</summary>
        ///<returns>A string representation of this object which will include any character value
        /// assigned to this element.</returns>
        public virtual string toString()
        {
            return ("");
        }

        ///<summary>If the XMLObjValue hasn't been built in its constructor, then this method will
        /// be able to use the input to fill in its value since the input has already been parsed through this element.
        /// Different types of elements will need different objects.</summary>
        public virtual void build(string buffer)
        {
        }

        ///<summary> isContainer is used to determine if the object is a container, if it is then the print will
        ///  control opening and closing its tags and calling the print method of all of its children.  If it
        ///  is not a container, it will put out its element, call toString which will return the object cast
        ///  as a string, and then put out the closing tag.</summary>
        ///<returns> True if this is a container.</returns> 
        public virtual bool isContainer()
        {
            // False by default, so a plain value is written as a single element holding its text
            // rather than as a tree of children.
            return (false);
        }
        ///
        ///<summary>This will dump out the xml that makes up an object including all of the objects it contains.  This
        /// includes data fields and any objects that make up this data field.  The results is an xml string that will
        /// be equivalent to the xml that was used to create the object.</summary>
        ///<param name="output">Output the xml which includes this element and perhaps all of the elements in its
        ///    children if it is a container.</param>
        public virtual void PrintOn(System.Xml.XmlWriter output)
        {
            // Writing goes open tag, children, close tag, so a container's children nest inside
            // its element. In this base class the open tag and children steps write nothing, yet
            // the close step still calls WriteEndElement; a subclass that writes no start element
            // will have that call close whatever element the writer has open.
            PrintOpenTagOn(output);
            PrintChildrenOn(output);
            PrintCloseTagOn(output);
        }
        
        ///<summary>This method will output an open tag for this object.  If this is a container, then the open tag
        /// will be placed before each of its children output methods are called.  For non containers, this method 
        /// is usually not overwritten.</summary>
        ///<param name="output">The destination for the xml.</param>
        public virtual void PrintOpenTagOn(System.Xml.XmlWriter output)
        {
        }

        ///<summary>This method will output an closing tag for this object.  If this is a container, then the closing
        /// tag will be placed after each of its children output methods are called.  For non containers, this method
        /// may be overwritten for special cases.</summary>
        ///<param name="output">The destination for the xml.</param>
        public virtual void PrintCloseTagOn(System.Xml.XmlWriter output)
        {
            // A null writer is skipped without any output. Any exception from WriteEndElement,
            // such as having no open element to close, is written to the console and not rethrown,
            // so PrintOn carries on and the caller gets no signal of the failure.
            if (output != null)
            {
                try
                {
                    output.WriteEndElement();
                }
                catch (Exception e)
                {
                    System.Console.WriteLine("Exception during PrintCloseTagOn: " + e.Message);
                }
            }
        }

        ///<summary>This method will output all of the children of this object if it is a container.  Step one
        /// calls PrintOpenTagOn, then this method, and then PrintCloseTagOn.</summary>
        ///<param name="output">The place that the children are being written to.  Each child is interrogated
        /// to see if it is a container or a value.</param>
        public virtual void PrintChildrenOn(System.Xml.XmlWriter output)
        {
        }

        ///<summary>This method will read from the input until the close tag is found, storing any text
        /// found along the way as the value of this object.</summary>  
        ///<param name="input">The input source for building the xml element in memory.</param>
        public virtual void Parse(System.Xml.XmlReader input)
        {
            // Reading stops at the first end element, so this must be called with the reader on
            // this object's start tag. An empty tag reports no end element of its own, so for one
            // the method returns without reading.
            if (input.IsEmptyElement)
                return;
            while (input.Read())
            {
                if (input.NodeType == System.Xml.XmlNodeType.EndElement)
                    break;
                if (input.NodeType == System.Xml.XmlNodeType.Text)
                {
                    // Each text node calls setValue, so if text is split around a comment or
                    // processing instruction, only the last text node's value is kept. CDATA and
                    // whitespace nodes have other node types and never reach setValue.
                    setValue(input.Value);
                }
            }
        }


        ///<summary>Moves the reader from an element that is not self-closing, or from one of its
        /// attributes, past its content to its own end tag.</summary>
        protected static void SkipToEndElement(System.Xml.XmlReader input)
        {
            input.MoveToElement();
            int depth = input.Depth;
            while (input.Read() && !(input.NodeType == System.Xml.XmlNodeType.EndElement && input.Depth == depth))
            {
            }
        }

        ///<summary>This will build the string representation of a value by using the string representation of
        /// the value or Object that is being used to store the value in memory.  The default behaviour will
        /// be to call a method using the general format "G".</summary>
        protected virtual void MakeString()
        {
            // "G" is the general format specifier used by .NET numeric and date types. Subclasses
            // that override the parameterless form can choose a different default.
            MakeString("G");
        }

        ///<summary>This will build the string representation of a value by using the string representation of
        /// the value or Object that is being used to store the value in memory.  Classes extending this class
        /// can create special formats in their make string methods.</summary>
        protected virtual void MakeString(string format)
        {

        }
        ///<summary>We want to keep track of whether or not this object is ok to be auto deleted or if this should be
        /// managed manually.  When it is going to be managed manually we don't want the container to destroy this memory
        /// when deleting a container.  By setting this to true, then the parent container will remove and free up the
        /// memory allocated to this object</summary>
        protected bool m_bAutoDelete;
    }
}
