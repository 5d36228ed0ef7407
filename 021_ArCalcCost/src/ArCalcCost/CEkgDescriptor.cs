using System;
using CALROREX.Standard.CALROREXDateTime;
using CALROREX.Database.MySQL;

namespace ArCalcCost
{
  /// <summary>
  /// Class CEkgDescriptor is derived from the CEKG_BaseDesc class<BR/>
  /// File Identification: Class Name: CEkgDescriptor<BR/>
  /// Auto-generated Information: Do not modify<BR/>
  /// </summary>
  public class CEkgDescriptor : CEKG_BaseDesc
  {
    /// <summary>
    /// Constructor of class CEkgDescriptor: first call of the CEKG_BaseDesc class
    /// </summary>
    /// <param name="Server">Server descriptor</param>
    /// <param name="DatabaseName">Name of the Database to connect, may be null</param>
    public CEkgDescriptor(CMyServer Server,String DatabaseName)
      : base(Server,DatabaseName)
    { }

    /// <summary>
    /// Same as the two-argument form with DatabaseName null, so which database is used is left to
    /// CEKG_BaseDesc rather than chosen by the caller.
    /// </summary>
    public CEkgDescriptor(CMyServer Server)
      : this(Server,null)
    { }
  } // CEkgDescriptor

} // ArCalcCost
