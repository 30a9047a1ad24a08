// Stand-in for the host's common library, written from the Purchase area's calls.
namespace Sellerix.Common;

public static class CustomMask
{
    public static long SetBit(long mask, int bit) => mask | (1L << bit);

    public static bool BitIsSet(long mask, int bit) => (mask & (1L << bit)) != 0;
}
