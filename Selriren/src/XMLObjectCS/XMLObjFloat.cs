/*
 * Inherits XMLObjDecimal unchanged, parsing and formatting through its double value.
 */
namespace XMLObjectCS
{
	public class	XMLObjFloat : XMLObjDecimal
	{
	}  //  XMLObjFloat
}
