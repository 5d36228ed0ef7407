/*
 * Abstract database base class that passes the server and database name to CMySQLDatabase with a
 * fixed database type, a fixed number and three fixed name strings.
 */
namespace ArCalcCost
{
    public abstract class CEKG_BaseDesc : CALROREX.Database.MySQL.CMySQLDatabase
    {
      public CEKG_BaseDesc
      (
        CALROREX.Database.MySQL.CMyServer                Server
        , string                                    DatabaseName
      )
        : base
        (
        Server
        , DatabaseName
        , CALROREX.Database.MySQL.eDatabaseTypes.EKG_DATABASE
        , 2016002
        , "dini", "dinf", "ekg"
        )
      {
      }
      /// <summary>
      /// Server-only overload that forwards null as the database name.
      /// </summary>
      public CEKG_BaseDesc(CALROREX.Database.MySQL.CMyServer Server)
        : this(Server, null)
      {
      }
    } // public abstract class CEKG_BaseDesc : CALROREX.Database.MySQL.CMySQLDatabase
} // namespace
