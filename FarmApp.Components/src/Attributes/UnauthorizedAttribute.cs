/*
 * Marker for page classes: Root sends signed-in users away from them to main.
 */
namespace FarmApp.Components.Attributes;

[AttributeUsage(AttributeTargets.Class)]
public class UnauthorizedAttribute : Attribute
{
}
