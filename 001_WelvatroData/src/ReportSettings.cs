/*
 * Holds the report layout options that Preferences and each drawing file serialize. The
 * constructor turns all five drawing views on, sets the count of selected views to 5 to match, and
 * starts with Arial at 12 and an empty font list.
 */
using System;
using System.Collections.Generic;

namespace Welvatro.Data;

/// <summary>
/// How reports are laid out: the drawing views, the fonts and the dates.
/// </summary>
[Serializable]
public class ReportSettings
{
    public ReportSettings()
    {
        // NumberOfViewsSelected is stored apart from these flags; nothing in this class recomputes
        // it when one of them changes.
        ShowLeftSideView = ShowRightSideView = ShowTopView = ShowFrontView = Show3DView = true;
        NumberOfViewsSelected = 5;
        FontName = "Arial";
        FontSize = 12;
        ReportFontList = new List<string>();
    }

    public bool ShowLeftSideView { get; set; }

    public bool ShowRightSideView { get; set; }

    public bool ShowTopView { get; set; }

    public bool ShowFrontView { get; set; }

    public bool Show3DView { get; set; }

    public int NumberOfViewsSelected { get; set; }

    public bool CombineDrawingViews { get; set; }

    public bool PDFShowHeaderEveryPage { get; set; }

    public bool UseCurrentDateForCalcDate { get; set; }

    public bool UseCurrentDateForProjectDate { get; set; }

    public string FontName { get; set; }

    public double FontSize { get; set; }

    public List<string> ReportFontList { get; set; }
}
