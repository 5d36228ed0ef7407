/*
 * Enumerates the value kinds a field may hold, from text, integer and list to date and time forms,
 * with zero as unknown.
 */
using AppInterface;

namespace FieldTypes
{
    internal enum FieldType
    {
        fieldTypeUnknown        =0,
        fieldTypeText           =1,
        fieldTypeInteger        =2,
        fieldTypeList           =3,
        fieldTypeDate           =4,
        fieldTypeTime           =5,
        fieldTypeDateTime       =6
    };
}
