using Microsoft.AspNetCore.Components;

namespace FarmApp.Components.Layouts.Empty;

public partial class EmptyLayout : LayoutComponentBase
{
}
