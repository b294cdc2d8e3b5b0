/*
 * Class attribute holding a page's status bar color, which Root reads.
 */
namespace FarmApp.Components.Attributes;

[AttributeUsage(AttributeTargets.Class)]
public class StatusBarColorAttribute(string color) : Attribute
{
    public string Color { get; } = color;
}
