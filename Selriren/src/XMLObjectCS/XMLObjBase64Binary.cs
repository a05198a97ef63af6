/*
 * Marks base64 content as a distinct type that behaves exactly like XMLObjString.
 */
namespace XMLObjectCS
{
  public class XMLObjBase64Binary : XMLObjString
  {
  }
}
