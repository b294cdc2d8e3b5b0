/*
 * Renders the note page: a header, then a title input and a note text area, both bound two-way to
 * the current note model and read-only unless edit mode is on. Action buttons at the bottom appear
 * only for subscribed users. The main button routes through OnActionButtonClickedAsync. A close
 * button, shown only for an existing note, turns editing off.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Authorization;
using FarmApp.Components.Attributes;
using FarmApp.Components.Components.Header;
using FarmApp.Components.Components.Input;
using FarmApp.Components.Components.TextArea;
using FarmApp.Services.Providers;
using FarmApp.Services.Services.Interfaces;
using FarmApp.ViewModels.PropertyNotes;
using FarmApp.ViewModels.Properties;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
#pragma warning disable CS0169
#pragma warning disable CA1050
#pragma warning disable CS0414
namespace FarmApp.Components.Pages.PropertyNoteCreate
{
    public partial class PropertyNoteCreatePage :
        ComponentBase,
        IDisposable
    {
        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
        __builder.OpenElement(0, "div");
        // With a property id set and editing on, this yields "create-property-note-container
        // item-mode edit-mode"; when a condition is false, its empty string leaves only an extra
        // space.
        __builder.AddAttribute(1, "class", "create-property-note-container " + (!string.IsNullOrEmpty(PropertyId) ? "item-mode" : "") + " " + (_editMode ? "edit-mode" : ""));
        __builder.AddAttribute(2, "style", "margin-top: " + ScreenOffsetProvider.Top + "px; height: calc(100% - " + ScreenOffsetProvider.Top + "px)");
        __builder.AddAttribute(3, "b-kg7mx5qzei");
        __builder.OpenComponent<Components.Header.HeaderComponent>(4);
        __builder.AddComponentParameter(5, "Title", "Запис");
        __builder.CloseComponent();
        __builder.AddMarkupContent(6, "\n\n    ");
        __builder.OpenElement(7, "div");
        __builder.AddAttribute(8, "class", "page-content");
        __builder.AddAttribute(9, "b-kg7mx5qzei");
        __builder.OpenElement(10, "div");
        __builder.AddAttribute(11, "class", "title-block");
        __builder.AddAttribute(12, "b-kg7mx5qzei");
        __builder.OpenComponent<Components.Input.InputComponent>(13);
        __builder.AddComponentParameter(14, "Label", "Назва");
        __builder.AddComponentParameter(15, "Type", "text");
        __builder.AddComponentParameter(16, "ReadOnly", !_editMode);
        __builder.AddComponentParameter(17, "Value", _propertyNote.Header);
        // Values from the input are written straight into the note model, so the create and update
        // requests read the latest header.
        __builder.AddComponentParameter(18, "ValueChanged", EventCallback.Factory.Create<string>(this, __value => _propertyNote.Header = __value));
        __builder.CloseComponent();
        __builder.CloseElement();
        __builder.AddMarkupContent(19, "\n        ");
        __builder.OpenElement(20, "div");
        __builder.AddAttribute(21, "class", "text-block");
        // Leaves 50px for the title block plus the bottom inset; with Bottom 20 the block height
        // is calc(100% - 50px - 20px).
        __builder.AddAttribute(22, "style", "height: calc(100% - 50px - " + ScreenOffsetProvider.Bottom + "px)");
        __builder.AddAttribute(23, "b-kg7mx5qzei");
        __builder.OpenComponent<Components.TextArea.TextAreaComponent>(24);
        __builder.AddComponentParameter(25, "Label", "Замітка");
        __builder.AddComponentParameter(26, "ReadOnly", !_editMode);
        __builder.AddComponentParameter(27, "Value", _propertyNote.Text);
        __builder.AddComponentParameter(28, "ValueChanged", EventCallback.Factory.Create<string>(this, __value => _propertyNote.Text = __value));
        __builder.CloseComponent();
        __builder.CloseElement();
        __builder.CloseElement();

    // Buttons depend on subscription status, which is why the page re-renders on
    // OnSubscriptionStatusChanged.
    if (AuthStateProvider.IsSubscribed)
    {
        // Clicking close clears edit mode, so an existing note goes back to read mode with
        // read-only fields.
        if(!string.IsNullOrEmpty(PropertyNoteId))
        {
        __builder.OpenElement(29, "div");
        __builder.AddAttribute(30, "class", "action-button close " + (ReadMode ? "read-mode" : ""));
        __builder.AddAttribute(31, "style", $"bottom: calc({ScreenOffsetProvider.Bottom}px + 5px);");
        __builder.AddAttribute(32, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, SwitchOffEditMode));
        __builder.AddAttribute(33, "ontouchstart", "onRippleEffectTouchStartListener(event, true)");
        __builder.AddAttribute(34, "b-kg7mx5qzei");
        __builder.CloseElement();
        }

        __builder.OpenElement(35, "div");
        // One button covers three actions: it unlocks editing in read mode, saves an update for an
        // existing note being edited, and otherwise creates a note.
        __builder.AddAttribute(36, "class", "action-button " + (ReadMode ? "read-mode" : ""));
        __builder.AddAttribute(37, "style", $"bottom: calc({ScreenOffsetProvider.Bottom}px + 5px);");
        __builder.AddAttribute(38, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, OnActionButtonClickedAsync));
        __builder.AddAttribute(39, "ontouchstart", "onRippleEffectTouchStartListener(event, true)");
        __builder.AddAttribute(40, "b-kg7mx5qzei");
        __builder.CloseElement();
        
    }
    __builder.CloseElement();
    __builder.AddMarkupContent(41, "\n\n");
    // The green border on the input and the text area applies only while the container carries the
    // edit-mode class.
    __builder.AddMarkupContent(42, "<style b-kg7mx5qzei>\n    body {\n        background: white;\n    }\n    \n    .create-property-note-container.edit-mode .farm-input-container > input,\n    .create-property-note-container.edit-mode .farm-input-container > textarea {\n        border: 1px solid #008353;\n    }\n</style>");
        }
    }
}
#pragma warning restore CA1050
#pragma warning restore CS0414
#pragma warning restore CS0169
