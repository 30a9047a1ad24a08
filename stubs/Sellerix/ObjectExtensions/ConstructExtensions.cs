// Stand-in for the host's object extensions library, written from the Purchase area's calls.
using System.Linq;

namespace Sellerix.ObjectExtensions;

public static class ConstructExtensions
{
    /// <summary>
    /// A new TResult holding the source's public properties of the same name and type.
    /// </summary>
    public static TResult Construct<TSource, TResult>(this TSource source) where TResult : new()
    {
        var result = new TResult();
        foreach (var target in typeof(TResult).GetProperties().Where(property => property.CanWrite))
        {
            var property = typeof(TSource).GetProperty(target.Name);
            if (property != null && property.CanRead && target.PropertyType.IsAssignableFrom(property.PropertyType))
                target.SetValue(result, property.GetValue(source));
        }
        return result;
    }
}
