/*
 * Renders the recorded report method calls as a standalone HTML page: a one-column table where
 * each call gets a bordered cell with a method name, followed by a row with a downward CSS
 * triangle as an arrow.
 */
using Welvatro.Data;
using System.Linq;
using System.Text;

namespace Welvatro.UI.DataAccess
{
    public class VisualOutputBuilder
    {
        public string BuildMethodFlowDiagram(CommonData data)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<!DOCTYPE html>\r");
            sb.Append("<HTML>\r");
            sb.Append("<HEAD>\r");
            sb.Append("<META http-equiv='Content-Type' content='text/html; charset=unicode'/>\r");
            sb.Append("<META http-equiv='X-UA-Compatible' content='IE=9'/>\r");
            sb.Append("<STYLE type='text/css'>\r");
            // The font family and size come from the report settings, so the diagram matches the
            // report text.
            sb.Append("* {font-family: \"" + data.Preferences.ReportSettings.FontName + "\"; font-size: " + data.Preferences.ReportSettings.FontSize + ";}\r");
            sb.Append("table {border-collapse: collapse; width: auto}\r");
            sb.Append("td.method {border: 2px solid rgb(225, 225, 225); padding: 10px; text-align: center}\r");
            sb.Append(".arrow {padding: 10px;}\r");
            sb.Append(".triangle {margin-left: auto; margin-right: auto; width: 0; height: 0; border-left: 10px solid transparent; border-right: 10px solid transparent; border-top: 25px solid rgb(225, 225, 225);}\r");
            sb.Append("</STYLE>\r");
            sb.Append("</HEAD>\r");
            sb.Append("<BODY>\r");
            sb.Append("<table>\r");
            // Adds one box-and-arrow pair per entry in list order, so the last box is also
            // followed by an arrow. An empty list gives an empty table.
            foreach (MethodCall call in data.ReportMethodList)
            {
                sb.Append("<tr>\r");
                // Only the last name in CallingMethodList is shown. LINQ Last throws
                // InvalidOperationException when that list is empty.
                sb.Append("<td class=\"method\" > " + call.CallingMethodList.Last() + "()</td>\r");
                sb.Append("</tr>\r");
                sb.Append("<tr>\r");
                sb.Append("<td class=\"arrow\"><div class=\"triangle\"></div></td>\r");
                sb.Append("</tr>\r");

            }

            sb.Append("</table>\r");
            sb.Append("</BODY>\r");
            sb.Append("</HTML>");

            return sb.ToString();
        }
    }
}
