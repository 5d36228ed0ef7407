/*
 * Concrete descriptor over CNPK_BaseDesc whose two constructors only forward the server and an
 * optional database name, which is null when omitted.
 */
namespace ArCalcCost
{
    public class CNpkDescriptor : CNPK_BaseDesc
    {
        public CNpkDescriptor
        (
          CALROREX.Database.MySQL.CMyServer Server
          , string DatabaseName
        )
          : base(Server, DatabaseName)
        {
        }
        public CNpkDescriptor(CALROREX.Database.MySQL.CMyServer Server)
          : this(Server, null)
        {
        }
    }
} // namespace ArCalcCost
