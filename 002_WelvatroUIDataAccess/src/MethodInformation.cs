/*
 * Builds a MethodCall that names the methods calling into this code, found by walking stack
 * frames. When the ShowInputOutput preference is on, it also uses reflection to describe the first
 * caller's double parameters and its return parameter as text.
 */
using Welvatro.Data;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;

namespace Welvatro.UI.DataAccess;

internal class MethodInformation
{
    internal MethodCall GetCallingMethods(CommonData data)
    {
        var result = new MethodCall();
        result.CallingMethodList = new List<string>();
        // Frame 0 is this method. Frames whose method names begin with Add are skipped: if frames
        // 1 and 2 start with Add and frame 3 does not, firstCaller is 3.
        int firstCaller = 1;
        for (; new StackFrame(firstCaller).GetMethod().Name.StartsWith("Add"); firstCaller++)
        {
        }

        // Records three names: the first caller not starting with Add and the two frames above it.
        for (int i = firstCaller; i < firstCaller + 3; i++)
        {
            result.CallingMethodList.Add(new StackFrame(i).GetMethod().Name);
        }

        MethodInfo methodInfo = (MethodInfo)MethodInfo.GetMethodFromHandle(new StackFrame(firstCaller).GetMethod().MethodHandle);
        // Only parameters of type double are listed; parameters of every other type are ignored.
        if (data.Preferences.ShowInputOutput && methodInfo != null)
        {
            var doubleParameters = from p in methodInfo.GetParameters()
                        where p.ParameterType.Equals(typeof(double))
                        select p;
            if (doubleParameters.Count() > 0)
            {
                result.Parameters += "INPUT: ";
                foreach (ParameterInfo item in doubleParameters)
                {
                    result.Parameters = result.Parameters + item.Name + ", ";
                }

                // TrimEnd removes every trailing comma and space, which drops the final separator.
                result.Parameters = result.Parameters.TrimEnd(", ".ToCharArray());
                result.Parameters += "|";
            }
            else
            {
                result.Parameters += "INPUT: NONE|";
            }

            result.Parameters = result.Parameters + "OUTPUT: " + methodInfo.ReturnParameter.ToString().Trim();
            // A method returning double also gets its return type's full name, System.Double,
            // appended after another bar.
            if (methodInfo.ReturnType.Equals(typeof(double)))
            {
                result.Parameters = result.Parameters + "|" + methodInfo.ReturnType;
            }
        }

        return result;
    }
}
