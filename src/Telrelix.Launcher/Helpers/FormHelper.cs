/*
 * Lays out a WinForms window around a WebView2 and a list of WebBrowser controls, switching
 * between a resizable and a fixed-size mode. SetSizeAndLocation applies the mode's size limits and
 * position, then calls SizeChanged to reposition the web view. In resizable, non-maximized mode a
 * thin strip around the web view is left uncovered, and GetMessageResult maps cursor points in
 * that strip to hit-test codes. Geometry is saved to Settings as a center point by
 * SaveFormSizeLocation and read back the first time the window becomes resizable. lastFormState,
 * kept by SizeChanged, decides how ShowToFront restores the window.
 */
using Telrelix.Launcher.Properties;
using Telrelix.Launcher.WinApi;
using Microsoft.Web.WebView2.WinForms;
using NLog;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Telrelix.Launcher.Helpers;

internal class FormHelper
{
    private static readonly Logger logger = LogManager.GetCurrentClassLogger();
    /// <summary>
    /// Shared with other code so that the form, the strip around the web view and the browsers all
    /// paint the same color.
    /// </summary>
    internal static readonly Color backColor = Color.FromArgb(22, 21, 40);
    internal static readonly SolidBrush backBrush = new(backColor);
    internal Form Form { get; private set; }
    public WebView2 MainWebView { get; private set; }
    private readonly List<WebBrowser> webBrowsers;
    /// <summary>
    /// Starts true, so a first SetSizeAndLocation(true) finds no mode change and skips the resize
    /// block.
    /// </summary>
    private bool isResizable = true;
    /// <summary>
    /// Set at the start of InitializeWindow, SetFormLocation and SetSizeAndLocation, and cleared in
    /// their finally blocks.
    /// </summary>
    private bool changedInCode = false;
    /// <summary>
    /// Stays true until the first resizable call, so saved location and maximized state are applied
    /// only once.
    /// </summary>
    private bool isFirstResizable = true;
    /// <summary>
    /// Holds the last non-minimized state, so restoring from the taskbar can return to maximized.
    /// </summary>
    private FormWindowState lastFormState;

    /// <summary>
    /// Widths in pixels of the uncovered strip on each side of the web view; GetMessageResult uses
    /// the same widths for its grip areas.
    /// </summary>
    private const int LEFT_MARGIN = 2, RIGHT_MARGIN = 3, TOP_MARGIN = 2, BOTTOM_MARGIN = 3;
    /// <summary>
    /// These are the standard Windows WM_NCHITTEST codes for the window's edges and corners.
    /// </summary>
    private nint HT_LEFT = 10;
    private nint HT_RIGHT = 11;
    private nint HT_TOP = 12;
    private nint HT_TOP_LEFT = 13;
    private nint HT_TOP_RIGHT = 14;
    private nint HT_BOTTOM = 15;
    private nint HT_BOTTOM_LEFT = 16;
    private nint HT_BOTTOM_RIGHT = 17;

    internal FormHelper(Form form, WebView2 webView, List<WebBrowser> webBrowsers)
    {
        Form = form;
        MainWebView = webView;
        this.webBrowsers = webBrowsers;
    }

    /// <summary>
    /// Corners are tested before edges so the small corner squares win where they overlap the edge
    /// strips. With a client area of 1000x600, the point (999,0) falls in the top-right rectangle,
    /// which spans x 997–999 and y 0–1, so HT_TOP_RIGHT is returned. The right and bottom
    /// rectangles reach past the form, so only their left and top bounds matter. Returns 0 for any
    /// point outside the strips, and always returns 0 in fixed mode.
    /// </summary>
    internal nint GetMessageResult(Point cursor)
    {
        logger.Trace(cursor);
        if (isResizable)
        {
            if (new Rectangle(new Point(), new Size(LEFT_MARGIN, TOP_MARGIN)).Contains(cursor)) return HT_TOP_LEFT;
            if (new Rectangle(new Point(Form.ClientSize.Width - RIGHT_MARGIN, 0), new Size(RIGHT_MARGIN, TOP_MARGIN)).Contains(cursor)) return HT_TOP_RIGHT;
            if (new Rectangle(new Point(0, Form.ClientSize.Height - BOTTOM_MARGIN), new Size(LEFT_MARGIN, BOTTOM_MARGIN)).Contains(cursor)) return HT_BOTTOM_LEFT;
            if (new Rectangle(new Point(Form.ClientSize.Width - RIGHT_MARGIN, Form.ClientSize.Height - BOTTOM_MARGIN), new Size(RIGHT_MARGIN, BOTTOM_MARGIN)).Contains(cursor)) return HT_BOTTOM_RIGHT;
            if (new Rectangle(new Point(), new Size(Form.ClientSize.Width, TOP_MARGIN)).Contains(cursor)) return HT_TOP;
            if (new Rectangle(new Point(), new Size(LEFT_MARGIN, Form.ClientSize.Height)).Contains(cursor)) return HT_LEFT;
            if (new Rectangle(new Point(Form.ClientSize.Width - RIGHT_MARGIN, 0), new Size(Form.ClientSize.Width, Form.ClientSize.Height)).Contains(cursor)) return HT_RIGHT;
            if (new Rectangle(new Point(0, Form.ClientSize.Height - BOTTOM_MARGIN), new Size(Form.ClientSize.Width, Form.ClientSize.Height)).Contains(cursor)) return HT_BOTTOM;
        }
        return 0;
    }

    internal void InitializeWindow()
    {
        logger.Trace(string.Empty);
        changedInCode = true;
        Form.SuspendLayout();
        try
        {
            // The client size is read before the border style changes and then assigned as the
            // outer size, so the window keeps its earlier client-area dimensions.
            var formClientSize = Form.ClientSize;
            Form.FormBorderStyle = FormBorderStyle.FixedSingle;
            Form.Size = formClientSize;
            Form.BackColor = backColor;
            // The web view is inset by the margins so that the backColor strip around it stays
            // exposed for resizing.
            MainWebView.Location = new Point(LEFT_MARGIN, TOP_MARGIN);
            MainWebView.Size = new Size(Form.Width - LEFT_MARGIN - RIGHT_MARGIN, Form.Height - TOP_MARGIN - BOTTOM_MARGIN);
            MainWebView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            MainWebView.BackColor = backColor;
            MainWebView.DefaultBackgroundColor = backColor;
            foreach (var webBrowser in webBrowsers)
            {
                // The browsers are not inset; they cover the whole form, margins included.
                webBrowser.Location = new Point(0, 0);
                webBrowser.Size = new Size(Form.Width, Form.Height);
                webBrowser.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                webBrowser.BackColor = backColor;
            }
        }
        finally
        {
            Form.ResumeLayout();
            changedInCode = false;
        }
    }

    internal void ZoomWindow()
    {
        logger.Trace(string.Empty);
        if (isResizable)
        {
            logger.Trace($"isResizable, WindowState = {Form.WindowState}");
            // Any state other than Maximized, including Minimized, becomes Maximized.
            Form.WindowState = Form.WindowState == FormWindowState.Maximized ? FormWindowState.Normal : FormWindowState.Maximized;
        }
    }

    internal void SaveFormSizeLocation()
    {
        logger.Trace(string.Empty);
        Settings.Default.Maximized = Form.WindowState == FormWindowState.Maximized;
        // Location and size are stored only in the Normal state, so maximized or minimized bounds
        // never replace the restored geometry.
        if (Form.WindowState == FormWindowState.Normal)
        {
            Settings.Default.Location = GetFormCenterLocation();
            if (isResizable) Settings.Default.Size = Form.Size;
        }
        Settings.Default.Save();
    }

    private Point GetScreenCenterLocation()
    {
        logger.Trace(string.Empty);
        var workingArea = Screen.FromControl(Form).WorkingArea;
        // Uses half of the working area's width and height, e.g. a 1920x1040 area gives (960,520).
        return new Point(workingArea.Width / 2, workingArea.Height / 2);
    }

    private Point GetFormCenterLocation()
    {
        return new Point(Form.Location.X + (Form.Width / 2), Form.Location.Y + (Form.Height / 2));
    }

    private void SetFormLocation(Point centerLocation)
    {
        logger.Trace(centerLocation);
        changedInCode = true;
        Form.SuspendLayout();
        try
        {
            // Turns a center point into a top-left corner. A center of (500,300) with a 1285x805
            // form gives (-142,-102), and the two checks below then move it to the working area's
            // origin. Only the left and top edges are clamped.
            Form.Location = new Point(centerLocation.X - (Form.Width / 2), centerLocation.Y - (Form.Height / 2));
            var workingArea = Screen.FromControl(Form).WorkingArea;
            if (Form.Location.X < workingArea.X) Form.Location = new Point(workingArea.Location.X, Form.Location.Y);
            if (Form.Location.Y < workingArea.Y) Form.Location = new Point(Form.Location.X, workingArea.Location.Y);
        }
        finally
        {
            Form.ResumeLayout();
            changedInCode = false;
        }
    }

    internal void SizeChanged()
    {
        logger.Trace(string.Empty);
        // In maximized or fixed mode there are no resize grips, so the web view fills the whole
        // form.
        if (Form.WindowState == FormWindowState.Maximized || !isResizable)
        {
            MainWebView.Location = new Point(0, 0);
            MainWebView.Size = new Size(Form.Width, Form.Height);
        }
        else
        {
            MainWebView.Location = new Point(LEFT_MARGIN, TOP_MARGIN);
            MainWebView.Size = new Size(Form.Width - LEFT_MARGIN - RIGHT_MARGIN, Form.Height - TOP_MARGIN - BOTTOM_MARGIN);
        }
        foreach (var webBrowser in webBrowsers)
        {
            webBrowser.Location = new Point(0, 0);
            webBrowser.Size = new Size(Form.Width, Form.Height);
            webBrowser.Invalidate();
        }
        // Minimized is never recorded, so lastFormState keeps the state to return to.
        if (Form.WindowState != lastFormState && Form.WindowState != FormWindowState.Minimized)
        {
            lastFormState = Form.WindowState;
        }
    }

    internal void SetSizeAndLocation(bool isResizable, bool initialize = false)
    {
        logger.Trace(isResizable);
        changedInCode = true;
        Form.SuspendLayout();
        try
        {
            // Sizes, limits, border style and position are recomputed only when the mode actually
            // changes.
            bool isChanged = this.isResizable != isResizable;
            this.isResizable = isResizable;
            if (isChanged)
            {
                // In resizable mode the default is 1285x805 with a 1025x655 minimum and no maximum
                // (an empty Size). In fixed mode, minimum, maximum and size are all 615x760.
                Size defaultSize = isResizable ? new Size(1285, 805) : new Size(615, 760);
                // A saved size is used only when it is not empty, and only in resizable mode.
                Size currentSize = isResizable && Settings.Default.Size != new Size() ? Settings.Default.Size : defaultSize;
                Size minimumSize = isResizable ? new Size(1025, 655) : defaultSize;
                Size maximumSize = isResizable ? new Size() : defaultSize;
                // Taken before the resize so that the form stays centered on the same point
                // afterwards.
                Point formCenterLocation = GetFormCenterLocation();
                Form.MinimumSize = minimumSize;
                Form.MaximumSize = maximumSize;
                Form.Size = currentSize;
                if (!this.isResizable && Form.WindowState != FormWindowState.Minimized) Form.WindowState = FormWindowState.Normal;
                // With initialize set, the border style is left as it is, for example as already
                // set by InitializeWindow.
                if (!initialize)
                {
                    var formClientSize = Form.ClientSize;
                    Form.FormBorderStyle = this.isResizable ? FormBorderStyle.Sizable : FormBorderStyle.FixedSingle;
                    Form.Size = formClientSize;
                    Form.MaximizeBox = this.isResizable;
                }
                // An empty saved location means nothing has been stored yet, so the screen center
                // is used instead.
                if (isFirstResizable) SetFormLocation(Settings.Default.Location == new Point() ? GetScreenCenterLocation() : Settings.Default.Location);
                else SetFormLocation(formCenterLocation);
            }
            if (isResizable && isFirstResizable)
            {
                if (Settings.Default.Maximized)
                {
                    Form.WindowState = FormWindowState.Maximized;
                }
                isFirstResizable = false;
            }
        }
        finally
        {
            Form.ResumeLayout();
            changedInCode = false;
            // Runs after ResumeLayout so the web view is laid out against the form's final size
            // and state.
            SizeChanged();
        }
    }

    public void ShowToFront(nint window)
    {
        logger.Trace(lastFormState);
        // Restores maximized if that was the last non-minimized state, and normal otherwise.
        WinApiFunctions.ShowWindow(window, lastFormState == FormWindowState.Maximized ? WinApiFunctions.SW_SHOWMAXIMIZED : WinApiFunctions.SW_SHOWNORMAL);
        WinApiFunctions.SetForegroundWindow(window);
    }
}
