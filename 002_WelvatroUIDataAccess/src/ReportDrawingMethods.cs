/*
 * Turns drawing data received as marked-up strings into report outputs. ExportDXF strips the DXF
 * marker and saves the remaining text wherever the user picks in a save dialog. CreateDrawings
 * splits a multi-drawing string into SVG views and reads each enabled view's viewBox height. It
 * then scales every view by one common factor so the tallest reaches a target pixel height. The
 * sized SVG text goes into CommonDataStatic fields, and UnityDoneCreatingImage is set once those
 * fields are assigned.
 */
using Welvatro.Data;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Forms;
using System.Xml;
using SysIO = System.IO;

namespace Welvatro.UI.DataAccess;

public static class ReportDrawingMethods
{
    /// <summary>
    /// Nothing is written if the dialog is cancelled. The suggested name drops .dsn from the
    /// current file name and appends " DXF Drawing", and AddExtension adds .dxf.
    /// </summary>
    public static void ExportDXF(CommonData data, string receivedString)
    {
        SaveFileDialog dlg = new SaveFileDialog()
        {
            AddExtension = true,
            Filter = "DXF Drawing (*.dxf)|*.dxf",
            OverwritePrompt = true,
            Title = "Export DXF Drawing",
            FileName = data.CurrentFileName.Replace(".dsn", string.Empty) + " DXF Drawing"
        };
        receivedString = receivedString.Replace("|DXF|", string.Empty);
        if (dlg.ShowDialog() == DialogResult.OK)
        {
            SysIO.File.WriteAllText(dlg.FileName, receivedString);
        }
    }

    public static void CreateDrawings(CommonData data, string receivedString)
    {
        XmlDocument xml = new();
        XmlNodeList nodes;
        string format;
        double maxExtent;
        double maxLeft = 0, maxRight = 0, maxTop = 0, maxFront = 0;
        ReportSettings rs = data.Preferences.ReportSettings;
        double desiredHeight;
        // Target height for the tallest view: 1000 px when views are not combined or only one is
        // selected, 450 px when combined with a header on every page, and 500 px otherwise.
        if (!data.Preferences.ReportSettings.CombineDrawingViews || data.Preferences.ReportSettings.NumberOfViewsSelected == 1)
        {
            desiredHeight = 1000;
        }
        else if (data.Preferences.ReportSettings.PDFShowHeaderEveryPage)
        {
            desiredHeight = 450;
        }
        else
        {
            desiredHeight = 500;
        }

        // Cleared first so a view that is disabled or absent from the input ends up empty instead
        // of keeping an earlier report's drawing.
        CommonDataStatic.ReportSvgLeft = string.Empty;
        CommonDataStatic.ReportSVGRight = string.Empty;
        CommonDataStatic.ReportSVGTop = string.Empty;
        CommonDataStatic.ReportSVGFront = string.Empty;

        // Each piece is expected to start with one view prefix followed by SVG markup; empty
        // pieces from leading, trailing or doubled separators are dropped.
        string[] drawings = receivedString.Split(new string[] { "|DRAWING|" }, StringSplitOptions.RemoveEmptyEntries);
        foreach (string drawing in drawings)
        {
            // The first pass only measures, and the fourth viewBox value is taken as the view's
            // height. A view not found keeps zero, which leaves it out of the maximum.
            if (rs.ShowLeftSideView && drawing.StartsWith(ConstString.SVG_VIEW_LEFT))
            {
                xml.LoadXml(drawing.Replace(ConstString.SVG_VIEW_LEFT, string.Empty));
                nodes = xml.GetElementsByTagName("svg");
                if (nodes[0].Attributes != null)
                {
                    // SVG numbers use a dot whatever the culture. This throws on a missing viewBox or
                    // one with fewer than four parts.
                    maxLeft = double.Parse(nodes[0].Attributes["viewBox"].Value.Split(' ')[3], CultureInfo.InvariantCulture);
                }
            }
            else if (rs.ShowRightSideView && drawing.StartsWith(ConstString.SVG_VIEW_RIGHT))
            {
                xml.LoadXml(drawing.Replace(ConstString.SVG_VIEW_RIGHT, string.Empty));
                nodes = xml.GetElementsByTagName("svg");
                if (nodes[0].Attributes != null)
                {
                    maxRight = double.Parse(nodes[0].Attributes["viewBox"].Value.Split(' ')[3], CultureInfo.InvariantCulture);
                }
            }
            else if (rs.ShowTopView && drawing.StartsWith(ConstString.SVG_VIEW_TOP))
            {
                xml.LoadXml(drawing.Replace(ConstString.SVG_VIEW_TOP, string.Empty));
                nodes = xml.GetElementsByTagName("svg");
                if (nodes[0].Attributes != null)
                {
                    maxTop = double.Parse(nodes[0].Attributes["viewBox"].Value.Split(' ')[3], CultureInfo.InvariantCulture);
                }
            }
            else if (rs.ShowFrontView && drawing.StartsWith(ConstString.SVG_VIEW_FRONT))
            {
                xml.LoadXml(drawing.Replace(ConstString.SVG_VIEW_FRONT, string.Empty));
                nodes = xml.GetElementsByTagName("svg");
                if (nodes[0].Attributes != null)
                {
                    maxFront = double.Parse(nodes[0].Attributes["viewBox"].Value.Split(' ')[3], CultureInfo.InvariantCulture);
                }
            }
        }
        // For example, left 200 and front 400 with a 500 px target give scale 1.25, so the front
        // view is drawn 500 px tall and the left view 250 px, keeping their relative sizes.
        maxExtent = Math.Max(Math.Max(maxRight, maxLeft), Math.Max(maxTop, maxFront));
        double scale = desiredHeight / maxExtent;

        foreach (string drawing in drawings)
        {
            if (rs.ShowLeftSideView && drawing.StartsWith(ConstString.SVG_VIEW_LEFT))
            {
                // The style is added by text replacement, so it only lands where the markup
                // contains exactly "<svg viewBox="; other markup is stored with no height set.
                format = "<svg style=\"width: auto; height: " + (scale * maxLeft).ToString(CultureInfo.InvariantCulture) + "px;\" viewBox=";
                CommonDataStatic.ReportSvgLeft = drawing.Replace(ConstString.SVG_VIEW_LEFT, string.Empty);
                CommonDataStatic.ReportSvgLeft = CommonDataStatic.ReportSvgLeft.Replace("<svg viewBox=",format);
            }
            else if (rs.ShowRightSideView && drawing.StartsWith(ConstString.SVG_VIEW_RIGHT))
            {
                format = "<svg style=\"width: auto; height: " + (scale * maxRight).ToString(CultureInfo.InvariantCulture) + "px;\" viewBox=";
                CommonDataStatic.ReportSVGRight = drawing.Replace(ConstString.SVG_VIEW_RIGHT, string.Empty);
                CommonDataStatic.ReportSVGRight = CommonDataStatic.ReportSVGRight.Replace("<svg viewBox=", format);
            }
            else if (rs.ShowTopView && drawing.StartsWith(ConstString.SVG_VIEW_TOP))
            {
                format = "<svg style=\"width: auto; height: " + (scale * maxTop).ToString(CultureInfo.InvariantCulture) + "px;\" viewBox=";
                CommonDataStatic.ReportSVGTop = drawing.Replace(ConstString.SVG_VIEW_TOP, string.Empty);
                CommonDataStatic.ReportSVGTop = CommonDataStatic.ReportSVGTop.Replace("<svg viewBox=", format);
            }
            else if (rs.ShowFrontView && drawing.StartsWith(ConstString.SVG_VIEW_FRONT))
            {
                format = "<svg style=\"width: auto; height: " + (scale * maxFront).ToString(CultureInfo.InvariantCulture) + "px;\" viewBox=";
                CommonDataStatic.ReportSVGFront = drawing.Replace(ConstString.SVG_VIEW_FRONT, string.Empty);
                CommonDataStatic.ReportSVGFront = CommonDataStatic.ReportSVGFront.Replace("<svg viewBox=", format);
            }
        }

        // Set last, after the four view strings are assigned.
        CommonDataStatic.UnityDoneCreatingImage = true;
    }
}
