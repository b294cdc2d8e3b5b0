/*
 * Plain data for one tab: a name, an image URL and a reference, each nullable.
 */
namespace FarmApp.Components.ViewModels.Tabs;

public class TabConfigModel
{
    public string? Name { get; set; }
    public string? ImgUrl { get; set; }
    public string? Reference { get; set; }
}
