/*
 * Maps a 'cal.exe.form' XML element to an object tree and back. Parse takes the element's MSGID
 * attribute, then walks its child nodes: each 'form.type' child is made by createFormType(true),
 * which records it both in m_FormType and in m_Children before it parses itself from the same
 * reader. PrintOpenTagOn and PrintChildrenOn write the element out again, with the children in the
 * order they were created.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using XMLObjectCS;

namespace Selriren.DRALEDOR.DRALEDORRemProtCli
{
	public class CalExeForm
		: XMLObjValue
	{
		/// <summary>
		/// Points to the most recently stored form.type child. A second form.type replaces this
		/// reference, but both objects stay in m_Children, so both are printed.
		/// </summary>
		public FormType m_FormType;
		//================
		public override bool isContainer()
			{
			return true;
			}
		//================
		public void AddChild( XMLObjValue child )
			{
			m_Children.Add( child );
			}
		//================
		public override string getElementName()
			{
			return( "cal.exe.form" ) ;
			}
		//================
		public override void PrintOpenTagOn( XmlWriter output )
			{
			output.WriteStartElement( getElementName() ) ;
			if ( m_MSGID != null ) 
				output.WriteAttributeString( "MSGID", m_MSGID.toString() ) ;
			}
		//================
		public override void Parse( XmlReader input )
			{
			// Read before moving onto attributes, because IsEmptyElement reports false once the
			// reader sits on an attribute node.
			Boolean isNotEmptyTag = !input.IsEmptyElement ;

		// Parse the attributes of the element tag, if any
			for( Boolean ok = input.MoveToFirstAttribute() ; ok ; ok = input.MoveToNextAttribute() )
				{
				if ( input.Name.Equals( "MSGID" ) )
					{
					m_MSGID.setValue( input.Value );
					}
				}

		// Parse the subelements of this element.
			if ( isNotEmptyTag )
				{
				while ( input.Read() && input.NodeType != XmlNodeType.EndElement )
					{
					if ( input.NodeType == XmlNodeType.Text )
						setValue( input.Value );
					else if ( input.Name.Equals( "form.type" ) )
						{
						createFormType( true ).Parse(input);
						}
					else
						{
						}	// some new element type that we don't understand
					}
				}
			}
		//================
		public override void PrintChildrenOn( XmlWriter output )
			{
			foreach( XMLObjValue child in m_Children )
				{
				child.PrintOn( output );
				}
			}
		//================
		protected List<XMLObjValue> m_Children = new List<XMLObjValue>() ;
		//----------------
		public XMLObjInteger		m_MSGID	= new XMLObjInteger() ;
		//----------------
		public FormType createFormType( Boolean bStoreChild )
			{
			FormType newel = new FormType();

			if ( bStoreChild )
				{
				m_FormType = newel ;
				AddChild( newel );
				}

			return newel ;
			}

		public class FormType
			: CalibrationDefType
			{
			public override string getElementName()
				{
				return( "form.type" ) ;
				}
			}
	}
}
