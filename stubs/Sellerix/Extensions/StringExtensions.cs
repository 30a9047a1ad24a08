// Stand-in for the host's extensions library, written from the Purchase area's calls.
using System;

namespace Sellerix.Extensions;

public static class StringExtensions
{
    public static T ParseToEnum<T>(this string value) where T : struct, Enum => Enum.Parse<T>(value);
}
