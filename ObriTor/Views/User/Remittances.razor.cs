/*
 * Builds the user remittances page directly in C# as a render tree. It produces a page title, then
 * a MudBlazor grid of headed sections: three summary cards, a payment timeline and a tabbed
 * transactions area. BuildRenderTree lays out the sections and hands each one to a helper, either
 * by calling it inline inside a numbered region or by passing the method itself as a MudItem's
 * RenderFragment. The only shared state is the injected view model, whose Employees collection
 * feeds the agent data grid in the Pending tab; every other value shown is a literal in this code.
 */
using System;
using System.Linq.Expressions;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using ObriTor.Models;

namespace ObriTor.Views.User;

/// <summary>
/// Because this is a plain class rather than Razor markup, the Route attribute is what lets the
/// router match the path to this component.
/// </summary>
[Route("/user/remittances")]
public class Remittances : ComponentBase
{
    /// <summary>
    /// Set by dependency injection before the first render; the null! initializer only silences the
    /// nullable warning. Only AddAgentGrid reads it.
    /// </summary>
    [Inject] private ViewModels.RemittancesViewModel vm { get; set; } = null!;

    /// <summary>
    /// Blazor's diff matches frames between renders by their sequence numbers, so each number is a
    /// fixed literal tied to its call site and is never computed at runtime. Every nested lambda
    /// starts a new child builder, so numbering there can continue from the parent without
    /// clashing.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PageTitle>(0);
        // ChildContent is passed as a lambda; the lambda's builder argument writes the nested
        // content when the component renders it.
        builder.AddAttribute(1, "ChildContent", (RenderFragment)(title => title.AddContent(2, "Remittances")));
        builder.CloseComponent();

        builder.OpenComponent<MudGrid>(3);
        builder.AddAttribute(4, "ChildContent", (RenderFragment)(grid =>
        {
            // Heading calls use region sequences 5, 15 and 20, so each heading stays a distinct
            // frame even though AddHeading numbers its own frames from zero every time.
            AddHeading(grid, 5, "Remittances");

            grid.OpenComponent<MudItem>(6);
            grid.AddAttribute(7, "xs", 12);
            grid.AddAttribute(8, "ChildContent", (RenderFragment)(summary =>
            {
                summary.OpenComponent<MudGrid>(9);
                summary.AddAttribute(10, "Justify", Justify.FlexStart);
                summary.AddAttribute(11, "ChildContent", (RenderFragment)(cards =>
                {
                    // Each card gets its own region sequence (12, 13, 14) for the same reason as
                    // the headings.
                    AddSummaryCard(cards, 12, "Members", "Active Members", "53");
                    AddSummaryCard(cards, 13, "Agents", "Registered Agents", "53");
                    AddSummaryCard(cards, 14, "Remittances", "Total Remittances", "₱423,852.02");
                }));
                summary.CloseComponent();
            }));
            grid.CloseComponent();

            AddHeading(grid, 15, "Upcoming");

            grid.OpenComponent<MudItem>(16);
            grid.AddAttribute(17, "Class", "mt-4");
            grid.AddAttribute(18, "xs", 12);
            // The static method group converts directly to a RenderFragment, so the timeline is
            // built only when MudItem renders its content.
            grid.AddAttribute(19, "ChildContent", (RenderFragment)AddTimeline);
            grid.CloseComponent();

            AddHeading(grid, 20, "Transactions");

            grid.OpenComponent<MudItem>(21);
            grid.AddAttribute(22, "xs", 12);
            // AddTransactions must be an instance method, since the grid inside it reads the
            // injected vm.
            grid.AddAttribute(23, "ChildContent", (RenderFragment)AddTransactions);
            grid.CloseComponent();

            grid.OpenComponent<MudItem>(24);
            grid.AddAttribute(25, "xs", 12);
            grid.CloseComponent();
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// OpenRegion starts a fresh sequence scope under the caller's number, which lets the inner
    /// frames restart at 0 without colliding with the caller's frames. The text parameter is
    /// captured by the ChildContent lambda and read when the h2 is rendered.
    /// </summary>
    private static void AddHeading(RenderTreeBuilder builder, int sequence, string text)
    {
        builder.OpenRegion(sequence);
        builder.OpenComponent<MudItem>(0);
        builder.AddAttribute(1, "Class", "mt-4");
        builder.AddAttribute(2, "xs", 12);
        builder.AddAttribute(3, "ChildContent", (RenderFragment)(item =>
        {
            item.OpenElement(4, "h2");
            item.AddContent(5, text);
            item.CloseElement();
        }));
        builder.CloseComponent();
        builder.CloseRegion();
    }

    /// <summary>
    /// Renders one summary tile as a full-width filled button containing two text blocks. The title
    /// and caption stack on top, and the value sits right-aligned below them. The region wrapper
    /// works the same way as in AddHeading.
    /// </summary>
    private static void AddSummaryCard(RenderTreeBuilder builder, int sequence, string title, string caption, string value)
    {
        builder.OpenRegion(sequence);
        builder.OpenComponent<MudItem>(0);
        // On a 12-column grid this gives three tiles per row on large screens, two on small ones
        // and one per row on the smallest.
        builder.AddAttribute(1, "lg", 4);
        builder.AddAttribute(2, "sm", 6);
        builder.AddAttribute(3, "xs", 12);
        builder.AddAttribute(4, "ChildContent", (RenderFragment)(item =>
        {
            item.OpenComponent<MudButton>(5);
            item.AddAttribute(6, "Variant", Variant.Filled);
            // Ripple and DropShadow are turned off so the button surface looks like a static card
            // rather than a clickable control.
            item.AddAttribute(7, "Ripple", false);
            item.AddAttribute(8, "DropShadow", false);
            item.AddAttribute(9, "Color", Color.Primary);
            item.AddAttribute(10, "FullWidth", true);
            item.AddAttribute(11, "Class", "rounded-lg pt-3 pb-3");
            item.AddAttribute(12, "ChildContent", (RenderFragment)(button =>
            {
                button.OpenComponent<MudStack>(13);
                button.AddAttribute(14, "Class", "d-flex flex-grow-1");
                button.AddAttribute(15, "ChildContent", (RenderFragment)(stack =>
                {
                    stack.OpenElement(16, "div");
                    stack.AddAttribute(17, "class", "d-flex flex-row");
                    stack.OpenComponent<MudStack>(18);
                    stack.AddAttribute(19, "Class", "d-flex flex-grow-1");
                    // Spacing 0 keeps the title and caption directly on top of each other.
                    stack.AddAttribute(20, "Spacing", 0);
                    stack.AddAttribute(21, "ChildContent", (RenderFragment)(labels =>
                    {
                        labels.OpenComponent<MudText>(22);
                        labels.AddAttribute(23, "Class", "d-flex flex-grow-1");
                        labels.AddAttribute(24, "Typo", Typo.h5);
                        labels.AddAttribute(25, "Color", Color.Secondary);
                        labels.AddAttribute(26, "Style", "margin: 0; font-size: 16pt");
                        labels.AddAttribute(27, "ChildContent", (RenderFragment)(text => text.AddContent(28, title)));
                        labels.CloseComponent();

                        labels.OpenComponent<MudText>(29);
                        labels.AddAttribute(30, "Class", "d-flex flex-grow-1");
                        labels.AddAttribute(31, "Typo", Typo.subtitle1);
                        labels.AddAttribute(32, "Color", Color.Secondary);
                        labels.AddAttribute(33, "Style", "margin: 0; font-size: 10pt");
                        labels.AddAttribute(34, "ChildContent", (RenderFragment)(text => text.AddContent(35, caption)));
                        labels.CloseComponent();
                    }));
                    stack.CloseComponent();
                    stack.CloseElement();

                    stack.OpenElement(36, "div");
                    // flex-row-reverse, together with Align.Right on the text, pushes the value to
                    // the right edge of the tile.
                    stack.AddAttribute(37, "class", "d-flex flex-row-reverse");
                    stack.OpenComponent<MudText>(38);
                    stack.AddAttribute(39, "Align", Align.Right);
                    stack.AddAttribute(40, "Typo", Typo.h4);
                    stack.AddAttribute(41, "Color", Color.Secondary);
                    stack.AddAttribute(42, "style", "margin: 0; font-weight: bolder");
                    stack.AddAttribute(43, "Col", true);
                    stack.AddAttribute(44, "ChildContent", (RenderFragment)(text => text.AddContent(45, value)));
                    stack.CloseComponent();
                    stack.CloseElement();
                }));
                button.CloseComponent();
            }));
            item.CloseComponent();
        }));
        builder.CloseComponent();
        builder.CloseRegion();
    }

    /// <summary>
    /// Renders a start-aligned timeline with a single upcoming item first, then two
    /// completed-payment items appended below it in the same ChildContent.
    /// </summary>
    private static void AddTimeline(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudTimeline>(0);
        builder.AddAttribute(1, "TimelineAlign", TimelineAlign.Start);
        builder.AddAttribute(2, "TimelinePosition", TimelinePosition.Right);
        builder.AddAttribute(3, "ChildContent", (RenderFragment)(timeline =>
        {
            timeline.OpenComponent<MudTimelineItem>(4);
            timeline.AddAttribute(5, "Color", Color.Primary);
            timeline.AddAttribute(6, "Elevation", 0);
            timeline.AddAttribute(7, "Variant", Variant.Filled);
            timeline.AddAttribute(8, "ChildContent", (RenderFragment)(upcoming =>
            {
                upcoming.OpenComponent<MudPaper>(9);
                upcoming.AddAttribute(10, "Class", "mud-width-full rounded-lg pa-3");
                upcoming.AddAttribute(11, "Elevation", 0);
                upcoming.AddAttribute(12, "ChildContent", (RenderFragment)(paper =>
                {
                    paper.OpenComponent<MudStack>(13);
                    paper.AddAttribute(14, "Row", true);
                    paper.AddAttribute(15, "ChildContent", (RenderFragment)(row =>
                    {
                        row.OpenComponent<MudStack>(16);
                        row.AddAttribute(17, "ChildContent", (RenderFragment)(details =>
                        {
                            details.OpenComponent<MudText>(18);
                            details.AddAttribute(19, "Typo", Typo.h5);
                            details.AddAttribute(20, "ChildContent", (RenderFragment)(text => text.AddContent(21, "$248274")));
                            details.CloseComponent();

                            details.OpenComponent<MudText>(22);
                            details.AddAttribute(23, "Typo", Typo.subtitle1);
                            details.AddAttribute(24, "ChildContent", (RenderFragment)(text => text.AddContent(25, "Month of June")));
                            details.CloseComponent();
                        }));
                        row.CloseComponent();

                        row.OpenComponent<MudSpacer>(26);
                        row.CloseComponent();

                        // MudSpacer takes the free width in the row, which pushes this button to
                        // the far right of the paper.
                        row.OpenComponent<MudButton>(27);
                        row.AddAttribute(28, "Variant", Variant.Filled);
                        row.AddAttribute(29, "Color", Color.Primary);
                        row.AddAttribute(30, "DropShadow", false);
                        // With Href set, the button renders as a link that navigates to the
                        // agent-finding page instead of raising a click handler.
                        row.AddAttribute(31, "Href", "/user/remittances/find-agents");
                        row.AddAttribute(32, "Class", "align-self-center mr-2");
                        row.AddAttribute(33, "ChildContent", (RenderFragment)(text => text.AddContent(34, "Pay Now")));
                        row.CloseComponent();
                    }));
                    paper.CloseComponent();
                }));
                upcoming.CloseComponent();
            }));
            timeline.CloseComponent();

            // Region sequences 35 and 36 follow the last literal (34) used in this lambda, so they
            // stay unique among its frames.
            AddCompletedPayment(timeline, 35, "Payment Completed (May 2023)");
            AddCompletedPayment(timeline, 36, "Payment Completed (April 2023)");
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Adds one small filled timeline dot with a success alert carrying the given text. Called once
    /// per completed month, each time with its own region sequence.
    /// </summary>
    private static void AddCompletedPayment(RenderTreeBuilder builder, int sequence, string text)
    {
        builder.OpenRegion(sequence);
        builder.OpenComponent<MudTimelineItem>(0);
        builder.AddAttribute(1, "Variant", Variant.Filled);
        builder.AddAttribute(2, "Elevation", 0);
        builder.AddAttribute(3, "Size", Size.Small);
        // The alert goes into the ItemContent slot of the timeline item rather than ChildContent.
        builder.AddAttribute(4, "ItemContent", (RenderFragment)(item =>
        {
            item.OpenComponent<MudAlert>(5);
            item.AddAttribute(6, "Variant", Variant.Filled);
            // The inline background colour overrides the colour that Severity.Success would
            // otherwise give the alert.
            item.AddAttribute(7, "Style", "background-color: #3fada2");
            item.AddAttribute(8, "Severity", Severity.Success);
            item.AddAttribute(9, "ChildContent", (RenderFragment)(alert => alert.AddContent(10, text)));
            item.CloseComponent();
        }));
        builder.CloseComponent();
        builder.CloseRegion();
    }

    /// <summary>
    /// Renders two tabs. Pending hosts the agent data grid through a method-group RenderFragment,
    /// and Completed holds a single text line.
    /// </summary>
    private void AddTransactions(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudTabs>(0);
        builder.AddAttribute(1, "Elevation", 2);
        builder.AddAttribute(2, "Rounded", true);
        builder.AddAttribute(3, "ApplyEffectsToContainer", true);
        builder.AddAttribute(4, "ChildContent", (RenderFragment)(tabs =>
        {
            tabs.OpenComponent<MudTabPanel>(5);
            tabs.AddAttribute(6, "Text", "Pending");
            tabs.AddAttribute(7, "ChildContent", (RenderFragment)AddAgentGrid);
            tabs.CloseComponent();

            tabs.OpenComponent<MudTabPanel>(8);
            tabs.AddAttribute(9, "Text", "Completed");
            tabs.AddAttribute(10, "ChildContent", (RenderFragment)(panel =>
            {
                panel.OpenComponent<MudText>(11);
                panel.AddAttribute(12, "ChildContent", (RenderFragment)(text => text.AddContent(13, "Completed")));
                panel.CloseComponent();
            }));
            tabs.CloseComponent();
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Binds vm.Employees to a data grid of Agent rows with filtering, sorting and grouping all
    /// turned off. Each column reads a value through an expression over the row's Agent, and a
    /// final template column draws a rating and a button per row.
    /// </summary>
    private void AddAgentGrid(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudDataGrid<Agent>>(0);
        builder.AddAttribute(1, "Class", "mud-width-full rounded-lg");
        // Read on every render of this fragment, so the grid sees whatever collection the view
        // model holds at that moment.
        builder.AddAttribute(2, "Items", vm.Employees);
        builder.AddAttribute(3, "Filterable", false);
        builder.AddAttribute(4, "SortMode", SortMode.None);
        builder.AddAttribute(5, "Groupable", false);
        builder.AddAttribute(6, "Columns", (RenderFragment)(columns =>
        {
            columns.OpenComponent<PropertyColumn<Agent, string>>(7);
            columns.AddAttribute(8, "Property", (Expression<Func<Agent, string>>)(employee => employee.Name));
            columns.CloseComponent();

            columns.OpenComponent<PropertyColumn<Agent, string>>(9);
            columns.AddAttribute(10, "Property", (Expression<Func<Agent, string>>)(employee => employee.Position));
            columns.CloseComponent();

            columns.OpenComponent<PropertyColumn<Agent, int>>(11);
            // YearsEmployed is an int, which is why this column's value type is int rather than
            // string.
            columns.AddAttribute(12, "Property", (Expression<Func<Agent, int>>)(employee => employee.YearsEmployed));
            columns.AddAttribute(13, "Title", "Years Employed");
            columns.CloseComponent();

            columns.OpenComponent<PropertyColumn<Agent, int>>(14);
            columns.AddAttribute(15, "Property", (Expression<Func<Agent, int>>)(employee => employee.Salary));
            // The "C" format shows the int as currency using the current culture's symbol and
            // rules.
            columns.AddAttribute(16, "Format", "C");
            columns.CloseComponent();

            columns.OpenComponent<PropertyColumn<Agent, int>>(17);
            // The value is computed per row from two properties, e.g. Salary 2500 and
            // YearsEmployed 4 give 10000, shown as currency. Because the expression is not a
            // single property, the column's title is set explicitly.
            columns.AddAttribute(18, "Property", (Expression<Func<Agent, int>>)(employee => employee.Salary * employee.YearsEmployed));
            columns.AddAttribute(19, "Title", "Total Earned");
            columns.AddAttribute(20, "Format", "C");
            columns.CloseComponent();

            columns.OpenComponent<TemplateColumn<Agent>>(21);
            columns.AddAttribute(22, "CellClass", "d-flex justify-end");
            // The template is a function from each row's CellContext to a RenderFragment, so
            // context.Item is the Agent for the row being drawn.
            columns.AddAttribute(23, "CellTemplate", (RenderFragment<CellContext<Agent>>)(context => cell =>
            {
                cell.OpenComponent<MudStack>(24);
                cell.AddAttribute(25, "Row", true);
                cell.AddAttribute(26, "ChildContent", (RenderFragment)(row =>
                {
                    row.OpenComponent<MudRating>(27);
                    row.AddAttribute(28, "Size", Size.Small);
                    // Only SelectedValue is passed, with no change callback, so the stars show the
                    // row's Rating and nothing here receives edits.
                    row.AddAttribute(29, "SelectedValue", context.Item.Rating);
                    row.CloseComponent();

                    row.OpenComponent<MudButton>(30);
                    row.AddAttribute(31, "Size", Size.Small);
                    row.AddAttribute(32, "Variant", Variant.Filled);
                    row.AddAttribute(33, "Color", Color.Primary);
                    row.AddAttribute(34, "ChildContent", (RenderFragment)(text => text.AddContent(35, "Hire")));
                    row.CloseComponent();
                }));
                cell.CloseComponent();
            }));
            columns.CloseComponent();
        }));
        builder.CloseComponent();
    }
}
