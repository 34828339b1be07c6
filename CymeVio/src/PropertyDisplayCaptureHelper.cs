/*
 * Captures a form's client area into a PNG file, and builds the temp-folder paths those files use.
 * CaptureDialog opens a ViewPropertiesDlg owned by the caller's form. The three curve methods
 * build a curve form, set its key and position, and pass it to CaptureCurveForm, which then owns
 * it. Both capture paths need a connected DBAdapter, show the form, pump messages so it paints,
 * draw it with PrintWindow into a 32-bit bitmap, create the target folder if it is missing, and
 * save the PNG. The form is closed on every exit once the try block is entered. The path getters
 * return an empty string when cAdapter gives no temp folder.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using GTS2D_adp;
using gdbAdapter;

namespace CymeVio
{
  public static class PropertyDisplayCaptureHelper
  {
    /// <summary>
    /// Draws only the client area, so the bitmap size taken from ClientSize matches what
    /// PrintWindow draws.
    /// </summary>
    private const uint PW_CLIENTONLY = 0x1;
    private const uint PW_RENDERFULLCONTENT = 0x2;

    /// <summary>
    /// Native user32 call that paints a window into the given device context and returns false if
    /// it cannot.
    /// </summary>
    [DllImport("user32.dll")]
    private static extern bool PrintWindow(IntPtr hWnd, IntPtr hdcBlt, uint nFlags);

    /// <summary>
    /// Returns true only after the PNG is saved. It returns false for an empty path, a missing or
    /// unconnected adapter, a zero-size client area, a PrintWindow failure or any exception.
    /// </summary>
    public static bool CaptureDialog(string strFilePath, Form ownerForm)
    {
      if (String.IsNullOrEmpty(strFilePath))
        return false;

      GTS2D_adp.DBAdapter dbAdp = GTS2D_adp.DBAdapter.GetDocPoint();
      if (null == dbAdp || !dbAdp.isConnectDB())
        return false;

      // Declared before the try so the finally block can close it. It stays null if the
      // constructor throws, and then the finally block skips Close.
      ViewPropertiesDlg dlg = null;
      try
      {
        dlg = new ViewPropertiesDlg();
        dlg.Name = "VIEWPROPERTIES_REPORT_CAPTURE";

        // The x offset is the negative frame border width, so a 4-pixel border gives -4.
        int locX = -SystemInformation.FrameBorderSize.Width;
        int locY = 0;
        dlg.SetInitPos(MLib.MFormBaseInitPos.CenterRight, locX, locY, true);
        // The dialog must be shown and have a window handle before PrintWindow can draw it.
        dlg.Show(ownerForm);
        // Pumps pending messages so the dialog lays out and paints before it is captured.
        Application.DoEvents();

        Size clientSize = dlg.ClientSize;
        // Bitmap cannot be built with a zero width or height, so this returns false early instead
        // of throwing.
        if (clientSize.Width <= 0 || clientSize.Height <= 0)
          return false;

        using (Bitmap captureBmp = new Bitmap(clientSize.Width, clientSize.Height, PixelFormat.Format32bppArgb))
        {
          using (Graphics g = Graphics.FromImage(captureBmp))
          {
            // While the HDC is held, the Graphics object is locked. The finally block releases it
            // even when PrintWindow fails.
            IntPtr hdc = g.GetHdc();
            try
            {
              // An early return here still passes through every finally block, so the HDC is
              // released, the bitmap disposed and the dialog closed.
              if (!PrintWindow(dlg.Handle, hdc, PW_CLIENTONLY | PW_RENDERFULLCONTENT))
                return false;
            }
            finally
            {
              g.ReleaseHdc(hdc);
            }
          }

          // For a bare file name such as "a.png" the folder is empty, so no folder is created and
          // the save uses the current directory.
          string folder = Path.GetDirectoryName(strFilePath);
          if (!String.IsNullOrEmpty(folder) && !Directory.Exists(folder))
            Directory.CreateDirectory(folder);

          captureBmp.Save(strFilePath, ImageFormat.Png);
        }

        return true;
      }
      catch
      {
        return false;
      }
      finally
      {
        if (null != dlg)
        {
          // Errors from Close are swallowed so they cannot replace the return value. DoEvents then
          // lets the close messages run.
          try { dlg.Close(); } catch { }
          Application.DoEvents();
        }
      }
    }

    /// <summary>
    /// Takes ownership of the form. It disposes the form if the adapter check fails and closes it
    /// otherwise. Unlike CaptureDialog, it shows the form with no owner and pumps messages twice
    /// before capturing.
    /// </summary>
    private static bool CaptureCurveForm(Form form, string nameTag, string strFilePath)
    {
      if (null == form || String.IsNullOrEmpty(strFilePath))
        return false;

      GTS2D_adp.DBAdapter dbAdp = GTS2D_adp.DBAdapter.GetDocPoint();
      if (null == dbAdp || !dbAdp.isConnectDB())
      {
        // The form was never shown, so it is disposed here rather than closed.
        form.Dispose();
        return false;
      }

      try
      {
        form.Name = nameTag;
        form.Show();
        Application.DoEvents();
        Application.DoEvents();

        Size clientSize = form.ClientSize;
        if (clientSize.Width <= 0 || clientSize.Height <= 0)
          return false;

        using (Bitmap captureBmp = new Bitmap(clientSize.Width, clientSize.Height, PixelFormat.Format32bppArgb))
        {
          using (Graphics g = Graphics.FromImage(captureBmp))
          {
            IntPtr hdc = g.GetHdc();
            try
            {
              if (!PrintWindow(form.Handle, hdc, PW_CLIENTONLY | PW_RENDERFULLCONTENT))
                return false;
            }
            finally
            {
              g.ReleaseHdc(hdc);
            }
          }

          string folder = Path.GetDirectoryName(strFilePath);
          if (!String.IsNullOrEmpty(folder) && !Directory.Exists(folder))
            Directory.CreateDirectory(folder);

          captureBmp.Save(strFilePath, ImageFormat.Png);
        }

        return true;
      }
      catch
      {
        return false;
      }
      finally
      {
        // Runs after every exit from the try block, including the early false returns.
        try { form.Close(); } catch { }
        Application.DoEvents();
      }
    }

    /// <summary>
    /// A key of 0 is rejected before any form is created. For key 42 the form name becomes
    /// "ELOGP_REPORT_CAPTURE_42".
    /// </summary>
    public static bool CaptureELogP(uint epfcKey, string strFilePath)
    {
      if (epfcKey == 0u)
        return false;

      ELogPFunction dlg = new ELogPFunction();
      dlg.CurKey = epfcKey;
      dlg.SetInitPos(MLib.MFormBaseInitPos.CenterRight, -SystemInformation.FrameBorderSize.Width, 0, true);
      return CaptureCurveForm(dlg, "ELOGP_REPORT_CAPTURE_" + epfcKey.ToString(), strFilePath);
    }

    /// <summary>
    /// Works the same way as CaptureELogP, using an MVLogPFunction form.
    /// </summary>
    public static bool CaptureMVLogP(uint mpfcKey, string strFilePath)
    {
      if (mpfcKey == 0u)
        return false;

      MVLogPFunction dlg = new MVLogPFunction();
      dlg.CurKey = mpfcKey;
      dlg.SetInitPos(MLib.MFormBaseInitPos.CenterRight, -SystemInformation.FrameBorderSize.Width, 0, true);
      return CaptureCurveForm(dlg, "MVLOGP_REPORT_CAPTURE_" + mpfcKey.ToString(), strFilePath);
    }

    /// <summary>
    /// Works the same way as CaptureELogP, using a CVLogPFunction form.
    /// </summary>
    public static bool CaptureCVLogP(uint cpfcKey, string strFilePath)
    {
      if (cpfcKey == 0u)
        return false;

      CVLogPFunction dlg = new CVLogPFunction();
      dlg.CurKey = cpfcKey;
      dlg.SetInitPos(MLib.MFormBaseInitPos.CenterRight, -SystemInformation.FrameBorderSize.Width, 0, true);
      return CaptureCurveForm(dlg, "CVLOGP_REPORT_CAPTURE_" + cpfcKey.ToString(), strFilePath);
    }

    /// <summary>
    /// For key 7 this gives "&lt;temp&gt;\CNS_ELogP_7.png". The result is empty when no temp folder
    /// is returned, and CaptureELogP then rejects that empty path.
    /// </summary>
    public static string GetELogPPngPath(uint epfcKey)
    {
      string strTempDir = String.Empty;
      cAdapter.GetTempDirPath(ref strTempDir);
      if (String.IsNullOrEmpty(strTempDir))
        return String.Empty;

      return Path.Combine(strTempDir, String.Format("CNS_ELogP_{0}.png", epfcKey));
    }

    public static string GetMVLogPPngPath(uint mpfcKey)
    {
      string strTempDir = String.Empty;
      cAdapter.GetTempDirPath(ref strTempDir);
      if (String.IsNullOrEmpty(strTempDir))
        return String.Empty;

      return Path.Combine(strTempDir, String.Format("CNS_MVLogP_{0}.png", mpfcKey));
    }

    public static string GetCVLogPPngPath(uint cpfcKey)
    {
      string strTempDir = String.Empty;
      cAdapter.GetTempDirPath(ref strTempDir);
      if (String.IsNullOrEmpty(strTempDir))
        return String.Empty;

      return Path.Combine(strTempDir, String.Format("CNS_CVLogP_{0}.png", cpfcKey));
    }

    /// <summary>
    /// The file name is fixed, so each capture to this path replaces the last one.
    /// </summary>
    public static string GetDialogPngPath()
    {
      string strTempDir = String.Empty;
      cAdapter.GetTempDirPath(ref strTempDir);
      if (String.IsNullOrEmpty(strTempDir))
        return String.Empty;

      return Path.Combine(strTempDir, "CNS_PropDisp_Dialog.png");
    }

    public static string GetModelViewPngPath()
    {
      string strTempDir = String.Empty;
      cAdapter.GetTempDirPath(ref strTempDir);
      if (String.IsNullOrEmpty(strTempDir))
        return String.Empty;

      return Path.Combine(strTempDir, "CNS_PropDisp_Model.png");
    }
  }
}
