/*
 * Renders the static terms-of-use page by hand through a RenderTreeBuilder, with no state or event
 * handling. It draws a container pushed down by the screen's top inset, a header with the page
 * title, and a scrolling list holding the fixed rules markup. A spacer sized to the bottom inset
 * ends the list, and a style block sets the body background to white. Both insets are read from
 * ScreenOffsetProvider on every render.
 */
using FarmApp.Components.Components.Header;
using FarmApp.Components.Layouts.Empty;
using FarmApp.Services.Providers;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace FarmApp.Components.Pages.TermsOfUse;

[Route("terms-of-use")]
[Layout(typeof(EmptyLayout))]
public class TermsOfUsePage : ComponentBase
{
    /// <summary>
    /// Added to every element so that the scoped CSS selectors carrying the same attribute match
    /// them. The markup strings below repeat this literal, so they must change together with it.
    /// </summary>
    private const string CssScope = "b-h6a98a011y";

    /// <summary>
    /// Inserted between rules to leave two line breaks after each one. The last rule ends with
    /// plain whitespace instead.
    /// </summary>
    private const string RuleBreak = "\n            <br b-h6a98a011y>\n            <br b-h6a98a011y>\n            ";

    private const string RulesMarkup =
        "<b b-h6a98a011y>1. Безпека даних:</b> Завжди тримайте ваш логін і пароль в таємниці. Не діліться своїми аутентифікаційними даними з іншими." + RuleBreak +
        "<b b-h6a98a011y>2. Коректна інформація:</b> При реєстрації вводьте тільки правдиву та актуальну інформацію." + RuleBreak +
        "<b b-h6a98a011y>3. Повага до інших:</b> Будьте ввічливі та поважайте інших користувачів. Уникайте образ та агресивної поведінки." + RuleBreak +
        "<b b-h6a98a011y>4. Заборонені дії:</b> Не використовуйте додаток для незаконної діяльності, в тому числі для поширення піратського контенту чи вірусів." + RuleBreak +
        "<b b-h6a98a011y>5. Інтелектуальна власність:</b> Поважайте авторські права та інтелектуальну власність інших." + RuleBreak +
        "<b b-h6a98a011y>6. Зміни в правилах:</b> Додаток може періодично оновлювати свої правила та умови. Перевіряйте оновлення та дотримуйтесь нових правил." + RuleBreak +
        "<b b-h6a98a011y>7. Використання даних:</b> Ваші персональні дані будуть використані згідно з політикою конфіденційності додатка.\n            \n            ";

    private const string PageStyleMarkup =
        "<style b-h6a98a011y>\n    body {\n        background: white;\n    }\n</style>";

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // The top inset is read once and used twice. For Top = 24 the container gets margin-top:
        // 24px and height: calc(100% - 24px), so it fills exactly the space left below the inset.
        var top = ScreenOffsetProvider.Top.ToString();

        // Sequence numbers are fixed per source position so the renderer can diff renders. Keep
        // them constant and increasing when editing.
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "terms-of-use-container");
        builder.AddAttribute(2, "style", $"margin-top: {top}px; height: calc(100% - {top}px)");
        builder.AddAttribute(3, CssScope);

        builder.OpenComponent<HeaderComponent>(4);
        builder.AddComponentParameter(5, "Title", "Правила використання");
        builder.CloseComponent();

        builder.AddMarkupContent(6, "\n\n    ");

        builder.OpenElement(7, "div");
        builder.AddAttribute(8, "class", "document-list");
        builder.AddAttribute(9, CssScope);

        builder.OpenElement(10, "div");
        builder.AddAttribute(11, "class", "scroller");
        builder.AddAttribute(12, CssScope);
        builder.AddMarkupContent(13, RulesMarkup);

        // This empty spacer sits after the rules inside the scroller. Its height equals the bottom
        // inset, so the last rule can scroll clear of the bottom area.
        builder.OpenElement(14, "div");
        builder.AddAttribute(15, "style", $"height: calc({ScreenOffsetProvider.Bottom}px)");
        builder.AddAttribute(16, CssScope);
        builder.CloseElement();

        // Closes the scroller, then the document list, then the outer container, in that order.
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();

        builder.AddMarkupContent(17, "\n\n");
        builder.AddMarkupContent(18, PageStyleMarkup);
    }
}
