/*
 * Reads the DisplayAttribute name declared on an enum member through reflection, giving null when
 * the member has no such attribute.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;

namespace Telrelix.Launcher.Helpers;

public static class EnumHelper
{
    public static string GetDisplayName(this Enum enumValue)
    {
        return enumValue.GetType()
            .GetMember(enumValue.ToString())
            .First()
            .GetCustomAttribute<DisplayAttribute>()
            ?.GetName();
    }
}
