using Microsoft.AspNetCore.Components;

namespace FarmApp.Components.Layouts.Auth;

public partial class AuthLayout : LayoutComponentBase
{
}
