/*
 * A routed Blazor page that draws a membership application wizard by hand with RenderTreeBuilder.
 * It stacks three full-width rows: a horizontal timeline numbering steps 1 to 5, the form for the
 * current step, and a Back/Next button bar. Every branch reads the injected view model's Step, and
 * the buttons hand navigation to that view model. The page subscribes to the view model's
 * PropertyChanged when initialized and unsubscribes on Dispose, so each change re-renders the
 * page. Step 6 shows a completion dialog, hides the timeline and the Back button, and relabels
 * Next.
 */
using System;
using System.ComponentModel;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using ObriTor.ViewModels;
using ObriTor.Views.Layouts.Dialogs;
using ObriTor.Views.Layouts.Forms;

namespace ObriTor.Views.User;

[Route("/user/membershipapplication")]
public class MembershipApplication : ComponentBase, IDisposable
{
    /// <summary>
    /// Blazor injects this before OnInitialized runs, so the subscription there can use it; all
    /// rendering decisions come from vm.Step.
    /// </summary>
    [Inject] public MembershipApplicationViewModel vm { get; set; }

    /// <summary>
    /// A form can move the steps too (choosing an agent opens Payment), so the page renders again
    /// whenever the view model changes.
    /// </summary>
    protected override void OnInitialized() => vm.PropertyChanged += OnViewModelChanged;

    /// <summary>
    /// StateHasChanged must run on the component's dispatcher, and InvokeAsync puts it there even
    /// when the event is raised elsewhere; the returned task is not awaited.
    /// </summary>
    private void OnViewModelChanged(object sender, PropertyChangedEventArgs e) => InvokeAsync(StateHasChanged);

    /// <summary>
    /// Detaches the same handler OnInitialized attached, so the view model stops calling into this
    /// page once it is gone.
    /// </summary>
    public void Dispose() => vm.PropertyChanged -= OnViewModelChanged;

    /// <summary>
    /// SVG path markup passed to MudButton as StartIcon (Back) and EndIcon (Next).
    /// </summary>
    private const string BackIcon = "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M20 11H7.83l5.59-5.59L12 4l-8 8 8 8 1.41-1.41L7.83 13H20v-2z\"/>";
    private const string NextIcon = "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M12 4l-1.41 1.41L16.17 11H4v2h12.17l-5.58 5.59L12 20l8-8z\"/>";
    private const string StepDotStyle = "font-weight: bold; font-size: 15pt";

    /// <summary>
    /// Entry i is the title of step i + 1, so these five titles give timeline steps 1 to 5; step 6
    /// has no title and no timeline item.
    /// </summary>
    private static readonly string[] StepTitles =
    {
        "Personal Information",
        "Beneficiaries",
        "Requirements",
        "Find Agent",
        "Payment"
    };

    /// <summary>
    /// Each RenderFragment lambda writes into its own builder scope, which is why sequence numbers
    /// restart at 0 inside nested fragments; the literals must stay constant per call site so
    /// Blazor can diff renders.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudGrid>(0);
        builder.AddAttribute(1, "Justify", Justify.Center);
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(grid =>
        {
            grid.OpenComponent<MudItem>(3);
            grid.AddAttribute(4, "xs", 12);
            grid.AddAttribute(5, "ChildContent", (RenderFragment)RenderTimeline);
            grid.CloseComponent();

            grid.OpenComponent<MudItem>(6);
            grid.AddAttribute(7, "xs", 12);
            grid.AddAttribute(8, "ChildContent", (RenderFragment)RenderCurrentStep);
            grid.CloseComponent();

            grid.OpenComponent<MudItem>(9);
            grid.AddAttribute(10, "xs", 12);
            grid.AddAttribute(11, "ChildContent", (RenderFragment)RenderNavigation);
            grid.CloseComponent();
        }));
        builder.CloseComponent();
    }

    private void RenderTimeline(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudTimeline>(0);
        builder.AddAttribute(1, "TimelineOrientation", TimelineOrientation.Horizontal);
        builder.AddAttribute(2, "TimelinePosition", TimelinePosition.Start);
        builder.AddAttribute(3, "ChildContent", (RenderFragment)(timeline =>
        {
            // From step 6 on, the timeline renders empty instead of showing six items.
            if (vm.Step < 6)
            {
                for (var index = 0; index < StepTitles.Length; index++)
                {
                    // The step number is passed as a parameter, so each item's lambdas capture
                    // their own value rather than the shared loop variable.
                    RenderStepItem(timeline, index + 1, StepTitles[index]);
                }
            }
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Only the item whose number equals vm.Step gets Color.Primary; for example with Step 3 the
    /// third dot is highlighted and the rest keep the component's default colour.
    /// </summary>
    private void RenderStepItem(RenderTreeBuilder builder, int step, string title)
    {
        builder.OpenComponent<MudTimelineItem>(0);
        if (vm.Step == step)
        {
            builder.AddAttribute(1, "Color", Color.Primary);
        }
        builder.AddAttribute(2, "Size", Size.Medium);
        builder.AddAttribute(3, "ItemDot", (RenderFragment)(dot =>
        {
            dot.OpenComponent<MudText>(0);
            dot.AddAttribute(1, "Style", StepDotStyle);
            dot.AddAttribute(2, "ChildContent", (RenderFragment)(text => text.AddContent(0, step.ToString())));
            dot.CloseComponent();
        }));
        builder.AddAttribute(4, "ItemContent", (RenderFragment)(content =>
        {
            content.OpenComponent<MudText>(0);
            content.AddAttribute(1, "Align", Align.Center);
            content.AddAttribute(2, "ChildContent", (RenderFragment)(text => text.AddContent(0, title)));
            content.CloseComponent();
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Each branch opens its component at a distinct sequence number, so a step change is diffed as
    /// a different component. Any Step outside 1 to 6 leaves this row empty.
    /// </summary>
    private void RenderCurrentStep(RenderTreeBuilder builder)
    {
        if (vm.Step == 1)
        {
            builder.OpenComponent<MembershipForm>(0);
            builder.CloseComponent();
        }
        else if (vm.Step == 2)
        {
            // Step 2 is the only step whose form is wrapped with a heading, placed in a centered
            // stack above BeneficiariesForm.
            builder.OpenComponent<MudStack>(1);
            builder.AddAttribute(2, "Justify", (Justify?)Justify.Center);
            builder.AddAttribute(3, "ChildContent", (RenderFragment)(stack =>
            {
                stack.OpenComponent<MudText>(0);
                stack.AddAttribute(1, "Typo", Typo.h6);
                stack.AddAttribute(2, "Align", Align.Center);
                stack.AddAttribute(3, "Class", "mt-4 mb-4");
                stack.AddAttribute(4, "ChildContent", (RenderFragment)(text => text.AddContent(0, "Beneficiaries")));
                stack.CloseComponent();

                stack.OpenComponent<BeneficiariesForm>(5);
                stack.CloseComponent();
            }));
            builder.CloseComponent();
        }
        else if (vm.Step == 3)
        {
            builder.OpenComponent<RequirementsForm>(4);
            builder.CloseComponent();
        }
        else if (vm.Step == 4)
        {
            builder.OpenComponent<AgentsForm>(5);
            builder.CloseComponent();
        }
        else if (vm.Step == 5)
        {
            builder.OpenComponent<PaymentForm>(6);
            builder.CloseComponent();
        }
        else if (vm.Step == 6)
        {
            builder.OpenComponent<CompletionDialog>(7);
            builder.CloseComponent();
        }
    }

    /// <summary>
    /// Three columns of 3, 6 and 3 out of 12: Back on the left, an empty spacer that grows, and
    /// Next right-aligned via flex-row-reverse.
    /// </summary>
    private void RenderNavigation(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudGrid>(0);
        builder.AddAttribute(1, "Class", "d-flex mb-10");
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(grid =>
        {
            grid.OpenComponent<MudItem>(0);
            grid.AddAttribute(1, "xs", 3);
            grid.AddAttribute(2, "Class", "d-flex flex-row");
            grid.AddAttribute(3, "ChildContent", (RenderFragment)(item =>
            {
                // Back is hidden on the completion step; on other steps, including step 1, the
                // click goes straight to vm.GoToPrevious.
                if (vm.Step < 6)
                {
                    item.OpenComponent<MudButton>(0);
                    item.AddAttribute(1, "Style", "height: 46px;");
                    item.AddAttribute(2, "Class", "mt-3");
                    item.AddAttribute(3, "DropShadow", false);
                    item.AddAttribute(4, "Variant", Variant.Text);
                    item.AddAttribute(5, "StartIcon", BackIcon);
                    item.AddAttribute(6, "FullWidth", true);
                    // Creating the callback with this as receiver makes Blazor re-render this page
                    // after the handler, in addition to the PropertyChanged path.
                    item.AddAttribute(7, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, vm.GoToPrevious));
                    item.AddAttribute(8, "ChildContent", (RenderFragment)(text => text.AddContent(0, "Back")));
                    item.CloseComponent();
                }
            }));
            grid.CloseComponent();

            grid.OpenComponent<MudItem>(4);
            grid.AddAttribute(5, "xs", 6);
            grid.AddAttribute(6, "Class", "d-flex flex-column flex-grow-1");
            grid.CloseComponent();

            grid.OpenComponent<MudItem>(7);
            grid.AddAttribute(8, "xs", 3);
            grid.AddAttribute(9, "Class", "d-flex flex-row-reverse");
            grid.AddAttribute(10, "ChildContent", (RenderFragment)(item =>
            {
                // Next is rendered on every step; only its label changes, and vm.GoToNext decides
                // what each click does.
                item.OpenComponent<MudButton>(0);
                item.AddAttribute(1, "Style", "height: 46px;");
                item.AddAttribute(2, "Class", "mt-3");
                item.AddAttribute(3, "DropShadow", false);
                item.AddAttribute(4, "Variant", Variant.Filled);
                item.AddAttribute(5, "Color", Color.Primary);
                item.AddAttribute(6, "EndIcon", NextIcon);
                item.AddAttribute(7, "FullWidth", true);
                item.AddAttribute(8, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, vm.GoToNext));
                item.AddAttribute(9, "ChildContent", (RenderFragment)RenderNextLabel);
                item.CloseComponent();
            }));
            grid.CloseComponent();
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Step 6 gives "Go to Dashboard", step 5 "Finish", and every other value, including 1 to 4 or
    /// an out-of-range step, gives "Next".
    /// </summary>
    private void RenderNextLabel(RenderTreeBuilder builder)
    {
        string label;
        if (vm.Step == 6)
        {
            label = "Go to Dashboard";
        }
        else if (vm.Step == 5)
        {
            label = "Finish";
        }
        else
        {
            label = "Next";
        }

        builder.OpenComponent<MudText>(0);
        builder.AddAttribute(1, "ChildContent", (RenderFragment)(text => text.AddContent(0, label)));
        builder.CloseComponent();
    }
}
