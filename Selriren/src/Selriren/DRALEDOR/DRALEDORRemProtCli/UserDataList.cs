/*
 * Holds a 'user.data.list' element as a list of 'users' children, each a UserData renamed to
 * 'users'. Parse reads no attributes. For each 'users' element it calls createUsers(true), which
 * adds the new object to m_Users and m_Children, and lets it parse itself. Because UserData skips
 * to its own end tag, the loop here resumes after each child. Printing writes the bare start tag
 * and then the children in order.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using XMLObjectCS;

namespace Selriren.DRALEDOR.DRALEDORRemProtCli
{
	public class UserDataList
		: XMLObjValue
	{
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
			return( "user.data.list" ) ;
			}
		//================
		public override void PrintOpenTagOn( XmlWriter output )
			{
			output.WriteStartElement( getElementName() ) ;
			}
		//================
		public override void Parse( XmlReader input )
			{
			Boolean isNotEmptyTag = !input.IsEmptyElement ;

		// Parse the subelements of this element.
			if ( isNotEmptyTag )
				{
				// Text nodes are passed to setValue; element names other than 'users' take no
				// action.
				while ( input.Read() && input.NodeType != XmlNodeType.EndElement )
					{
					if ( input.NodeType == XmlNodeType.Text )
						setValue( input.Value );
					else if ( input.Name.Equals( "users" ) )
						{
						createUsers( true ).Parse(input);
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
		public List<Users> m_Users = new List<Users>() ;
		//----------------
		public Users createUsers( Boolean bStoreChild )
			{
			Users newel = new Users();

			if ( bStoreChild )
				{
				m_Users.Add( newel );
				AddChild( newel );
				}

			return newel ;
			}

		public class Users
			: UserData
			{
			public override string getElementName()
				{
				return( "users" ) ;
				}
			}
	}
}
