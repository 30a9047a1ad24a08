// Stand-in for the host's common library, written from the Purchase area's calls.
using System;
using System.Collections.Generic;

namespace Sellerix.Common;

public static class EnumExt
{
    public static IEnumerable<T> Elements<T>() where T : struct, Enum => Enum.GetValues<T>();
}
