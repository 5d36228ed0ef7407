/*
 * Distinguishes two impact value kinds; EnvironmentalImpactValue is zero, LifeCycleIndicator one.
 */
namespace CutilDotNet.Sustainability
{
    public enum ImpactValueType
    {
        EnvironmentalImpactValue = 0,
        LifeCycleIndicator,
    }
}
