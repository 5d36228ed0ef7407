namespace NativeWrappers {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// The base session holds the ownership flag, so this class releases its own pointer first and then
/// lets the base dispose.
/// </summary>
internal class NativeWrapper : Native.Sessions.NativeSession {
    internal NativeWrapper(IntPtr cPtr, bool cMemoryOwn) : base(mZXgsU2tEdXEmrp8Pna.NativeMetadataApi.CSharp_BC_IfcFile_SWIGUpcast(cPtr), cMemoryOwn)
    {
        swigCPtr = new HandleRef(this, cPtr);
    }

  private HandleRef swigCPtr;

  /// <summary>
  /// Null maps to a zero handle so a null wrapper can be passed to native calls.
  /// </summary>
  internal static HandleRef GetNativeHandle(object obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : ((NativeWrapper)obj).swigCPtr;
  }

  ~NativeWrapper() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // swigCMemOwn is cleared before the native delete so a later Dispose or finalizer cannot
        // release the pointer again.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mZXgsU2tEdXEmrp8Pna.NativeMetadataApi.P6ZGEOsTGr(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // Runs after this handle is zeroed, so the base sees ownership already cleared and will not
      // delete it again.
      base.Dispose();
    }
  }

  public string GetTitle() {
    return mZXgsU2tEdXEmrp8Pna.NativeMetadataApi.fPKGIkMaBZ(swigCPtr);
  }

  public void SetTitle(string value) {
    mZXgsU2tEdXEmrp8Pna.NativeMetadataApi.v8xGquWB23(swigCPtr, value);
    // Native errors are recorded as pending rather than thrown across the native boundary;
    // checking right after the call rethrows them here. Every setter repeats this check and new
    // setters need it too.
    if (mZXgsU2tEdXEmrp8Pna.NativeMetadataApi.QYTGrebchnnVPI8QdRT.Pending) throw mZXgsU2tEdXEmrp8Pna.NativeMetadataApi.QYTGrebchnnVPI8QdRT.ibMCagig63();
  }

  public string GetAuthor() {
    return mZXgsU2tEdXEmrp8Pna.NativeMetadataApi.s0hGw4LIEx(swigCPtr);
  }

  public string GetPath() {
    return mZXgsU2tEdXEmrp8Pna.NativeMetadataApi.J8GGpT4Rla(swigCPtr);
  }

  public uint GetPageCount() {
    return mZXgsU2tEdXEmrp8Pna.NativeMetadataApi.EoMGUBYrtN(swigCPtr);
  }

  public void SetPath(string value) {
    mZXgsU2tEdXEmrp8Pna.NativeMetadataApi.tTBGXnRbCQ(swigCPtr, value);
    if (mZXgsU2tEdXEmrp8Pna.NativeMetadataApi.QYTGrebchnnVPI8QdRT.Pending) throw mZXgsU2tEdXEmrp8Pna.NativeMetadataApi.QYTGrebchnnVPI8QdRT.ibMCagig63();
  }

  public void SetPageCount(uint value) {
    mZXgsU2tEdXEmrp8Pna.NativeMetadataApi.ovuGMlyM3I(swigCPtr, value);
    if (mZXgsU2tEdXEmrp8Pna.NativeMetadataApi.QYTGrebchnnVPI8QdRT.Pending) throw mZXgsU2tEdXEmrp8Pna.NativeMetadataApi.QYTGrebchnnVPI8QdRT.ibMCagig63();
  }

  public string GetKeywords() {
    return mZXgsU2tEdXEmrp8Pna.NativeMetadataApi.hwsG5dsOki(swigCPtr);
  }

  public void SetKeywords(string value) {
    mZXgsU2tEdXEmrp8Pna.NativeMetadataApi.vRYGdyZCtt(swigCPtr, value);
    if (mZXgsU2tEdXEmrp8Pna.NativeMetadataApi.QYTGrebchnnVPI8QdRT.Pending) throw mZXgsU2tEdXEmrp8Pna.NativeMetadataApi.QYTGrebchnnVPI8QdRT.ibMCagig63();
  }

  public string GetCreator() {
    return mZXgsU2tEdXEmrp8Pna.NativeMetadataApi.QjHGkIawLY(swigCPtr);
  }

  public void SetCreator(string value) {
    mZXgsU2tEdXEmrp8Pna.NativeMetadataApi.AKWGAmI81Z(swigCPtr, value);
    if (mZXgsU2tEdXEmrp8Pna.NativeMetadataApi.QYTGrebchnnVPI8QdRT.Pending) throw mZXgsU2tEdXEmrp8Pna.NativeMetadataApi.QYTGrebchnnVPI8QdRT.ibMCagig63();
  }

  public string GetProducer() {
    return mZXgsU2tEdXEmrp8Pna.NativeMetadataApi.viJGL7JSsm(swigCPtr);
  }

  public void SetProducer(string value) {
    mZXgsU2tEdXEmrp8Pna.NativeMetadataApi.pkQGW5hUNO(swigCPtr, value);
    if (mZXgsU2tEdXEmrp8Pna.NativeMetadataApi.QYTGrebchnnVPI8QdRT.Pending) throw mZXgsU2tEdXEmrp8Pna.NativeMetadataApi.QYTGrebchnnVPI8QdRT.ibMCagig63();
  }

  public bool IsEncrypted() {
    return mZXgsU2tEdXEmrp8Pna.NativeMetadataApi.eW8GeHnvRD(swigCPtr);
  }

  public void SetEncrypted(bool value) {
    mZXgsU2tEdXEmrp8Pna.NativeMetadataApi.wsMGVHMJRh(swigCPtr, value);
    if (mZXgsU2tEdXEmrp8Pna.NativeMetadataApi.QYTGrebchnnVPI8QdRT.Pending) throw mZXgsU2tEdXEmrp8Pna.NativeMetadataApi.QYTGrebchnnVPI8QdRT.ibMCagig63();
  }

}

}
