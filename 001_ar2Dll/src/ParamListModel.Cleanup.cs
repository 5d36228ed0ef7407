public sealed partial class ParamListModel
{
  /// <summary>Deletes the native holder of the list, if any.</summary>
  private unsafe void Cleanup()
  {
    if (this.ptr_ != null)
    {
      Operators.Delete(this.ptr_);
      this.ptr_ = null;
    }
  }

  private void CleanupFinalize()
  {
    this.Cleanup();
  }
}
