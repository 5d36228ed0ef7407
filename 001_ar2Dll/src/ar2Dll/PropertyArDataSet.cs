/*
 * Property data for data sets. It holds a native name string for the current data set, a native
 * selection tree pointer and a ParamListModel. Disposal frees the name string, then disposes the
 * base, then the model.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using arDotNet.util;
using ArCalcCad;
using Cutil2dll;
using utilUIDotNet.UserControls;
using CutilDotNet.Dialog;
using cadUIDotNet;
using cadUIDotNet.Property;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using utilUIDotNet;

namespace ar2Dll
{
  public class PropertyArDataSet : PropertyArDataBase
  {
    private unsafe UtCString* currentDataSetName_;
    private unsafe ObParamTree* selectionParamTree_;
    private readonly ParamListModel paramListModel_;

    [HandleProcessCorruptedStateExceptions]
    protected override unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        try
        {
          // The name string is released only if one was allocated; Destroy runs before Delete
          // frees the memory.
          if (this.currentDataSetName_ != null)
          {
            UtCString.Destroy((UtCString*) this.currentDataSetName_);
            Operators.Delete<UtCString>(this.currentDataSetName_);
          }
          GC.KeepAlive((object) this);
        }
        finally
        {
          // The nested finally disposes paramListModel_ even if base.Dispose throws.
          try
          {
            base.Dispose(true);
          }
          finally
          {
            ((IDisposable) this.paramListModel_).Dispose();
          }
        }
      }
      else
        base.Dispose(false);
    }

    /// <summary>
    /// Stores the pointer only; Dispose does not free selectionParamTree_.
    /// </summary>
    public unsafe void SelectionParamTree(ObParamTree* paramTree)
    {
      this.selectionParamTree_ = paramTree;
    }
  }
}
