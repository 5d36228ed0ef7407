/*
 * Holds a test entry point for the DES classes whose Test method has an empty body.
 */
namespace CALROREX.Standard.DES
{
    class CALROREX_Standard_DES_Test
    {

        public static void Test(BasicFunc.eTestLevel level)
        {

        }

    }
}
