/*
 * Embeds an external Bauad process in this application's window and keeps the two in step through
 * Windows messages. Init and FindBauad first find an installation, either from an ini path
 * override or from per-version registry keys, and record the chosen path and version. Start
 * launches WINMESS.EXE with a window handle; Bauad then reports its main window, cost window and
 * cost page through WndProc, which stores the handles, and Show reparents the cost window into
 * ChildPanel. Project, variant, Ogl, element and quantity data go out through SendMessageWithData
 * and come back as copy-data messages that are forwarded to CadVariantBroker. All state is static
 * and shared by every caller.
 */
using ArCalcCad;
using CutilDotNet.Helper;
using CutilDotNet.Util;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using static Cutil2dll.SystemUtil;

namespace ArCalcCost
{
    public static class Bauad
    {
        public const string C_SERVER_INI_FILE = "SERVER.INI";
        public const string C_WINMESS_EXE_FILE = "WINMESS.EXE";

        /// <summary>
        /// Set by Start and cleared by CloseBauad; IsRunning only tests this reference, not whether
        /// the process is still alive.
        /// </summary>
        private static Process Process { get; set; } = null;
        /// <summary>
        /// Window handles reported by Bauad through WndProc; IntPtr.Zero means the window is not
        /// known yet, and most methods test HCosts or HPage for zero before acting.
        /// </summary>
        private static nint HBauad { get; set; } = IntPtr.Zero;
        private static nint HCosts { get; set; } = IntPtr.Zero;
        private static nint HPage { get; set; } = IntPtr.Zero;
        /// <summary>
        /// Previous parent of the cost window, as returned by SetParent in Show. A non-zero value
        /// marks the cost window as embedded in ChildPanel, and CloseCost and ReleaseBauad put it
        /// back under this parent.
        /// </summary>
        private static nint HOldCost { get; set; } = IntPtr.Zero;
        /// <summary>
        /// Empty means no project has been sent yet; Show uses this to decide between sending the
        /// project and embedding the cost window.
        /// </summary>
        private static string BauadProject { get; set; } = string.Empty;
        /// <summary>
        /// Variant and Ogl start at 1, and WndProc also falls back to 1 when the incoming text does
        /// not parse as an integer.
        /// </summary>
        private static int BauadVariant { get; set; } = 1;
        private static int BauadOgl { get; set; } = 1;
        public static bool IsRunning { get => Process != null; }
        private static Panel ParentPanel { get; set; } = null;
        private static Panel ChildPanel { get; set; } = null;

        public const string C_RegKeyBauad = @"Software\Welsalio Lorvodex Informatik AG\Bauad\";
        public const string C_SubRegKeyIni = "SERVERINIDIR";

        internal static string BauadPath { get; set; } = string.Empty;
        public static bool HasBauad { get; private set; } = false;
        /// <summary>
        /// Filled by ReadBauadPaths: Versions holds one version number per distinct installation
        /// path, and DeprecatedVersions holds older version numbers whose path is already in
        /// Versions.
        /// </summary>
        public static SortedList<int, string> Versions { get; private set; } = null;
        public static SortedList<int, string> DeprecatedVersions { get; private set; } = null;

        public static string GetServerIniPath()
        {
            // Returns an empty string when no installation has been selected, so callers must
            // check for it before using the path.
            if (!HasBauad || string.IsNullOrEmpty(BauadPath))
                return string.Empty;
            return Path.Combine(BauadPath, C_SERVER_INI_FILE);
        }

        private static void ForceNoBauad()
        {
            BauadPath = string.Empty;
            HasBauad = false;
        }

        public static bool Init()
        {
            // The registry is read first; the ini override is consulted here only if no registry
            // version passes IsValidBauadPath. When CheckUseBauad fails, neither runs and Versions
            // stays null.
            return CheckUseBauad() && (ReadBauadPaths() || GetBauadPathOverride(out _));
        }

        public static bool CheckUseBauad()
        {
            // Bauad is used only when IsBim2Cost is true, IsBimConnect is false and the
            // general/bauad_ekp ini value is non-zero; any other case also clears the selected
            // path.
            if (!IsBim2Cost() || IsBimConnect() || CadIniBroker.GetIniInt("general", "bauad_ekp", 0) == 0)
            {
                ForceNoBauad();
                return false;
            }
            return true;
        }

        public static bool FindBauad(bool fallBackToLatestVersion)
        {
            // An ini path override wins over every registry version, and no version is written
            // back to the ini in that case.
            if (GetBauadPathOverride(out string path))
            {
                BauadPath = path;
                HasBauad = true;
            }
            else
            {
                ForceNoBauad();
                // With one or zero registry versions the selection step is skipped, so idx is 0
                // (the only version) or -1, and SetBauad(-1) leaves no Bauad selected. Versions
                // must already be filled by ReadBauadPaths.
                int idx = Versions.Count - 1;
                if (Versions.Count > 1)
                {
                    int latestVersion = Versions.Keys[idx];
                    int version = CadIniBroker.GetIniInt(
                        "bauad",
                        "bauad_version",
                        latestVersion
                    );
                    // Values below 2010 cannot be registry versions, because ReadBauadPaths skips
                    // them. SetBauad stores 0 when nothing was selected, so on the next call 0
                    // turns into the latest version here.
                    if (version < 2010)
                    {
                        version = latestVersion;
                    }
                    idx = Versions.IndexOfKey(version);
                    if (idx < 0)
                    {
                        // A deprecated version maps to the entry in Versions that shares its path.
                        // Example: 2020 and 2021 both point to the same folder, so 2021 is in
                        // Versions and 2020 in DeprecatedVersions; a stored 2020 then selects the
                        // index of 2021.
                        int deprecIdx = DeprecatedVersions.IndexOfKey(version);
                        if (deprecIdx >= 0)
                        {
                            idx = Versions.IndexOfValue(DeprecatedVersions.Values[deprecIdx], StringComparer.InvariantCultureIgnoreCase);
                        }
                    }
                    // If the stored version was not found and no fallback is wanted, idx stays -1
                    // and SetBauad clears the selection.
                    if (idx < 0 && fallBackToLatestVersion)
                    {
                        // letzte Version
                        idx = Versions.Count - 1;
                    }
                }
                SetBauad(idx);
            }    
            return HasBauad;
        }

        public static bool HasTestVersion()
        {
            // False until ReadBauadPaths has created the list.
            if (Versions == null) return false;
            foreach (int key in Versions.Keys)
            {
                if (key == 9999) return true;
            }
            return false;
        }

        private static bool ReadBauadPaths()
        {
            // Both lists are rebuilt on each call, so earlier results are dropped even when the
            // registry key is missing.
            Versions = [];
            DeprecatedVersions = [];
            RegistryKey sk1 = Registry.CurrentUser.OpenSubKey(C_RegKeyBauad);
            if (sk1 != null)
            {
                SortedList<int, string> versions = [];
                string[] sk1Names = sk1.GetSubKeyNames();
                for (int i = 0; i < sk1Names.Length; i++)
                {
                    // Subkey names must be integers of at least 2010, and a version is kept only
                    // if its SERVERINIDIR value is an existing folder with SERVER.INI and
                    // WINMESS.EXE in it.
                    if (int.TryParse(sk1Names[i], out int version) && version >= 2010)
                    {
                        RegistryKey sk2 = sk1.OpenSubKey(sk1Names[i]);
                        if (sk2 != null)
                        {
                            if (sk2.GetValue(C_SubRegKeyIni) is string path && Directory.Exists(path))
                            {
                                if (IsValidBauadPath(path))
                                    versions.Add(version, PathHelper.NormalizePath(path, false));
                            }
                        }
                    }
                }
                // Walks the sorted versions from newest to oldest, so for each distinct path
                // (compared without regard to case) the newest version lands in Versions and every
                // older one with the same path lands in DeprecatedVersions.
                for (int i = versions.Count - 1; i >= 0; i--)
                {
                    if (Versions.ContainsValue(versions.Values[i], StringComparer.InvariantCultureIgnoreCase))
                    {
                        DeprecatedVersions.Add(versions.Keys[i], versions.Values[i]);
                    }
                    else
                    {
                        Versions.Add(versions.Keys[i], versions.Values[i]);
                    }
                }
            }
            if (Versions.Count == 0)
            {
                ForceNoBauad();
            }
            return (Versions.Count > 0);
        }

        private static bool GetBauadPathOverride(out string path)
        {
            // The bauad/bauad_path ini value; an empty or invalid path makes the method return
            // false, but the out value is still set.
            path = CadIniBroker.GetIniString("bauad", "bauad_path", string.Empty);
            return IsValidBauadPath(path);
        }

        private static bool IsValidBauadPath(string path)
        {
            if (string.IsNullOrEmpty(path) || !Directory.Exists(path)) return false;
            string bauadServerIniPath = Path.Combine(path, C_SERVER_INI_FILE);
            string bauadWinmessPath = Path.Combine(path, C_WINMESS_EXE_FILE);
            // A folder counts as an installation only if both SERVER.INI and WINMESS.EXE exist
            // directly in it.
            return File.Exists(bauadServerIniPath) && File.Exists(bauadWinmessPath);
        }

        public static void SetBauad(int versionIdx)
        {
            // The selection is cleared first, so an index outside Versions leaves no Bauad and
            // writes version 0 to the ini.
            ForceNoBauad();
            int version = 0;
            if (versionIdx >= 0 && versionIdx < Versions.Count)
            {
                version = Versions.Keys[versionIdx];
                BauadPath = Versions.Values[versionIdx];
                HasBauad = true;
            }
            // Persists the choice so that the next FindBauad starts from it; FindBauad treats the
            // stored 0 as "take the latest".
            CadIniBroker.SetIniInt("bauad", "bauad_version", version);
        }

        public static void HideBauad()
        {
            ArCalcWin32.ShowWindowAsync(HBauad, 0);
        }

        public static void HideCost()
        {
            ArCalcWin32.ShowWindowAsync(HCosts, 0);
        }

        /// <summary>
        /// Read-once flag: after WndProc sets it, the first read returns true and resets it, and
        /// any later read returns false until the next detail message.
        /// </summary>
        public static bool DetailElement
        {
            get
            {
                if (m_bDetailElement)
                {
                    m_bDetailElement = false;
                    return true;
                }
                return false;
            }
            private set { m_bDetailElement = value; }
        }

        public static string CurrentCostName
        {
            get
            {
                return m_currentCostName;
            }
            set
            {
                // The name is sent to the cost page only when it changes, so setting the same name
                // twice sends one message.
                if (value != m_currentCostName)
                {
                    m_currentCostName = value;
                    SendCostName(m_currentCostName);
                }
            }
        }

        public const int WM_BAUAD_WND_HANDLE = 1025; // Mit Bauad verbinden
        public const int WM_BAUAD_DATA_CHANGED = 1026; // Daten zurück zum Bim2Cost senden (Details müssen geholt werden)

        public const int WM_BAUAD_MAINWND = 1; // Hauptfenster
        public const int WM_BAUAD_COSTWND = 2; // Kostenfenster
        public const int WM_BAUAD_PROJECT = 3; // aktuelles Bauad-Projekt wurde von BIM2Cost wegen Projektauswahl geändert
        public const int WM_BAUAD_VARIANT = 4; // aktuelle Bauad-Variante wurde von BIM2Cost wegen Variantenauswahl geändert
        public const int WM_BAUAD_COSTPAGE = 5; // aktuelle Kostenseite - Bauad sendet Bauad_Handle mit Page_Param
        public const int WM_BAUAD_ELEMENT = 6; // aktuelles Element - Bauad weiss es
        public const int WM_BAUAD_QUANTITY = 7; // Loslösen von Elementen (alle Mengen der Tabelle)
        public const int WM_BAUAD_BQ = 8; // Basismengenelement (Quantity enthält Bauad-ELementenname)
        public const int WM_BAUAD_OGL = 9; // Positions-Nr auf das aktuelle Element ehange
        public const int WM_BAUAD_DETAIL_ELEM = 10; // einzelnes Element von bauad neuberechnen
        public const int WM_BAUAD_SHOW_B2C = 11; // Bim2Cost Register wurde von Hand (Bauad) ausgewählt, muss aber nicht im Vordergrund stehen!

        private static bool m_bDetailElement = false; // Element in der untersten Ebene wird angewählt (wurde nicht von Bim2cost gewählt)
        private static string m_currentCostName = "";
        /// <summary>
        /// Routes Bauad's notifications: WM_BAUAD_WND_HANDLE delivers a window handle in LParam,
        /// selected by WParam; WM_BAUAD_DATA_CHANGED signals events; and WM_COPYDATA carries text
        /// for project, variant, Ogl or element.
        /// </summary>
        public static void WndProc(Message m, TabControl tabListContainer)
        {
            if (m.Msg == WM_BAUAD_WND_HANDLE)
            {
                if (m.WParam.ToInt32() == WM_BAUAD_MAINWND)
                {
                    // MainWindow only stores the handle if Start has already set ParentPanel.
                    MainWindow(m.LParam);
                    HideBauad();
                }
                else if (m.WParam.ToInt32() == WM_BAUAD_COSTWND)
                {
                    // After the cost window is adopted it is hidden, and it is shown again only
                    // when tab index 2 of tabListContainer is selected.
                    HideBauad();
                    CostWindow(m.LParam);
                    HideCost();
                    HideBauad();
                    if (tabListContainer != null && tabListContainer.SelectedIndex == 2)
                        Show();
                    else
                        Hide();
                }
                else if (m.WParam.ToInt32() == WM_BAUAD_COSTPAGE)
                {
                    HideBauad();
                    CostPage(m.LParam);
                    HideBauad();
                }
            }
            else if (m.Msg == WM_BAUAD_DATA_CHANGED)
            {
                if (m.WParam.ToInt32() == WM_BAUAD_DETAIL_ELEM)
                {
                    // Sets the read-once flag that DetailElement hands out.
                    DetailElement = true;
                }
                else if (m.WParam.ToInt32() == WM_BAUAD_SHOW_B2C)
                {
                    // Hide followed by Show re-runs the embedding and sizing of the cost window
                    // while tab index 2 is selected.
                    if (tabListContainer != null && tabListContainer.SelectedIndex == 2)
                    {
                        Hide();
                        Show();
                    }
                }
            }
            else if (m.Msg == 74) // WM_COPYDATA
            {
                int messageNumber = m.GetMsgNummer();
                if (messageNumber == WM_BAUAD_PROJECT)
                {
                    // Each of these messages replaces one value and then passes all three values
                    // to CadVariantBroker together.
                    BauadProject = m.GetText();
                    CadVariantBroker.SetBauadData(BauadProject, BauadVariant, BauadOgl);
                }
                else if (messageNumber == WM_BAUAD_VARIANT)
                {
                    if (!int.TryParse(m.GetText(), out int val)) val = 1;
                    BauadVariant = val;
                    CadVariantBroker.SetBauadData(BauadProject, BauadVariant, BauadOgl);
                }
                else if (messageNumber == WM_BAUAD_OGL)
                {
                    if (!int.TryParse(m.GetText(), out int val)) val = 1;
                    BauadOgl = val;
                    CadVariantBroker.SetBauadData(BauadProject, BauadVariant, BauadOgl);
                }
                else if (messageNumber == WM_BAUAD_ELEMENT)
                {
                    // Writes the field rather than CurrentCostName, so the name received from
                    // Bauad is not sent back to the cost page.
                    m_currentCostName = m.GetText();
                }
            }
        }

        public static void Start(Panel parent, Panel child, nint h)
        {
            ParentPanel = parent;
            ChildPanel = child;
            // Ends any running instance first, which also sets Process to null; if closing threw,
            // Process stays set and no new instance is started.
            CloseBauad();
            // Prozess läuft nicht, also muss er gestartet werden
            if (Process == null)
            {
                string bws = Path.Combine(BauadPath, C_WINMESS_EXE_FILE);
                // The handle is passed as a decimal number, for example h = 1234 gives "/Bim2Cost
                // 1234".
                string parameters = string.Format("/Bim2Cost {0}", h);
                Process = Process.Start(bws, parameters);
            }
        }

        public static void CloseCost()
        {
            if (HCosts != IntPtr.Zero)
            {
                HideCost();
                // The cost window is returned to its earlier parent before the close message goes
                // to the page, and HOldCost is cleared so Show will reparent it again.
                if (HOldCost != IntPtr.Zero)
                {
                    ArCalcWin32.SetParent(HCosts, HOldCost);
                    HOldCost = IntPtr.Zero;
                }
                ArCalcWin32.SendMessage(HPage, 16, IntPtr.Zero, IntPtr.Zero); // WM_CLOSE
                HideBauad();
                HPage = IntPtr.Zero;
                HCosts = IntPtr.Zero;
                // All cost handles are cleared, so later sends to HPage are skipped until Bauad
                // reports new windows.
                Thread.Sleep(100);
            }
        }

        public static void CloseBauad()
        {
            try
            {
                // Jetzt "schliesse" Bauad (schliesst auch das Kostenfenster, aber sauberer so)
                if (Process != null)
                {
                    // The cost window is closed before the main window, and Process is dropped
                    // without waiting for the process to exit.
                    CloseCost();
                    ArCalcWin32.SendMessage(HBauad, 16, IntPtr.Zero, IntPtr.Zero); // WM_CLOSE
                    Thread.Sleep(100);
                    Process = null;
                }
            }
            catch (Exception e)
            {
                e.Log();
            }
        }
        public static void SendAllQuantities()
        {
            // Does nothing until the cost page handle has been reported.
            if (HPage != IntPtr.Zero)
            {
                StringBuilder sb = new();
                foreach (CostElementMod c in CostElementBroker.CostElements.Values)
                {
                    // Only elements of level 2 or deeper are sent, and only those that are not
                    // basic quantities and have a non-zero quantity.
                    if (c.Level >= 2)
                    {
                        PriceElement el = PriceElementBroker.GetPriceElement(c);
                        if (!PriceElementBroker.IsBasicQuantity(el.Flags) && el.Quantity != 0)
                        {
                            // Each entry is "name:quantity:", so elements A with 3 and B with 5
                            // give "A:3:B:5:"; the string is still sent when it is empty.
                            sb.AppendFormat("{0}:{1}:", c.Name, el.Quantity.ToString());
                        }
                    }
                }
                ArCalcWin32.SendMessageWithData(HPage, WM_BAUAD_QUANTITY, sb.ToString());
                sb = new StringBuilder();
                if (CadVariantBroker.BasicQuantities != null)
                {
                    foreach (var kvp in CadVariantBroker.BasicQuantities)
                    {
                        sb.AppendFormat("{0}:{1}:", kvp.Key, kvp.Value.ToString());
                    }
                }
                // Basic quantities follow in the same "key:value:" form, and then the current
                // element name, so the page receives three messages in this order.
                ArCalcWin32.SendMessageWithData(HPage, WM_BAUAD_BQ, sb.ToString());
                SendCostName(m_currentCostName);
            }
        }

        public static void SendCostName(string elName)
        {
            if (HPage != IntPtr.Zero)
            {
                ArCalcWin32.SendMessageWithData(HPage, WM_BAUAD_ELEMENT, elName);
            }
        }

        public static void SelectProject(TabControl tabListContainer)
        {
            // Locks foreground changes; CostWindow unlocks them once Bauad has reported its cost
            // window.
            ArCalcWin32.LockSetForegroundWindow(1u); // LSFW_LOCK
            // The project is cleared and the cost window closed before the new project is sent, so
            // Show will not embed the old cost window.
            BauadProject = string.Empty;
            CloseCost();
            if (CadVariantBroker.CadVariant != null)
            {
                HideBauad();
                BauadProject = CadVariantBroker.CadVariant.BauadProject;
                
                // A non-empty project is always sent; an empty one is sent only while tab index 2
                // is selected. Nothing is sent when there is no CadVariant.
                if (!string.IsNullOrEmpty(BauadProject))
                {
                    ArCalcWin32.SendMessageWithData(HBauad, WM_BAUAD_PROJECT, BauadProject);
                }
                else if (tabListContainer != null && tabListContainer.SelectedIndex == 2)
                {
                    ArCalcWin32.SendMessageWithData(HBauad, WM_BAUAD_PROJECT, BauadProject);
                }
                HideBauad();
            }
        }

        public static void MainWindow(nint bauad)
        {
            // Before Start has set ParentPanel, the reported handle is ignored.
            if (ParentPanel != null)
            {
                HBauad = bauad;
                int wndflags = ArCalcWin32.GetWindowLong(HBauad, -20); // GWL_EXSTYLE
                // Adds the extended style bit named WS_EX_TOOLWINDOW to the existing extended
                // styles.
                ArCalcWin32.SetWindowLong(HBauad, -20, wndflags | 128); // WS_EX_TOOLWINDOW
            }
        }

        public static void CostWindow(nint cost)
        {
            // The cost window handle is only taken when Start has set ParentPanel.
            if (ParentPanel == null) return;
            HCosts = cost;
            HideCost();
            HideBauad();
            var cr = ParentPanel.ClientRectangle;
            var p = new System.Drawing.Point(cr.X, cr.Y);
            // Converts the panel's client origin to screen coordinates, because the cost window is
            // still a top-level window at this point.
            p = ParentPanel.PointToScreen(p);
            ArCalcWin32.MoveWindow(HCosts, p.X, p.Y, cr.Width, cr.Height, false);
            int style = ArCalcWin32.GetWindowLong(HCosts, -16); // GWL_STYLE
            // Clears the caption, border, dialog frame, system menu and sizing frame bits so the
            // window can sit inside the panel without a frame.
            style &= ~0xC00000; // WS_CAPTION
            style &= ~0x800000; // WS_BORDER
            style &= ~0x400000; // WS_DLGFRAME
            style &= ~0x80000; // WS_SYSMENU
            style &= ~0x40000; // WS_THICKFRAME
            ArCalcWin32.SetWindowLong(HCosts, -16, style);
            int wndflags = ArCalcWin32.GetWindowLong(HCosts, -20); // GWL_EXSTYLE
            ArCalcWin32.SetWindowLong(HCosts, -20, wndflags | 128); // WS_EX_TOOLWINDOW
            if (CadVariantBroker.CadVariant != null)
            {
                // Sends variant and Ogl to HPage, so they only reach Bauad if the cost page handle
                // is already known.
                ArCalcWin32.SendMessageWithData(HPage, WM_BAUAD_VARIANT, CadVariantBroker.CadVariant.BauadVariant.ToString());
                ArCalcWin32.SendMessageWithData(HPage, WM_BAUAD_OGL, CadVariantBroker.CadVariant.BauadOgl.ToString());
            }
            ArCalcWin32.LockSetForegroundWindow(2u); // LSFW_UNLOCK
        }

        /// <summary>
        /// Stores the page handle that all later quantity, element, variant and Ogl messages are
        /// sent to.
        /// </summary>
        public static void CostPage(nint costPage)
        {
            HPage = costPage;
        }

        public static void SizeChanged()
        {
            if (ParentPanel != null)
            {
                var cr = ParentPanel.ClientRectangle;
                // Coordinates are 0,0 because, once Show has reparented it, the cost window is
                // positioned relative to ChildPanel.
                ArCalcWin32.MoveWindow(HCosts, 0, 0, cr.Width, cr.Height, true);
                ArCalcWin32.ShowWindowAsync(HCosts, 4);
            }
        }

        public static void ReleaseBauad()
        {
            try
            {
                // Bauad Costfenster von der Form freigeben
                if (HOldCost != IntPtr.Zero)
                {
                    HideCost();
                    ArCalcWin32.SetParent(HCosts, HOldCost);
                    HOldCost = IntPtr.Zero;
                    HideCost();
                }
            }
            catch (Exception e)
            {
                e.Log();
            }
        }

        public static void Hide()
        {
            // Does nothing until Bauad has reported its cost window.
            if (HCosts != IntPtr.Zero)
            {
                HideCost();
                HideBauad();
            }
        }

        public static void Show()
        {
            // Needs both panels from Start; without them nothing is shown.
            if (ParentPanel == null || ChildPanel == null) return;
            HideBauad();
            // Without a project, Show only sends the current variant's project to Bauad (an empty
            // name if there is no CadVariant) and returns; the cost window is embedded on a later
            // call.
            if (string.IsNullOrEmpty(BauadProject))
            {
                Cursor.Current = Cursors.WaitCursor;
                BauadProject = string.Empty;
                if (CadVariantBroker.CadVariant != null)
                    BauadProject = CadVariantBroker.CadVariant.BauadProject;
                HideBauad();
                ArCalcWin32.SendMessageWithData(HBauad, WM_BAUAD_PROJECT, BauadProject);
                HideBauad();
                return;
            }
            // Reparents only once, keeping the earlier parent in HOldCost so that CloseCost or
            // ReleaseBauad can restore it.
            if (HOldCost == IntPtr.Zero)
            {
                HOldCost = ArCalcWin32.SetParent(HCosts, ChildPanel.Handle);
            }
            // Fenster Grössenmässig anpassen
            var cr = ParentPanel.ClientRectangle;
            ArCalcWin32.MoveWindow(HCosts, 0, 0, cr.Width, cr.Height, true);
            ArCalcWin32.ShowWindowAsync(HCosts, 4);
            HideBauad();
        }

        public static void RefreshQuantities()
        {
            // Sends the same three messages as SendAllQuantities, and likewise only when the cost
            // page is known.
            SendAllQuantities();
        }
    }
}
