   /*
    * Base for object value attribute models. It adds a various-values flag, which CopyFrom copies
    * only from another instance of this type, and requires subclasses to supply ValAttrName.
    */
   namespace ArCalcCad
{
   using arDotNet.Provider.Cad;
   using CutilDotNet.Util;


   public abstract class CadObjectValAttrModBase : CadDataModBase
   {
      public CadObjectValAttrModBase(int id) : base(id)
      {
      }

      public bool VariousValues { get; set; }

      public override bool CopyFrom(CadModBase o)
      {
         if (base.CopyFrom(o))
         {
            if (o is CadObjectValAttrModBase cadObject)
            {
               VariousValues = cadObject.VariousValues;
               return true;
            }
         }
         return false;
      }

      public abstract string ValAttrName();
   }
}
