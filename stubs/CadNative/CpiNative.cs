// Stand-in of the CAD program's native types and functions that the CPIXML import (006_ArCpi)
// writes into: its point (GeRpt3), its vectors of points and facet commands (std.pm, std.pn), the
// facet buffers of the drawing (std.fk), the print parameters' pen table, the progress meter and
// the native heap. Plain native memory; the host stand-in reads the facets back.
using System;
using System.Runtime.InteropServices;

/// <summary>A native 3D point.</summary>
public struct GeRpt3
{
    public double x, y, z;

    public GeRpt3(double x, double y, double z)
    {
        this.x = x;
        this.y = y;
        this.z = z;
    }

    public double GetLength() => Math.Sqrt(x * x + y * y + z * z);
}

/// <summary>The native heap: zeroed blocks, freed with the size they were allocated with.</summary>
public static unsafe class NativeHeap
{
    public static void* gch_new(ulong size)
    {
        IntPtr p = Marshal.AllocHGlobal((IntPtr)(long)size);
        for (ulong i = 0; i < size; i++)
            ((byte*)p)[i] = 0;
        return (void*)p;
    }

    public static void gch_delete(void* p, ulong size) => Marshal.FreeHGlobal((IntPtr)p);

    public static void Delete(void* p, int size) => Marshal.FreeHGlobal((IntPtr)p);
}

/// <summary>The status-bar progress meter: its range and position.</summary>
public unsafe struct CiProgress
{
    public int range, position;

    public static CiProgress* Create(int range)
    {
        var p = (CiProgress*)NativeHeap.gch_new((ulong)sizeof(CiProgress));
        p->range = range;
        return p;
    }

    public void Step()
    {
        if (position < range)
            position++;
    }

    public static void Destroy(CiProgress* p) => NativeHeap.gch_delete(p, (ulong)sizeof(CiProgress));
}

namespace Ar.Std
{
    public static unsafe class std
    {
        /// <summary>Vector of points.</summary>
        public struct pm
        {
            GeRpt3* first;
            int count, capacity;

            public int size() => count;
            public GeRpt3* at(int i) => first + i;

            public void push_back(GeRpt3 p)
            {
                first = Grow(first, count, ref capacity);
                first[count++] = p;
            }

            /// <summary>Frees the storage; the vector is empty after.</summary>
            public static void due(pm* v)
            {
                Marshal.FreeHGlobal((IntPtr)v->first);
                *v = default;
            }
        }

        /// <summary>Vector of facet commands: the number of points of each facet, in order.</summary>
        public struct pn
        {
            int* first;
            int count, capacity;

            public int size() => count;
            public int at(int i) => first[i];

            public void push_back(int v)
            {
                first = Grow(first, count, ref capacity);
                first[count++] = v;
            }

            public static void duc(pn* v)
            {
                Marshal.FreeHGlobal((IntPtr)v->first);
                *v = default;
            }
        }

        /// <summary>
        /// The drawing's facet buffers: surface facets and curves (points, points per facet), and
        /// the pen and transparency of each surface facet.
        /// </summary>
        public struct fk
        {
            public pm surfPoints;
            public pn surfCmds;
            public pm curvePoints;
            public pn curveCmds;
            public pn pens;
            public pn transparencies;

            public static void duf(fk* f)
            {
                pm.due(&f->surfPoints);
                pn.duc(&f->surfCmds);
                pm.due(&f->curvePoints);
                pn.duc(&f->curveCmds);
                pn.duc(&f->pens);
                pn.duc(&f->transparencies);
            }
        }

        static T* Grow<T>(T* first, int count, ref int capacity) where T : unmanaged
        {
            if (count < capacity)
                return first;
            capacity = Math.Max(8, capacity * 2);
            IntPtr size = (IntPtr)(capacity * sizeof(T));
            return (T*)(first == null ? Marshal.AllocHGlobal(size) : Marshal.ReAllocHGlobal((IntPtr)first, size));
        }
    }
}

namespace Elite.Api.Gef
{
    /// <summary>The print parameters: the pen table (colour 0x00BBGGRR of each pen).</summary>
    public unsafe struct Ge_PrintPar
    {
        public int pens;
        public fixed uint colours[256];

        static IntPtr current;

        /// <summary>Where the pointer to the current print parameters is kept.</summary>
        public static IntPtr CcGetPrintPar()
        {
            if (current == IntPtr.Zero)
            {
                current = Marshal.AllocHGlobal(IntPtr.Size);
                *(Ge_PrintPar**)current = (Ge_PrintPar*)NativeHeap.gch_new((ulong)sizeof(Ge_PrintPar));
            }
            return current;
        }

        /// <summary>Sets the colour of a pen (1..256).</summary>
        public void SetPen(int pen, uint rgb)
        {
            colours[pen - 1] = rgb;
            pens = Math.Max(pens, pen);
        }

        /// <summary>The first pen of that colour in the table, 0 if none.</summary>
        public int FindPenByRgbColour(int set, uint rgb)
        {
            for (int i = 0; i < pens; i++)
                if (colours[i] == rgb)
                    return i + 1;
            return 0;
        }
    }
}
