namespace CutilDotNet.Sustainability
{
    /// <summary>
    /// Indicators of an EPD (EN 15804). The numeric indicators gwpTotal to eet stay together in
    /// this order; see EPDIndicatorDotNetExtension.IsNumeric.
    /// </summary>
    public enum EPDIndicatorDotNet
    {
        gwpTotal,
        gwpBiogenic,
        gwpFossil,
        gwpLuluc,
        odp,
        pocp,
        ap,
        epTerrestrial,
        epFreshwater,
        epMarine,
        wdp,
        adpe,
        adpf,
        pere,
        perm,
        pert,
        penre,
        penrm,
        penrt,
        sm,
        rsf,
        nrsf,
        fw,
        hwd,
        nhwd,
        rwd,
        cru,
        mfr,
        mer,
        eee,
        eet,
        GrossDensity,
    }
}
