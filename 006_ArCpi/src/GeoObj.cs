/*
 * Abstract disposable base whose subclasses write facet points and commands into caller-supplied
 * native buffers and report a minimal coordinate.
 */
using System;
using System.Runtime.InteropServices;

namespace ArCpi
{
internal abstract class GeoObj : IDisposable {
    public abstract unsafe void AddFacetPoints(std.pm* surfPoints, std.pn* surfCmds, std.pm* curvePoints, std.pn* curveCmds);

    public abstract Coordinate GetMinimalCoordinate();

    void fdg()
    {
        return;
    }

    public GeoObj()
    {
    }

    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
        return;
    }

    public void Dispose() {
        // Passes true so overrides of the virtual Dispose run their cleanup, then suppresses
        // finalization.
        this.Dispose(true);
        GC.SuppressFinalize(this);
        return;
    }
}
}
