namespace CutilDotNet.Sustainability
{
    /// <summary>
    /// Life Cycle Phases as defined in EN15804
    /// </summary>
    public enum LifeCyclePhaseDotNet
    {
        /// <summary>
        /// none is value 0, so a default or uninitialised phase reads as none rather than A1.
        /// </summary>
        none,

        /// <summary>
        /// Product stage: Raw materials supply 
        /// </summary>
        A1,

        /// <summary>
        /// Product stage: Transport 
        /// </summary>
        A2,

        /// <summary>
        /// Product stage: Manufacturing
        /// </summary>
        A3,

        /// <summary>
        /// Product stage: Modules A1, A2, and A3 Combined
        /// </summary>
        A1to3,

        /// <summary>
        /// Construction stage: Transport
        /// </summary>
        A4,

        /// <summary>
        /// Construction stage: Construction installation process
        /// </summary>
        A5,

        /// <summary>
        /// Use stage: Use of the installed product
        /// </summary>
        B1,

        /// <summary>
        /// Use stage: Maintenance, Repair 
        /// </summary>
        B2,

        /// <summary>
        /// Use stage: Replacement
        /// </summary>
        B3,

        /// <summary>
        /// Use stage: Refurbishment
        /// </summary>
        B4,

        /// <summary>
        /// Use stage: Use of energy in technical systems
        /// </summary>
        B5,

        /// <summary>
        /// Use stage: Use of energy in building
        /// </summary>
        B6,

        /// <summary>
        /// Use stage: Use of water
        /// </summary>
        B7,

        /// <summary>
        /// End-of-life stage: Deconstruction, Demolition
        /// </summary>
        C1,

        /// <summary>
        /// End-of-life stage: Transport
        /// </summary>
        C2,

        /// <summary>
        /// End-of-life stage: Waste processing
        /// </summary>
        C3,

        /// <summary>
        /// End-of-life stage: Disposal
        /// </summary>
        C4,

        /// <summary>
        /// Benefits and loads beyond the system boundary
        /// </summary>
        D,

        // ReSharper disable once InconsistentNaming
        sum,

        /// <summary>
        /// sum and undefined come after D and are not EN15804 modules; range checks over real
        /// phases should stop at D.
        /// </summary>
        undefined
    }
}
