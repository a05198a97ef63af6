namespace XMLObjectCS
{
	/// <summary>
	/// XMLObjDuration is derived from XMLObjDateTime to implement XML's duration class
	/// </summary>
	public class XMLObjDuration : XMLObjDateTime	{
	
	}
}
