/*
 * Static top and bottom screen offsets, exposed as read-only integers.
 */
namespace FarmApp.Services.Providers;

public static class ScreenOffsetProvider
{
    public static int Top { get; }
    public static int Bottom { get; }
}
