// Stand-in for the host's common library, written from the Purchase area's calls.
using System;

namespace Sellerix.Common;

/// <summary>
/// Dates stored as whole seconds since the reference date 1970-01-01.
/// </summary>
public static class CustomDate
{
    private static readonly DateTime ReferenceDate = new DateTime(1970, 1, 1);

    public static int SecondsSinceReferenceDate(DateTime date) => (int)(date - ReferenceDate).TotalSeconds;

    public static DateTime DateTimeFromSeconds(int seconds) => ReferenceDate.AddSeconds(seconds);
}
