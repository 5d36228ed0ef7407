/*
 * Declares a generic delegate taking five values plus a sixth by reference, so handlers can write
 * a result back.
 */
using AppInterface;

namespace Callbacks
{
    internal delegate void RefValueHandler
        <
            T1,
            T2,
            T3,
            T4,
            T5,
            TValue
        >
        (
            T1 p0,
            T2 p1,
            T3 p2,
            T4 p3,
            T5 p4,
            ref TValue p5
        );
}
