using System.Windows.Forms;

namespace ArCalcCost;

/// <summary>
/// Reads a WM_COPYDATA message of the cost program: the message number travels in dwData, the
/// text in lpData (see ArCalcWin32.SendMessageWithData).
/// </summary>
public static class MessageExtension
{
    private static COPYDATASTRUCT Data(Message m) => (COPYDATASTRUCT)m.GetLParam(typeof(COPYDATASTRUCT));

    public static int GetMsgNummer(this Message m) => (int)Data(m).dwData;

    public static string GetText(this Message m) => Data(m).lpData ?? string.Empty;
}
