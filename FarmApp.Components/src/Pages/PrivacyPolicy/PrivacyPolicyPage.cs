/*
 * Renders the static Ukrainian privacy-policy page at the "privacy-policy" route inside an empty
 * layout. It builds the render tree by hand: an outer container offset by
 * ScreenOffsetProvider.Top, a header titled with the page name, then a scrolling list of eight
 * numbered sections. A bottom spacer sized by ScreenOffsetProvider.Bottom and a page-wide white
 * background complete it. The offsets are read each time BuildRenderTree runs.
 */
using FarmApp.Components.Components.Header;
using FarmApp.Components.Layouts.Empty;
using Microsoft.AspNetCore.Components;
using FarmApp.Services.Providers;

namespace FarmApp.Components.Pages.PrivacyPolicy;

[Route("privacy-policy")]
[Layout(typeof(EmptyLayout))]
public class PrivacyPolicyPage : ComponentBase
{
	/// <summary>
	/// Each sequence number must stay unique and fixed for its position, so the renderer can match
	/// nodes between renders when diffing.
	/// </summary>
	protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
	{
		__builder.OpenElement(0, "div");
		__builder.AddAttribute(1, "class", "privacy-policy-container");
		// Pushes the container down by the top offset and shrinks it by the same amount, so it
		// fills the rest of the screen. For example, Top = 24 gives "margin-top: 24px; height:
		// calc(100% - 24px)".
		__builder.AddAttribute(2, "style", "margin-top: " + ScreenOffsetProvider.Top + "px; height: calc(100% - " + ScreenOffsetProvider.Top + "px)");
		// The "b-ibirzj11ba" attribute on each element matches this component's scoped CSS
		// selectors, so those styles apply only here.
		__builder.AddAttribute(3, "b-ibirzj11ba");
		__builder.OpenComponent<HeaderComponent>(4);
		__builder.AddAttribute(5, "Title", "Політика приватності");
		__builder.CloseComponent();
		__builder.AddMarkupContent(6, "\r\n\r\n    ");
		__builder.OpenElement(7, "div");
		__builder.AddAttribute(8, "class", "document-list");
		__builder.AddAttribute(9, "b-ibirzj11ba");
		__builder.OpenElement(10, "div");
		__builder.AddAttribute(11, "class", "scroller");
		__builder.AddAttribute(12, "b-ibirzj11ba");
		// Each section is a pre-built markup string with a bold heading and two line breaks. The
		// renderer inserts it as raw HTML rather than escaped text.
		__builder.AddMarkupContent(13, "<b b-ibirzj11ba>1. Загальні положення:</b>\r\n            Ця політика конфіденційності пояснює, як FarmApp збирає, використовує, зберігає та захищає ваші особисті дані під час використання мобільного додатка FarmApp.\r\n            <br b-ibirzj11ba>\r\n            <br b-ibirzj11ba>\r\n            ");
		__builder.AddMarkupContent(14, "<b b-ibirzj11ba>2. Збір інформації:</b>\r\n            Ми збираємо інформацію, яку ви надаєте під час реєстрації (телефонний номер).\r\n            Додаток може автоматично збирати інформацію про ваш пристрій, включаючи IP-адресу, тип пристрою, версію операційної системи та інформацію про використання додатка.\r\n            Використання інформації:\r\n            <br b-ibirzj11ba>\r\n            <br b-ibirzj11ba>\r\n            ");
		__builder.AddMarkupContent(15, "<b b-ibirzj11ba>3. Використання інформації:</b>\r\n            Інформація, яку ми збираємо, використовується для надання та покращення наших послуг, відповіді на запити користувачів, а також для аналізу використання наших продуктів.\r\n            <br b-ibirzj11ba>\r\n            <br b-ibirzj11ba>\r\n            ");
		__builder.AddMarkupContent(16, "<b b-ibirzj11ba>4. Захист даних:</b>\r\n            Ми вживаємо різноманітних заходів безпеки для захисту вашої інформації, включаючи шифрування даних та обмеження доступу до інформації.\r\n            <br b-ibirzj11ba>\r\n            <br b-ibirzj11ba>\r\n            ");
		__builder.AddMarkupContent(17, "<b b-ibirzj11ba>5. Поділ інформації:</b>\r\n            Ми не передаємо вашу особисту інформацію третім сторонам без вашої згоди, за винятком випадків, коли це необхідно для надання послуг або коли це вимагає закон.\r\n            <br b-ibirzj11ba>\r\n            <br b-ibirzj11ba>\r\n            ");
		__builder.AddMarkupContent(18, "<b b-ibirzj11ba>6. Ваші права:</b>\r\n            Ви маєте право вимагати доступу до вашої інформації, її виправлення або видалення. Також ви можете відмовитися від розсилки маркетингових матеріалів.\r\n            <br b-ibirzj11ba>\r\n            <br b-ibirzj11ba>\r\n            ");
		__builder.AddMarkupContent(19, "<b b-ibirzj11ba>7. Зміни до політики конфіденційності:</b>\r\n            Ми можемо оновлювати цю політику конфіденційності від часу до часу. Всі зміни будуть опубліковані в цьому розділі з вказанням дати останнього оновлення.\r\n            <br b-ibirzj11ba>\r\n            <br b-ibirzj11ba>\r\n            ");
		__builder.AddMarkupContent(20, "<b b-ibirzj11ba>8. Контактна інформація:</b>\r\n            Якщо у вас є питання або скарги щодо цієї політики конфіденційності, будь ласка, звертайтеся за адресою privacy@contact.example.\r\n\r\n            ");
		__builder.OpenElement(21, "div");
		// The empty spacer adds scroll room equal to the bottom offset, so the last section can
		// scroll clear of that area.
		__builder.AddAttribute(22, "style", "height: calc(" + ScreenOffsetProvider.Bottom + "px)");
		__builder.AddAttribute(23, "b-ibirzj11ba");
		// These four closes unwind the spacer, scroller, document-list and outer container,
		// innermost first.
		__builder.CloseElement();
		__builder.CloseElement();
		__builder.CloseElement();
		__builder.CloseElement();
		__builder.AddMarkupContent(24, "\r\n\r\n");
		// The body selector here carries no scope attribute, so it affects the whole document
		// while this page's style element is in the DOM.
		__builder.AddMarkupContent(25, "<style b-ibirzj11ba>\r\n    body {\r\n        background: white;\r\n    }\r\n</style>");
	}
}
