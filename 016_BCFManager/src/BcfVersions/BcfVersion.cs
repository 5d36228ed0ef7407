/*
 * Enumerates BCF format versions in rising order, with zero standing for no BCF version.
 */
namespace BcfVersions
{
    // BCF version data
    internal enum BcfVersion
    {
        bcfVersion_no_bcf   =0,
        bcfVersion_1_0      =1,
        bcfVersion_1_1      =2,
        bcfVersion_2_0      =3,
        bcfVersion_2_1      =4
    };
}
