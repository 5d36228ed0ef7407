/*
 * Holds a Test entry point whose empty body does nothing at any eTestLevel.
 */
using System.Windows.Forms;

namespace CALROREX.Standard.BasicFunc
{
	public class CALROREX_Standard_BasicFunc_Test
	{
		public static void Test(eTestLevel level)
		{
		}
	}
}
