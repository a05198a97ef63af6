/*
 * Keeps one static level value that the whole program shares.
 */
namespace Selriren.DRALEDOR.VisualControls
{
	public class user
	{
		
        public static int Level ;
		public user()
		{
		}
	}
}
