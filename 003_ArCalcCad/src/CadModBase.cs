/*
 * Root of the model types: CopyFrom returns true for any non-null source.
 */
namespace ArCalcCad
{
   using arDotNet.Provider.Cad;
   using DbInterfaceDotNet.Provider;


   public abstract class CadModBase
   {
      protected CadModBase()
      {
      }

      public virtual bool CopyFrom(CadModBase o)
      {
         return o != null ? o != null : false;
      }
   }
}
