namespace CutilDotNet.Util
{
    /// <summary>
    /// Event delegate for .Net callback
    /// </summary>
    public delegate void DotNetCallbackEventHandler(object sender, DotNetCallbackArgs args);
}
