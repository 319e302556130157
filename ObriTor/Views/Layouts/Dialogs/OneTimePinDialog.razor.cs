/*
 * Shows a MudBlazor dialog whose title, body and actions are RenderFragment lambdas handed to
 * MudDialog, each writing into its own builder. The body holds four integer fields with fixed
 * values and labels, and each one is built by the same helper. Clicking a button acts on the
 * cascaded dialog instance: Cancel dismisses the dialog, and Delete closes it with an Ok result
 * that the opener can await.
 */
using System.ComponentModel;
using System.Text.Json;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using Newtonsoft.Json;

namespace ObriTor.Views.Layouts.Dialogs;

/// <summary>
/// Same confirmation dialog as InputDialog: read-only server fields, a cancel and a delete action.
/// </summary>
public class OneTimePinDialog : ComponentBase
{
    /// <summary>
    /// SVG path markup passed as the MudIcon Icon value in the title.
    /// </summary>
    private const string DeleteIcon = "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M0 0h24v24H0V0z\" fill=\"none\"/><path d=\"M6 19c0 1.1.9 2 2 2h8c1.1 0 2-.9 2-2V7H6v12zm2.46-7.12l1.41-1.41L12 12.59l2.12-2.12 1.41 1.41L13.41 14l2.12 2.12-1.41 1.41L12 15.41l-2.12 2.12-1.41-1.41L10.59 14l-2.13-2.12zM15.5 4l-1-1h-5l-1 1H5v2h14V4z\"/>";

    /// <summary>
    /// Cascaded in by the host dialog; Cancel and DeleteServer call into it, so it must be set
    /// before either button is clicked.
    /// </summary>
    [CascadingParameter] private MudDialogInstance MudDialog { get; set; }

    private void Cancel() => MudDialog.Cancel();

    /// <summary>
    /// The Ok result carries the integer 0 as its data, while Cancel returns a cancelled result
    /// with no data.
    /// </summary>
    private void DeleteServer() => MudDialog.Close(DialogResult.Ok(0));

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudBlazor.MudDialog>(0);
        builder.AddAttribute(1, "TitleContent", (RenderFragment)(title =>
        {
            title.OpenComponent<MudText>(2);
            title.AddAttribute(3, "Typo", Typo.h6);
            title.AddAttribute(4, "ChildContent", (RenderFragment)(text =>
            {
                text.OpenComponent<MudIcon>(5);
                text.AddAttribute(6, "Icon", DeleteIcon);
                text.AddAttribute(7, "Class", "mr-3 mb-n1");
                text.CloseComponent();
                text.AddMarkupContent(8, "\r\n            Delete server?\r\n        ");
            }));
            title.CloseComponent();
        }));
        builder.AddAttribute(9, "DialogContent", (RenderFragment)(content =>
        {
            // Fields take blocks of four sequence numbers (10 to 13, 15 to 18, 20 to 23, 25 to
            // 28), and the whitespace markup sits on 14, 19 and 24 in between. Changing a field
            // means keeping these blocks apart.
            AddReadOnlyField(content, 10, 23, "Server ID");
            content.AddMarkupContent(14, "\r\n        ");
            AddReadOnlyField(content, 15, 1241, "Server Name");
            content.AddMarkupContent(19, "\r\n        ");
            AddReadOnlyField(content, 20, 1241, "Location");
            content.AddMarkupContent(24, "\r\n        ");
            AddReadOnlyField(content, 25, 124, "IP Address");
        }));
        builder.AddAttribute(29, "DialogActions", (RenderFragment)(actions =>
        {
            actions.OpenComponent<MudButton>(30);
            // Create binds the handler to this component, so Blazor re-renders it after the click.
            actions.AddAttribute(31, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Cancel));
            actions.AddAttribute(32, "ChildContent", (RenderFragment)(text =>
            {
                text.AddContent(33, "Cancel");
            }));
            actions.CloseComponent();
            actions.OpenComponent<MudButton>(34);
            actions.AddAttribute(35, "Color", Color.Error);
            actions.AddAttribute(36, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, DeleteServer));
            actions.AddAttribute(37, "ChildContent", (RenderFragment)(text =>
            {
                text.AddContent(38, "Delete");
            }));
            actions.CloseComponent();
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Writes one read-only MudTextField&lt;int&gt; using sequence for the component and sequence +
    /// 1 to + 3 for Value, Label and ReadOnly. For example, a call at 25 uses 25 to 28.
    /// </summary>
    private static void AddReadOnlyField(RenderTreeBuilder builder, int sequence, int value, string label)
    {
        builder.OpenComponent<MudTextField<int>>(sequence);
        builder.AddAttribute(sequence + 1, "Value", value);
        builder.AddAttribute(sequence + 2, "Label", label);
        builder.AddAttribute(sequence + 3, "ReadOnly", true);
        builder.CloseComponent();
    }
}
