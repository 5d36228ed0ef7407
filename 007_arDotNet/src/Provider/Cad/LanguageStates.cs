/*
 * Integer codes for a language's state and the column holding it.
 */
namespace arDotNet.Provider.Cad
{
  public abstract class LanguageStates
  {
    public const int Active = 0;
    public const int Deleted = 1;
    public const int Deprecated = 2;
    public const string FieldName = "LANGUAGE_STATE";
  }
}
