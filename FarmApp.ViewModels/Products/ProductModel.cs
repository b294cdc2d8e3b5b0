/*
 * Subscription product: id, name, decimal price, and a duration given as a count plus the Duration
 * string.
 */
namespace FarmApp.ViewModels.Products;

public class ProductModel
{
    public string Id { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public decimal Price { get; set; }
    public int DurationCount { get; set; }
    public string Duration { get; set; } = string.Empty;
}
