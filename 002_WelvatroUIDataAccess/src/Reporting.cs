/*
 * Collects detail-report lines into data.DetailReportLineList and, in batch detail runs, builds
 * capacity-check and calling-method records alongside them. Every public Add method builds a
 * ReportLine and passes it to AddFinalLine, either directly or through AddLineToReport, which
 * drops the line during the first calculation pass. AssignStableLineIds later walks the finished
 * list, derives each line's section path from the headers above it, and gives it an ID from a hash
 * of its member, headers, type and capacity description plus an occurrence counter.
 */
using Welvatro.Data;
using System.Collections.Generic;

namespace Welvatro.UI.DataAccess;

public static class Reporting
{
    /// <summary>
    /// The method-name prefix applies only outside batch runs, with ShowMethodNames on, to
    /// non-empty Level5 lines, and it is the last entry of the calling-method list. The line is
    /// appended in every case.
    /// </summary>
    private static void AddFinalLine(CommonData data, ReportLine reportLine)
    {
        if(!CommonDataStatic.IsRunningBatchReports && data.Preferences.ShowMethodNames && reportLine.LineType == EReportLineType.Level5 && reportLine.LineString != string.Empty)
        {
            MethodCall methodCall = new MethodInformation().GetCallingMethods(data);
            reportLine.LineString = reportLine.LineString.Insert(0, methodCall.CallingMethodList[^1]);
            data.DetailReportLineList.Add(reportLine);
        }
        else
        {
            data.DetailReportLineList.Add(reportLine);
        }
        // Batch detail bookkeeping runs only after the first pass. A non-capacity line containing
        // (OK), or any line containing (NG), is listed as a check tagged Panel: NO; capacity lines
        // are tagged Panel: YES and their result is stored.
        if (!data.IsCalcFirstPass && ((CommonDataStatic.IsRunningBatchReports && CommonDataStatic.IsRunningDetailBatchReports)))
        {
            // Index of the line just appended, used to reach the lines above it.
            int lineNumber = data.DetailReportLineList.Count - 1;
            MethodCall methodCall = new MethodInformation().GetCallingMethods(data);
            methodCall.CallingMember = reportLine.MemberType.ToString();
            methodCall.LineString = reportLine.LineString;
            if ((reportLine.LineType != EReportLineType.CapacityLine && reportLine.LineString.Contains("(OK)")) || reportLine.LineString.Contains("(NG)"))
            {
                data.ReportCapacityCheckList.Add(reportLine.LineString + "@ [Panel: NO]");
            }
            if (reportLine.LineType == EReportLineType.CapacityLine)
            {
                data.ReportCapacityCheckList.Add(reportLine.LineString + "@ [Panel: YES]");
                data.ReportCapacityResultList.Add(reportLine.CapacityResult);
                methodCall.CapacityCheckDescription = reportLine.CapacityDescription;
                // The check text starts with the capacity line and the line directly above it,
                // each followed by "@ ".
                methodCall.CapacityCheckLine = reportLine.LineString + "@ " + data.DetailReportLineList[lineNumber - 1].LineString + "@ ";
                if (data.DetailReportLineList.Count > 2 && data.DetailReportLineList[lineNumber - 2].LineString != string.Empty)
                {
                    methodCall.CapacityCheckLine += data.DetailReportLineList[lineNumber - 2].LineString + "@ ";
                }
                if (data.DetailReportLineList.Count > 3 && data.DetailReportLineList[lineNumber - 3].LineString != string.Empty)
                {
                    methodCall.CapacityCheckLine += data.DetailReportLineList[lineNumber - 3].LineString + "@ ";
                }
                if (data.DetailReportLineList.Count > 4 && data.DetailReportLineList[lineNumber - 4].LineString != string.Empty)
                {
                    methodCall.CapacityCheckLine += data.DetailReportLineList[lineNumber - 4].LineString + "@ ";
                }
                if (data.DetailReportLineList.Count > 5 && data.DetailReportLineList[lineNumber - 5].LineString != string.Empty)
                {
                    methodCall.CapacityCheckLine += data.DetailReportLineList[lineNumber - 5].LineString;
                }
                data.ReportCapacityMethodList.Add(methodCall);
            }
            if (methodCall.LineString != string.Empty)
            {
                data.ReportMethodList.Add(methodCall);
            }
        }
    }

    /// <summary>
    /// Lines added this way are dropped during the first calculation pass, whereas the Level1 to
    /// Level3 header, equation and capacity helpers call AddFinalLine directly and are appended in
    /// every pass.
    /// </summary>
    private static void AddLineToReport(CommonData data, EReportLineType lineType, string text)
    {
        if (!data.IsCalcFirstPass)
        {
            ReportLine reportLine = new();
            reportLine.LineType = lineType;
            reportLine.LineString = text;
            AddFinalLine(data, reportLine);
        }
    }

    public static void AddLine(CommonData data, string line)
    {
        AddLineToReport(data, EReportLineType.Level5, line);
    }

    /// <summary>
    /// An empty Level5 line never gets a method-name prefix and is not kept as a method record.
    /// </summary>
    public static void AddBlankLine(CommonData data, DetailData member)
    {
        AddLineToReport(data, EReportLineType.Level5, string.Empty);
    }

    /// <summary>
    /// Level1 to Level3 headers carry the member type, which becomes part of the stable-ID key for
    /// every line in their section.
    /// </summary>
    public static void AddHeaderLevel1(CommonData data, DetailData member, string header)
    {
        ReportLine reportLine = new()
        {
            LineType = EReportLineType.Level1,
            LineString = header,
            MemberType = member.MemberType
        };
        AddFinalLine(data, reportLine);
    }

    public static void AddHeaderLevel2(CommonData data, DetailData member, string header)
    {
        ReportLine reportLine = new()
        {
            LineType = EReportLineType.Level2,
            LineString = header,
            MemberType = member.MemberType
        };
        AddFinalLine(data, reportLine);
    }

    public static void AddHeaderLevel3(CommonData data, DetailData member, string header)
    {
        ReportLine reportLine = new()
        {
            LineType = EReportLineType.Level3,
            LineString = header,
            MemberType = member.MemberType
        };
        AddFinalLine(data, reportLine);
    }

    public static void AddHeaderLevel4(CommonData data, string header)
    {
        AddLineToReport(data, EReportLineType.Level4, header);
    }

    public static void AddBoldLine(CommonData data, string header)
    {
        AddLineToReport(data, EReportLineType.Bold, header);
    }

    public static void AddEquationNumberLine(CommonData data, string line, string equationNumber)
    {
        ReportLine reportLine = new()
        {
            LineType = EReportLineType.EquationNumberLine,
            LineString = line,
            EquationNumber = equationNumber
        };
        AddFinalLine(data, reportLine);
    }

    public static void AddConciseLine(CommonData data, string line)
    {
        AddLineToReport(data, EReportLineType.ConciseReportLine, line);
    }

    public static void AddWarningLine(CommonData data, string line)
    {
        AddLineToReport(data, EReportLineType.WarningLine, line);
    }

    public static void AddCapacityLine(CommonData data, DetailData member, object line1, object line2, double capacityValue1, double capacityValue2, string capacityText)
    {
        AddCapacityLine(data, member, line1, line2, capacityValue1, capacityValue2, capacityText, ConstUnit.Force);
    }

    /// <summary>
    /// Equal values count as OK. The text shows line1 and line2 as given, which need not be the
    /// compared numbers, with the unit placed right after line2. The ratio passed on is value2 over
    /// value1, so 50 against 40 gives "(OK)", ratio 0.8 and result 50.
    /// </summary>
    public static void AddCapacityLine(CommonData data, DetailData member, object line1, object line2, double capacityValue1, double capacityValue2, string capacityText, string unit)
    {
        string line = capacityValue1 >= capacityValue2
            ? line1 + " >= " + line2 + unit + " (OK)"
            : line1 + " << " + line2 + unit + " (NG)";
        AddCapacityLine(data, member, line, capacityValue2 / capacityValue1, capacityValue1, capacityText);
    }

    public static void AddCapacityLine(CommonData data, DetailData member, string line, double capacityValue, double capacityResult, string capacityText)
    {
        ReportLine reportLine = new()
        {
            LineType = EReportLineType.CapacityLine,
            LineString = line,
            CapacityValue = capacityValue,
            CapacityResult = capacityResult,
            CapacityDescription = capacityText,
            MemberType = member.MemberType
        };
        AddFinalLine(data, reportLine);
    }

    /// <summary>
    /// Replaces these lists and the override dictionary with new empty ones; DetailReportLineList
    /// and the capacity and method lists are left as they are.
    /// </summary>
    public static void ResetReportLists(CommonData data)
    {
        data.ReportBookmarkList = [];
        data.ReportHighlightList = [];
        data.ReportCommentList = [];
        data.ReportOverrideDict = [];
        data.ReportNoGoodListForHTML = [];
    }

    /// <summary>
    /// Assigns a stable ID to each report line based on its hierarchy path.
    /// </summary>
    public static void AssignStableLineIds(CommonData data)
    {
        // Track counters for each unique section path
        var sectionCounters = new Dictionary<string, int>();
        // Maps each stable ID to the index of the first line that received it.
        var ordinalDict = new Dictionary<string, int>();

        // Track current hierarchy
        string currentH1 = string.Empty;
        string currentH2 = string.Empty;
        string currentH3 = string.Empty;

        // Headers update the hierarchy before the key is built, so a header line's own path
        // includes itself. A Level1 header clears levels 2 and 3, and a Level2 header clears level
        // 3.
        for (int i = 0; i < data.DetailReportLineList.Count; i++)
        {
            var line = data.DetailReportLineList[i];

            // Update hierarchy based on header types
            switch (line.LineType)
            {
                case EReportLineType.Level1:
                    currentH1 = line.LineString;
                    currentH2 = string.Empty;
                    currentH3 = string.Empty;
                    break;
                case EReportLineType.Level2:
                    currentH2 = line.LineString;
                    currentH3 = string.Empty;
                    break;
                case EReportLineType.Level3:
                    currentH3 = line.LineString;
                    break;
            }

            // Build section path key for counter
            string sectionKey = $"{line.MemberType}|{currentH1}|{currentH2}|{currentH3}|{line.LineType}|{line.CapacityDescription ?? string.Empty}";

            // Get or initialize counter for this section+type combination
            if (!sectionCounters.TryGetValue(sectionKey, out int counter))
            {
                // The counter equals the number of earlier lines with the same key, so the first
                // such line gets 0 and the third gets 2; IDs repeat across runs only while lines
                // keep their order within a section.
                counter = 0;
            }
            sectionCounters[sectionKey] = counter + 1;

            // Create stable ID using hash for compactness
            line.StableId = $"r{FNV1aHash(sectionKey)}-{counter}";

            // Build section path
            line.SectionPath = BuildSectionPath(data, line.MemberType, currentH1, currentH2, currentH3);

            // If two different keys hash alike and share a counter, the earlier index is kept.
            if (!ordinalDict.ContainsKey(line.StableId))
            {
                ordinalDict[line.StableId] = i;
            }
        }

        // Replaces the previous map as a whole.
        data.ReportLineOrdinalDict = ordinalDict;
    }

    /// <summary>
    /// Joins the headings with " &gt; ", skipping an empty level 2 or 3 while level 1 always leads,
    /// so "Beam", "" and "Bolts" give "Beam &gt; Bolts"; the member type does not appear.
    /// </summary>
    private static string BuildSectionPath(CommonData data, EMemberType memberType, string h1, string h2, string h3)
    {
        string path = h1;
        if (h2 != string.Empty)
        {
            path += " > " + h2;
        }
        if (h3 != string.Empty)
        {
            path += " > " + h3;
        }
        return path;
    }

    /// <summary>
    /// FNV-1a hash function
    /// </summary>
    private static string FNV1aHash(string text)
    {
        // These are the standard 32-bit FNV offset basis and prime.
        const uint FNV_OFFSET_BASIS = 2166136261;
        const uint FNV_PRIME = 16777619;

        uint hash = FNV_OFFSET_BASIS;
        // Each char is a 16-bit UTF-16 code unit mixed in whole, so non-ASCII text hashes
        // differently from a byte-wise run over UTF-8; the multiply wraps modulo 2^32 in C#'s
        // default unchecked context.
        foreach (char c in text)
        {
            hash ^= c;
            hash *= FNV_PRIME;
        }
        // "x8" gives eight lowercase hex digits with leading zeros, so every hash part of an ID
        // has the same length.
        return hash.ToString("x8");
    }
}
