// Stand-in of the CAD program's native manager objects (C++, global namespace) that it hands to
// the managed managers as pointers. Only what the managed side reads is laid out here; the host
// stand-in fills it.

/// <summary>
/// Native side of an analysis manager: whether the object-state command is offered, and the last
/// tool-strip command handed to it to run.
/// </summary>
public struct CcmMgrAnalysisBase
{
    public int showObjectState;
    public int executedGroup;
    public int executedCommand;
}

/// <summary>Native side of the modification analysis; starts with its analysis base.</summary>
public struct CcmMgrAnalysisAcCalcModification
{
    public CcmMgrAnalysisBase analysisBase;
}
