using BcfmCore.IssueFilterBindings;

/// <summary>Proxy of BCFMCore's string helpers (label order used by the issue editor and filters).</summary>
public class StringHelpersW {
  /// <summary>Case-insensitive comparison that orders underscores the way the BCF service does.</summary>
  public static int CompareUnderscoreAwareCI(string text1, string text2) {
    return CoreNativeMethods.CSharp_StringHelpersW_CompareUnderscoreAwareCI(text1, text2);
  }
}
