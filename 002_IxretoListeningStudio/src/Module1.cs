/*
 * Declares Win32 and C runtime entry points and wraps them in static helpers that the rest of the
 * program calls directly. The helpers cover window ancestry checks, the media playback position
 * and volume, menu and toolbar text and layout, ListView selection, parsing of time spans and
 * dates, folder creation, and loading of toolbar and image-list pictures. The playback helpers
 * read static fields (graph_, mediaState_, playId_, pausedPosition_) and the FormMain instance,
 * and the hook callback forwards through callWndRetHook_. Failures are mostly swallowed and turned
 * into a false or null return, a CppUtils alert, or a line added to a caller-supplied error
 * string.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Security;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Ixreto;
using Ixreto.ListeningStudio;

internal partial class Module1
{
    /// <summary>
    /// Every import sets SetLastError so Marshal.GetLastWin32Error can report why a call failed,
    /// and SuppressUnmanagedCodeSecurity skips the code-access security stack walk on each call.
    /// </summary>
    [DllImport("ole32.dll", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int CoInitializeEx(void* pvReserved, uint dwCoInit);

    [DllImport("kernel32.dll", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern char* lstrcpyW(char* lpString1, char* lpString2);

    [DllImport("kernel32.dll", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int FreeLibrary(HINSTANCE__* hLibModule);

    /// <summary>
    /// WPARAM and LPARAM are mapped to ulong and long, 64 bits each, so these message signatures
    /// match the native ones only in a 64-bit process; the same holds for PostMessageW and
    /// CallNextHookEx.
    /// </summary>
    [DllImport("user32.dll", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern long SendMessageW(HWND__* hWnd, uint Msg, ulong wParam, long lParam);

    [DllImport("kernel32.dll", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void* LocalFree(void* hMem);

    [DllImport("ole32.dll", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int OleRun(IUnknown* pUnknown);

    [DllImport("kernel32.dll", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern HINSTANCE__* LoadLibraryW(char* lpLibFileName);

    [DllImport("kernel32.dll", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern uint GetFileAttributesW(char* lpFileName);

    [DllImport("ole32.dll", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void CoTaskMemFree(void* pv);

    [DllImport("ole32.dll", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int CoCreateInstance(_GUID* rclsid, IUnknown* pUnkOuter, uint dwClsContext, _GUID* riid, void** ppv);

    [DllImport("ole32.dll", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void CoUninitialize();

    /// <summary>
    /// The C runtime exports use the cdecl convention, so each ucrtbase import states Cdecl
    /// explicitly instead of the default Winapi.
    /// </summary>
    [DllImport("ucrtbase.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void* memmove(void* dest, void* src, ulong count);

    [DllImport("kernel32.dll", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int MulDiv(int nNumber, int nNumerator, int nDenominator);

    [DllImport("user32.dll", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int GetWindowRect(HWND__* hWnd, tagRECT* lpRect);

    [DllImport("user32.dll", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int IsWindow(HWND__* hWnd);

    [DllImport("kernel32.dll", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern HINSTANCE__* LoadLibraryA(sbyte* lpLibFileName);

    [DllImport("user32.dll", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int IsChild(HWND__* hWndParent, HWND__* hWnd);

    [DllImport("user32.dll", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern HWND__* GetParent(HWND__* hWnd);

    [DllImport("kernel32.dll", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int GetVersionExA(_OSVERSIONINFOA* lpVersionInformation);

    [DllImport("kernel32.dll", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern HINSTANCE__* GetModuleHandleA(sbyte* lpModuleName);

    [DllImport("ucrtbase.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern char* wcsrchr(char* str, [MarshalAs(UnmanagedType.U2)] char c);

    [DllImport("ucrtbase.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void free(void* memblock);

    [DllImport("ucrtbase.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void* malloc(ulong size);

    [DllImport("user32.dll", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern sbyte* CharNextA(sbyte* lpsz);

    [DllImport("kernel32.dll", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int CreateDirectoryA(sbyte* lpPathName, _SECURITY_ATTRIBUTES* lpSecurityAttributes);

    [DllImport("ucrtbase.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int isspace(int c);

    [DllImport("kernel32.dll", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int IsDBCSLeadByte(byte TestChar);

    [DllImport("kernel32.dll", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern sbyte* GetCommandLineA();

    [DllImport("winmm.dll", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int PlaySoundW(char* pszSound, HINSTANCE__* hmod, uint fdwSound);

    [DllImport("user32.dll", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int MessageBeep(uint uType);

    [DllImport("user32.dll", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int GetClientRect(HWND__* hWnd, tagRECT* lpRect);

    [DllImport("user32.dll", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int GetWindowLongA(HWND__* hWnd, int nIndex);

    [DllImport("shell32.dll", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void SHAddToRecentDocs(uint uFlags, void* pv);

    [DllImport("user32.dll", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern long CallNextHookEx(HHOOK__* hhk, int nCode, ulong wParam, long lParam);

    [DllImport("user32.dll", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern HWND__* WindowFromPoint(tagPOINT Point);

    [DllImport("user32.dll", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int PtInRect(tagRECT* lprc, tagPOINT pt);

    [DllImport("user32.dll", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int PostMessageW(HWND__* hWnd, uint Msg, ulong wParam, long lParam);

    [DllImport("kernel32.dll", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void ExitProcess(uint uExitCode);

    [DllImport("user32.dll", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int UnhookWindowsHookEx(HHOOK__* hhk);

    [DllImport("kernel32.dll", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern uint GetCurrentThreadId();

    [DllImport("ucrtbase.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int _wcsicmp(char* string1, char* string2);

    [DllImport("user32.dll", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern uint GetWindowThreadProcessId(HWND__* hWnd, uint* lpdwProcessId);

    [DllImport("ucrtbase.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void exit(int status);

    [DllImport("user32.dll", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int ScreenToClient(HWND__* hWnd, tagPOINT* lpPoint);

    [DllImport("user32.dll", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int GetCursorPos(tagPOINT* lpPoint);

    [DllImport("kernel32.dll", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void Sleep(uint dwMilliseconds);

    [DllImport("ucrtbase.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void abort();

    /// <summary>
    /// Returns 1 when hChild is hParent itself or hParent's child, directly or through one of its own
    /// parents, and 0 otherwise. The walk up the tree goes through GetParent until it reaches null.
    /// </summary>
    internal unsafe static int IsSameOrChildWindow(HWND__* hParent, HWND__* hChild)
    {
        if (IsWindow(hParent) == 0)
        {
            return 0;
        }
        if (IsWindow(hParent) == 0)
        {
            return 0;
        }
        // A window counts as its own descendant, so an identical handle succeeds before any
        // IsChild call.
        if (hParent == hChild)
        {
            return 1;
        }
        // IsChild already matches indirect descendants; the loop below only runs when that first
        // test fails.
        if (IsChild(hParent, hChild) == 0)
        {
            while (true)
            {
                // Climbs one level per pass; reaching a top-level window, whose parent is null,
                // ends the walk with 0.
                hChild = GetParent(hChild);
                if (hChild == null)
                {
                    return 0;
                }
                if (IsChild(hParent, hChild) != 0)
                {
                    break;
                }
            }
        }
        return 1;
    }

    internal static bool IsWindows7OrGreater()
    {
        // 6.1 is the version number Windows 7 reports, so this is true on Windows 7 and every
        // later release.
        return IsWindowsVersionOrGreater(6u, 1u, 0u);
    }

    internal static string GetErrorMessageFromHResult(int hr)
    {
        // GetExceptionForHR gives null for success codes (zero or positive HRESULTs), which fall
        // through to the fixed text below.
        Exception exceptionForHR = Marshal.GetExceptionForHR(hr);
        string result;
        if (exceptionForHR != null && !string.IsNullOrEmpty(exceptionForHR.Message))
        {
            result = exceptionForHR.Message;
        }
        else
        {
            result = "Unknown Error";
        }
        return result;
    }

    internal static int GetPositionMilliseconds()
    {
        // Divides by 10,000 and truncates toward zero, for example 25,000,000 becomes 2,500 and
        // 9,999 becomes 0.
        return (int)(pausedPosition_ / 10000);
    }

    internal static int GetPlayId()
    {
        return playId_;
    }

    /// <summary>
    /// Returns 0 when graph_ is null, when the form is showing another play ID, or while the media is
    /// still initializing. When paused, the value comes from GetPositionMilliseconds(); otherwise it
    /// comes from GetGraphPositionMilliseconds().
    /// </summary>
    internal static int GetPlayingPosition()
    {
        if (graph_ == null)
        {
            return 0;
        }
        // A position is reported only for the play that the main form currently shows, so a query
        // carrying an older play ID gets 0.
        if (FormMain.theInstance_.GetCurrentPlayID() != playId_)
        {
            return 0;
        }
        if (mediaState_ == MEDIA_APP_STATE.MEDIASTATE_INITIALIZES)
        {
            return 0;
        }
        if (mediaState_ == MEDIA_APP_STATE.MEDIASTATE_PAUSED)
        {
            return GetPositionMilliseconds();
        }
        return GetGraphPositionMilliseconds();
    }

    internal static int VolumeToAttenuation(int v)
    {
        v = Clamp(0, 100, v);
        // Maps v to hundredths of a decibel as 20 × log10(v / 100) × 100, for example v = 50 gives
        // about -602 and v = 100 gives 0; the result is then held between -10000 and 0.
        return Clamp((int)((Math.Log10(v) - 2.0) * 20.0 * 100.0), -10000, 0);
    }

    internal static bool IsNotLetterOrDigit(char cc)
    {
        return !char.IsLetterOrDigit(cc);
    }

    /// <summary>
    /// The minimum is applied first and then the maximum, so Clamp(150, 0, 100) gives 100 and
    /// Clamp(-5, 0, 100) gives 0; if minimum exceeds maximum, the result is always maximum.
    /// </summary>
    internal static int Clamp(int val, int minimum, int maximum)
    {
        val = (val >= minimum) ? val : minimum;
        val = (val <= maximum) ? val : maximum;
        return val;
    }

    internal static void StretchToolStripItem(ToolStrip bar, ToolStripItem itemstretch)
    {
        // The stretched item gets the bar width minus everything else: the bar's margins, the grip
        // and its margins, and each other item's width, margins and padding. For example, a
        // 400-pixel bar with 250 pixels taken by the rest leaves 150.
        int width = bar.Size.Width;
        int othersWidth = bar.Margin.Left;
        othersWidth += bar.Margin.Right;
        othersWidth += bar.GripRectangle.Width;
        othersWidth += bar.GripMargin.Right + bar.GripMargin.Left;
        foreach (ToolStripItem toolStripItem in bar.Items)
        {
            if (toolStripItem != itemstretch)
            {
                othersWidth += toolStripItem.Size.Width;
                othersWidth += toolStripItem.Margin.Right + toolStripItem.Margin.Left;
                othersWidth += toolStripItem.Padding.Right + toolStripItem.Padding.Left;
            }
        }
        itemstretch.Size = new Size(width - othersWidth, itemstretch.Size.Height);
        // Hiding and showing the item again makes the ToolStrip redo its layout with the new
        // width.
        itemstretch.Visible = false;
        itemstretch.Visible = true;
    }

    internal static bool StartProcess(string s, bool showerrorbox, string args)
    {
        try
        {
            // A null args selects the single-argument Process.Start overload rather than passing
            // an empty argument string.
            if (args != null)
            {
                Process.Start(s, args);
            }
            else
            {
                Process.Start(s);
            }
            // True only means Process.Start did not throw; nothing waits for the started process
            // or checks its exit.
            return true;
        }
        catch (Exception ex)
        {
            if (showerrorbox)
            {
                ShowFatalError(null, ex);
            }
        }
        return false;
    }

    internal static bool StartProcess(string s, bool showerrorbox)
    {
        return StartProcess(s, showerrorbox, null);
    }

    internal static bool StartProcess(string s)
    {
        return StartProcess(s, showerrorbox: false, null);
    }

    internal static DialogResult Alert(string s)
    {
        return CppUtils.Alert(s);
    }

    internal static void ShowFatalError(Exception e)
    {
        ShowFatalError(null, e);
    }

    internal static void ShowFatalError(string s, Exception e)
    {
        // The prefix and the exception message are joined with no separator, so a caller wanting a
        // space or colon must include it at the end of s.
        string text = string.Empty;
        if (s != null)
        {
            text += s;
        }
        if (e != null)
        {
            text += e.Message;
        }
        CppUtils.Fatal(text);
    }

    internal static ToolStripItem CloneToolStripItem(ToolStripItem itemorig)
    {
        // Separators are recreated fresh; any other item must be a ClonableToolStripMenuItem, or
        // the cast throws InvalidCastException.
        if (itemorig.GetType() == typeof(ToolStripSeparator))
        {
            return new ToolStripSeparator();
        }
        return ((ClonableToolStripMenuItem)itemorig).Clone();
    }

    internal static string StripMnemonic(string menustring)
    {
        // Null and empty input both come back as an empty string, never null.
        if (string.IsNullOrEmpty(menustring))
        {
            return string.Empty;
        }
        if (menustring.IndexOf('&') == -1)
        {
            return menustring;
        }
        if (menustring.IndexOf("&&") == -1)
        {
            return menustring.Replace("&", "");
        }
        // "&&" stands for a literal ampersand, so the text is split on it, single ampersands are
        // removed from each piece, and the pieces are joined with one "&". For example "Save &&
        // &Exit" becomes "Save & Exit".
        string[] array = menustring.Split(new string[1] { "&&" }, StringSplitOptions.None);
        for (int i = 0; i < array.Length; i++)
        {
            array[i] = array[i].Replace("&", "");
        }
        return string.Join("&", array);
    }

    /// <summary>
    /// Match evaluator for StaticVals.bracketedAccelerator_. Only a 4-character match whose third
    /// character (index 2) is a letter, digit or punctuation is removed. Any other match is returned
    /// unchanged, so the text is left as it was.
    /// </summary>
    internal static string RemoveBracketedAccelerator(Match m)
    {
        string value = m.Value;
        if (value.Length != 4)
        {
            return value;
        }
        if (!char.IsLetterOrDigit(value[2]) && !char.IsPunctuation(value[2]))
        {
            return value;
        }
        return string.Empty;
    }

    internal static string StripMnemonic(string menustring, bool removeblanket)
    {
        if (!removeblanket)
        {
            return StripMnemonic(menustring);
        }
        // Bracketed accelerators are removed first and the remaining ampersands afterward, so the
        // ampersand rules also apply to text left by the bracket removal.
        return StripMnemonic(StaticVals.bracketedAccelerator_.Replace(menustring, new MatchEvaluator(RemoveBracketedAccelerator)));
    }

    internal static bool IsValidItemIndex(ListView lv, int nIndex)
    {
        if (lv == null)
        {
            return false;
        }
        if (lv.IsDisposed)
        {
            return false;
        }
        if (nIndex < 0)
        {
            return false;
        }
        // Valid indexes run from 0 to Count - 1; a null or disposed list rejects every index.
        return lv.Items.Count > nIndex;
    }

    internal static bool SelectAllItems(ListView lv)
    {
        if (lv == null)
        {
            return false;
        }
        if (lv.IsDisposed)
        {
            return false;
        }
        // An empty list still returns true; false only signals a null or disposed ListView, as in
        // InvertSelection.
        foreach (ListViewItem item in lv.Items)
        {
            item.Selected = true;
        }
        return true;
    }

    internal static bool InvertSelection(ListView lv)
    {
        if (lv == null)
        {
            return false;
        }
        if (lv.IsDisposed)
        {
            return false;
        }
        foreach (ListViewItem item in lv.Items)
        {
            item.Selected = !item.Selected;
        }
        return true;
    }

    internal static string BrowseForFile(string ext)
    {
        using (OpenFileDialog openFileDialog = new OpenFileDialog())
        {
            string text = string.Empty;
            if (!string.IsNullOrEmpty(ext))
            {
                // ext is given without a dot, for example "mp3" yields "mp3 files (*.mp3)|*.mp3|"
                // followed by the All files entry; with no ext only All files is offered.
                text = ext + " files (*." + ext + ")|*." + ext + "|";
            }
            text += "All files (*.*)|*.*";
            openFileDialog.Filter = text;
            // Cancelling or closing the dialog returns null rather than an empty string.
            if (DialogResult.OK == openFileDialog.ShowDialog())
            {
                return openFileDialog.FileName;
            }
            return null;
        }
    }

    internal static void SetMenuItemsEnabled(ToolStripMenuItem parentItem, bool enabled)
    {
        if (parentItem != null)
        {
            // Only leaf items are changed; an item with a drop-down keeps its own Enabled state
            // while the recursion reaches each of its menu-item descendants, and separators or
            // other item types are skipped.
            if (parentItem.HasDropDownItems)
            {
                foreach (ToolStripItem dropDownItem in parentItem.DropDownItems)
                {
                    if (dropDownItem is ToolStripMenuItem childItem)
                    {
                        SetMenuItemsEnabled(childItem, enabled);
                    }
                }
                return;
            }
            parentItem.Enabled = enabled;
        }
    }

    internal static void SetMenuItemsChecked(ToolStripMenuItem parentItem, bool @checked)
    {
        if (parentItem != null)
        {
            // Same leaf-only recursion as SetMenuItemsEnabled, so parent menus are never checked
            // or unchecked themselves.
            if (parentItem.HasDropDownItems)
            {
                foreach (ToolStripItem dropDownItem in parentItem.DropDownItems)
                {
                    if (dropDownItem is ToolStripMenuItem item)
                    {
                        SetMenuItemsChecked(item, @checked);
                    }
                }
                return;
            }
            parentItem.Checked = @checked;
        }
    }

    internal static ValueType ParseTimeSpan(string s)
    {
        if (string.IsNullOrEmpty(s))
        {
            return null;
        }
        // Any non-digit text acts as a separator, so "1m 30s", "1:30" and "1.30" all reduce to the
        // fields 1 and 30.
        MatchCollection matchCollection = Regex.Matches(s, "\\d+");
        if (matchCollection.Count == 0)
        {
            return null;
        }
        List<string> list = new List<string>();
        foreach (Match match in matchCollection)
        {
            list.Add(match.Value);
        }
        s = string.Join(":", list.ToArray());
        ValueType result = null;
        int count = matchCollection.Count;
        try
        {
            // One number is read as seconds, two as minutes and seconds, and three or more are
            // handed to TimeSpan.Parse as they are; for example "1m 30s" becomes "00:1:30", which
            // is 90 seconds.
            if (count == 1)
            {
                result = TimeSpan.Parse("00:00:" + s);
            }
            else if (count == 2)
            {
                result = TimeSpan.Parse("00:" + s);
            }
            else
            {
                result = TimeSpan.Parse(s);
            }
        }
        catch (Exception)
        {
            return null;
        }
        // The result is a boxed TimeSpan or null, so callers must test for null before unboxing.
        return result;
    }

    internal static void EnsureVisibleItem(ListView lv, int index, EnsureVisiblePosition pos)
    {
        switch (pos)
        {
            case EnsureVisiblePosition.Top:
                using (new WindowLocker(lv))
                {
                    // Scrolling to the last item first and then back to index makes the list move
                    // up only as far as needed, which leaves index on the top row.
                    lv.EnsureVisible(lv.Items.Count - 1);
                    lv.EnsureVisible(index);
                }
                break;
            case EnsureVisiblePosition.Middle:
                // A single EnsureVisible scrolls the least amount needed to show the item;
                // positions other than Top and Middle do nothing.
                lv.EnsureVisible(index);
                break;
        }
    }

    internal unsafe static int IsWindowDisabled(Control win)
    {
        if (win != null && win.IsHandleCreated)
        {
            IntPtr handle = win.Handle;
            // Index -16 reads the window style, and bit 27 of it is WS_DISABLED, so the result is
            // 1 for a disabled window and 0 otherwise.
            return (int)((uint)GetWindowLongA((HWND__*)handle.ToPointer(), -16) >> 27) & 1;
        }
        // A null control or one without a created handle is reported as enabled, and no handle is
        // forced into existence.
        return 0;
    }

    internal unsafe static void ReleaseJumpListManager(CJumpListManager* manager)
    {
        // The first pointer-sized field of the manager is read as a module handle; only that
        // module is released, and the manager itself is left as it is.
        HINSTANCE__* module = *(HINSTANCE__**)manager;
        if (module != null)
        {
            FreeLibrary(module);
        }
    }

    internal static bool IsStopWord(string s)
    {
        // Matching is case-insensitive through ToLower, and only these four English words count; a
        // null s throws.
        s = s.ToLower();
        return s == "a" || s == "an" || s == "the" || s == "and";
    }

    internal unsafe static long CallWndRetProc(int nCode, ulong wParam, long lParam)
    {
        // nCode 0 means the hook may handle the message; any other code, or a zero lParam, is only
        // passed down the chain.
        if (nCode == 0 && lParam != 0L)
        {
            FormMain.theInstance_.ProcessWndprocRet(lParam);
        }
        // Every call is forwarded to the next hook, so other hooks on the chain still see each
        // message after FormMain has processed it.
        return CallNextHookEx(callWndRetHook_, nCode, wParam, lParam);
    }

    internal static bool ConfirmCreateFolder(string folder)
    {
        // An existing folder returns true at once with no prompt.
        if (!Directory.Exists(folder))
        {
            if (DialogResult.Yes != CppUtils.CenteredMessageBox(string.Format(ResUtil.getString("'{0}' does not exist. Do you want to create it?"), folder), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                return false;
            }
            try
            {
                // Errors from CreateDirectory are ignored here because the Exists check below
                // decides the result, so any failure ends in the alert and false.
                Directory.CreateDirectory(folder);
            }
            catch (Exception)
            {
            }
            if (!Directory.Exists(folder))
            {
                CppUtils.Alert(ResUtil.getString("Failed to create the folder."));
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Only a one-character string is padded, for example "7" becomes "07", while "12" is
    /// unchanged; null comes back as null.
    /// </summary>
    internal static string PadTwoDigits(string s)
    {
        if (string.IsNullOrEmpty(s))
        {
            return s;
        }
        if (s.Length != 1)
        {
            return s;
        }
        return "0" + s;
    }

    internal static int[] ToIntArray(string[] arrString)
    {
        int[] array = new int[arrString.Length];
        for (int i = 0; i < arrString.Length; i++)
        {
            // Text that does not parse as an int becomes 0, so "abc" and "5" give [0, 5]; a null
            // array throws.
            if (int.TryParse(arrString[i], out var result))
            {
                array[i] = result;
            }
            else
            {
                array[i] = 0;
            }
        }
        return array;
    }

    internal static string[] ToStringArray(int[] arrInt)
    {
        string[] array = new string[arrInt.Length];
        for (int i = 0; i < arrInt.Length; i++)
        {
            // Numbers are formatted with the current culture, the reverse of ToIntArray for any
            // value in int range.
            array[i] = arrInt[i].ToString();
        }
        return array;
    }

    internal static void SetHiddenAttribute(string file, bool hidden)
    {
        try
        {
            // Only the Hidden flag changes; every other attribute read from the file is written
            // back unchanged, and any error leaves the file as it was without notice.
            FileAttributes fileAttributes = File.GetAttributes(file);
            if (hidden)
            {
                fileAttributes |= FileAttributes.Hidden;
            }
            else
            {
                fileAttributes &= ~FileAttributes.Hidden;
            }
            File.SetAttributes(file, fileAttributes);
        }
        catch (Exception)
        {
        }
    }

    internal static void EnsureFolderExists(string path)
    {
        if (!Directory.Exists(path))
        {
            try
            {
                Directory.CreateDirectory(path);
            }
            catch (Exception)
            {
            }
            // Keeps asking until the folder exists; Retry tries creation again, and Cancel ends
            // the process with exit code 0xFFFFFFFF through ExitProcess, so no finally blocks or
            // managed shutdown run.
            while (!Directory.Exists(path))
            {
                if (CppUtils.CenteredMessageBox("\"" + path + "\" " + ResUtil.getString("is not accessible.") + "\r\n\r\n" + ResUtil.getString("Fix the path and Retry or press Cancel to exit"), Application.ProductName, MessageBoxButtons.RetryCancel, MessageBoxIcon.Hand) == DialogResult.Cancel)
                {
                    ExitProcess(uint.MaxValue);
                }
                try
                {
                    Directory.CreateDirectory(path);
                }
                catch (Exception)
                {
                }
            }
        }
    }

    internal static ValueType GetVideoDate(string key, HashIni hesVideo)
    {
        string result = null;
        Profile.GetString(VideoData.SECTION, key, string.Empty, out result, hesVideo);
        // A missing or empty value gives null without an alert; only text that DateTime.Parse
        // rejects shows a message before returning null.
        if (!string.IsNullOrEmpty(result))
        {
            try
            {
                // The date is parsed with the current culture, and a success returns a boxed
                // DateTime.
                return DateTime.Parse(result);
            }
            catch (Exception ex)
            {
                CppUtils.Alert(ex.Message + " Igored.");
            }
        }
        return null;
    }

    internal static void LoadToolStripImage(string fullpath, ToolStripItem item, string imagefile, ref string err)
    {
        try
        {
            // Extensions are tried in this order and the first file that exists wins, so
            // "play.bmp" is used even when "play.png" is also present.
            string[] array = new string[4] { ".bmp", ".jpeg", ".jpg", ".png" };
            foreach (string ext in array)
            {
                string path = Path.Combine(fullpath, imagefile) + ext;
                if (File.Exists(path))
                {
                    // The picture is copied at 16 × 16 and the loaded Bitmap is disposed, so the
                    // image file is not kept open by the toolbar item.
                    using (Bitmap image = new Bitmap(path))
                        item.Image = new Bitmap(image, new Size(16, 16));
                    return;
                }
            }
            // Throwing sends a missing file through the same catch as load errors, so both cases
            // add one "name : message" line to err.
            throw new Exception(ResUtil.getString("does not exist."));
        }
        catch (Exception ex)
        {
            err = err + imagefile + " : " + ex.Message + "\r\n";
        }
    }

    internal static void LoadImageListImage(ImageList il, string fullpath, string imagefile, int imagesize, ref string err)
    {
        try
        {
            string[] array = new string[4] { ".bmp", ".jpeg", ".jpg", ".png" };
            foreach (string ext in array)
            {
                // Same extension order and first-match rule as LoadToolStripImage, but the copy is
                // square at imagesize pixels and added to the end of the list.
                string path = Path.Combine(fullpath, imagefile) + ext;
                if (File.Exists(path))
                {
                    using (Bitmap image = new Bitmap(path))
                        il.Images.Add(new Bitmap(image, new Size(imagesize, imagesize)));
                    return;
                }
            }
            // A missing file adds no image, so the index of every image added after it is one
            // lower than the caller might count.
            err = err + imagefile + " : " + ResUtil.getString("does not exist.") + "\r\n";
        }
        catch (Exception ex)
        {
            err = err + imagefile + " : " + ex.Message + "\r\n";
        }
    }
}
