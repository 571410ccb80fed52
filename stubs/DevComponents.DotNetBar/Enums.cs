// Stand-in for the enumerations of the third-party toolbar/docking control library used by the
// editor; only the values its callers use. Styling values change nothing.
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public enum eDockSide { None, Left, Right, Top, Bottom, Document }

    /// <summary>Keyboard shortcuts; each value is the matching <see cref="Keys"/> combination.</summary>
    public enum eShortcut
    {
        None = 0,
        F1 = (int)Keys.F1,
        Del = (int)Keys.Delete,
        Ins = (int)Keys.Insert,
        CtrlA = (int)(Keys.Control | Keys.A),
        CtrlC = (int)(Keys.Control | Keys.C),
        CtrlF = (int)(Keys.Control | Keys.F),
        CtrlH = (int)(Keys.Control | Keys.H),
        CtrlL = (int)(Keys.Control | Keys.L),
        CtrlN = (int)(Keys.Control | Keys.N),
        CtrlP = (int)(Keys.Control | Keys.P),
        CtrlR = (int)(Keys.Control | Keys.R),
        CtrlS = (int)(Keys.Control | Keys.S),
        CtrlV = (int)(Keys.Control | Keys.V),
        CtrlX = (int)(Keys.Control | Keys.X),
        CtrlY = (int)(Keys.Control | Keys.Y),
        CtrlZ = (int)(Keys.Control | Keys.Z),
    }

    public enum eDotNetBarStyle { Office2007, Windows7, StyleManagerControlled }

    /// <summary>How a toolbar button shows itself: Default is image only when it has an image.</summary>
    public enum eButtonStyle { Default, ImageAndText }

    /// <summary>Toolbar lays out items in a strip; DockContainer shows DockContainerItems as tabs.</summary>
    public enum eLayoutType { Toolbar, DockContainer }

    public enum eGrabHandleStyle { None, Caption, Office2003 }

    public enum eColorSchemePart { None, BarBackground, ItemText, PanelBackground, PanelBackground2, PanelBorder, PanelText }

    public enum eOrientation { Horizontal, Vertical }

    /// <summary>Whether a dock tab can be closed; Inherit follows the bar's DockTabCloseButtonVisible.</summary>
    public enum eDockContainerClose { Inherit, Yes, No }

    public enum eStyleBorderType { None, Solid }

    public enum eCornerType { Square, Rounded }

    public enum eStyleTextAlignment { Near, Center, Far }

    public enum eButtonColor { Default, OrangeWithBackground }
}
