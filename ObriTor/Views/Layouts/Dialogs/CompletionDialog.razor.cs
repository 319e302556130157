/*
 * Renders a fixed full-screen confirmation page: a centered stack that holds an image and a
 * heading with the message below. It has no parameters, state or events, and its hand-written
 * sequence numbers stay the same on every render, so Blazor can diff the tree.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using MudBlazor;

namespace ObriTor.Views.Layouts.Dialogs;

public class CompletionDialog : ComponentBase
{
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        // The div fills the viewport height and centers on both flex axes, so the stack sits
        // mid-screen at any window size.
        builder.AddAttribute(1, "style", "height: 100vh; display: flex; align-items: center; justify-content: center;");
        builder.OpenComponent<MudStack>(2);
        builder.AddAttribute(3, "AlignItems", (AlignItems?)AlignItems.Center);
        builder.AddAttribute(4, "ChildContent", (RenderFragment)(stack =>
        {
            stack.OpenComponent<MudImage>(5);
            stack.AddAttribute(6, "Src", "/resources/svgs/undraw_done_re_oak4.svg");
            stack.AddAttribute(7, "Style", "width: 300px");
            stack.AddAttribute(8, "Class", "ma-4");
            stack.CloseComponent();
            // Whitespace text node between the image and the heading.
            stack.AddMarkupContent(9, "\r\n        ");
            stack.OpenComponent<MudText>(10);
            stack.AddAttribute(11, "Typo", Typo.h4);
            stack.AddAttribute(12, "Align", Align.Center);
            stack.AddAttribute(13, "ChildContent", (RenderFragment)(text =>
            {
                text.AddContent(14, "Membership application is under review.");
            }));
            stack.CloseComponent();
        }));
        builder.CloseComponent();
        builder.CloseElement();
    }
}
