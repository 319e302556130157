/*
 * Renders the admin dashboard page at /admin/dashboard entirely in C# through BuildRenderTree
 * rather than Razor markup. The page is a MudGrid with three heading and content pairs: four
 * clickable stat cards, a line chart and a bar chart, and a data grid of Agent rows. Chart data
 * and grid rows come from the injected DashboardViewModel, while the stat card figures are literal
 * strings. Each helper wraps its output in OpenRegion and CloseRegion so it can number its own
 * frames from zero, which lets one fragment call the same helper several times without sequence
 * numbers colliding.
 */
using System;
using System.Linq.Expressions;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using ObriTor.Models;

namespace ObriTor.Views.Admin;

[Route("/admin/dashboard")]
public class Dashboard : ComponentBase
{
    /// <summary>
    /// Filled by dependency injection before the first render. RenderCharts and
    /// RenderRecentActivity read Series, XAxisLabels, Options and Employees from it each time they
    /// run, so the view model must be registered as a service.
    /// </summary>
    [Inject] private ViewModels.DashboardViewModel vm { get; set; }

    /// <summary>
    /// The sequence numbers passed to the builder are fixed literals for each code location, so
    /// Blazor's diff can match frames between renders. They must not be computed from loop counters
    /// or data. The grid's content is a nested RenderFragment whose builder starts numbering from 0
    /// again.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PageTitle>(0);
        builder.AddAttribute(1, "ChildContent", (RenderFragment)(title => title.AddContent(0, "Dashboard")));
        builder.CloseComponent();

        builder.OpenComponent<MudGrid>(2);
        builder.AddAttribute(3, "ChildContent", (RenderFragment)(grid =>
        {
            // Region numbers 0 to 5 keep the frame numbering inside each helper separate. The
            // calls can be reordered as long as each one keeps a distinct literal.
            AddHeading(grid, 0, "Dashboard");
            AddFullWidthItem(grid, 1, RenderStatCards);
            AddHeading(grid, 2, "Reports Overview");
            AddFullWidthItem(grid, 3, RenderCharts);
            AddHeading(grid, 4, "Recent Activity");
            AddFullWidthItem(grid, 5, RenderRecentActivity);
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Emits a full-width MudItem (xs 12) that holds an h2, with the mt-4 class adding space above
    /// each section.
    /// </summary>
    private static void AddHeading(RenderTreeBuilder builder, int region, string text)
    {
        builder.OpenRegion(region);
        builder.OpenComponent<MudItem>(0);
        builder.AddAttribute(1, "Class", "mt-4");
        builder.AddAttribute(2, "xs", 12);
        builder.AddAttribute(3, "ChildContent", (RenderFragment)(item =>
        {
            item.OpenElement(0, "h2");
            item.AddContent(1, text);
            item.CloseElement();
        }));
        builder.CloseComponent();
        builder.CloseRegion();
    }

    /// <summary>
    /// Places any fragment in a full-width grid cell. The fragment is passed as a method group, so
    /// it runs against the MudItem's nested builder.
    /// </summary>
    private static void AddFullWidthItem(RenderTreeBuilder builder, int region, RenderFragment content)
    {
        builder.OpenRegion(region);
        builder.OpenComponent<MudItem>(0);
        builder.AddAttribute(1, "xs", 12);
        builder.AddAttribute(2, "ChildContent", content);
        builder.CloseComponent();
        builder.CloseRegion();
    }

    /// <summary>
    /// Each card links to a management page. The Remittances and Transactions cards share the same
    /// href.
    /// </summary>
    private void RenderStatCards(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudGrid>(0);
        builder.AddAttribute(1, "ChildContent", (RenderFragment)(cards =>
        {
            AddStatCard(cards, 0, "Members", "Active Members", "53", "/admin/members-management");
            AddStatCard(cards, 1, "Agents", "Registered Agents", "53", "/admin/agents-management");
            AddStatCard(cards, 2, "Remittances", "Total Remittances", "₱423,852.02", "/admin/remittances");
            AddStatCard(cards, 3, "Transactions", "Total Transactions", "12,353", "/admin/remittances");
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// The breakpoints show four cards per row on large screens (lg 3 of 12), two on small screens
    /// (sm 6) and one on extra-small screens (xs 12). The whole card is a filled MudButton with an
    /// Href, so a click anywhere on it navigates. Ripple and DropShadow are turned off so it
    /// renders as a flat tile. Inside, the title and caption stack in one row, and the value sits
    /// below them in a row-reverse div so it aligns to the right.
    /// </summary>
    private static void AddStatCard(RenderTreeBuilder builder, int region, string title, string caption, string value, string href)
    {
        builder.OpenRegion(region);
        builder.OpenComponent<MudItem>(0);
        builder.AddAttribute(1, "lg", 3);
        builder.AddAttribute(2, "sm", 6);
        builder.AddAttribute(3, "xs", 12);
        builder.AddAttribute(4, "ChildContent", (RenderFragment)(item =>
        {
            item.OpenComponent<MudButton>(0);
            item.AddAttribute(1, "Variant", Variant.Filled);
            item.AddAttribute(2, "Ripple", false);
            item.AddAttribute(3, "DropShadow", false);
            item.AddAttribute(4, "Color", Color.Primary);
            item.AddAttribute(5, "FullWidth", true);
            item.AddAttribute(6, "Class", "rounded-lg pt-3 pb-3");
            item.AddAttribute(7, "Href", href);
            item.AddAttribute(8, "ChildContent", (RenderFragment)(button =>
            {
                button.OpenComponent<MudStack>(0);
                button.AddAttribute(1, "Class", "d-flex flex-grow-1");
                button.AddAttribute(2, "ChildContent", (RenderFragment)(stack =>
                {
                    stack.OpenElement(0, "div");
                    stack.AddAttribute(1, "class", "d-flex flex-row");
                    stack.OpenComponent<MudStack>(2);
                    stack.AddAttribute(3, "Class", "d-flex flex-grow-1");
                    stack.AddAttribute(4, "Spacing", 0);
                    stack.AddAttribute(5, "ChildContent", (RenderFragment)(labels =>
                    {
                        AddLabel(labels, 0, title, Typo.h5, "margin: 0; font-size: 16pt");
                        AddLabel(labels, 1, caption, Typo.subtitle1, "margin: 0; font-size: 10pt");
                    }));
                    stack.CloseComponent();
                    stack.CloseElement();

                    // Numbering continues at 6 rather than restarting because this is the same
                    // fragment and builder as the first div, which already uses 0 to 5.
                    stack.OpenElement(6, "div");
                    stack.AddAttribute(7, "class", "d-flex flex-row-reverse");
                    stack.OpenComponent<MudText>(8);
                    stack.AddAttribute(9, "Align", Align.Right);
                    stack.AddAttribute(10, "Typo", Typo.h4);
                    stack.AddAttribute(11, "Color", Color.Secondary);
                    stack.AddAttribute(12, "style", "margin: 0; font-weight: bolder");
                    stack.AddAttribute(13, "Col", true);
                    stack.AddAttribute(14, "ChildContent", (RenderFragment)(number => number.AddContent(0, value)));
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
    /// The style string replaces MudText's default margin and font size, for example 16pt for a
    /// card title and 10pt for its caption.
    /// </summary>
    private static void AddLabel(RenderTreeBuilder builder, int region, string text, Typo typo, string style)
    {
        builder.OpenRegion(region);
        builder.OpenComponent<MudText>(0);
        builder.AddAttribute(1, "Class", "d-flex flex-grow-1");
        builder.AddAttribute(2, "Typo", typo);
        builder.AddAttribute(3, "Color", Color.Secondary);
        builder.AddAttribute(4, "Style", style);
        builder.AddAttribute(5, "ChildContent", (RenderFragment)(label => label.AddContent(0, text)));
        builder.CloseComponent();
        builder.CloseRegion();
    }

    /// <summary>
    /// Both charts bind to the same view model series, labels and options, so they plot the same
    /// data once as lines and once as bars.
    /// </summary>
    private void RenderCharts(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudGrid>(0);
        builder.AddAttribute(1, "ChildContent", (RenderFragment)(charts =>
        {
            AddChart(charts, 0, ChartType.Line);
            AddChart(charts, 1, ChartType.Bar);
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Half width from the md breakpoint upward (md 6), and full width below it.
    /// </summary>
    private void AddChart(RenderTreeBuilder builder, int region, ChartType chartType)
    {
        builder.OpenRegion(region);
        builder.OpenComponent<MudItem>(0);
        builder.AddAttribute(1, "xs", 12);
        builder.AddAttribute(2, "md", 6);
        builder.AddAttribute(3, "ChildContent", (RenderFragment)(item =>
        {
            item.OpenComponent<MudPaper>(0);
            item.AddAttribute(1, "Style", "padding: 13px;");
            item.AddAttribute(2, "ChildContent", (RenderFragment)(paper =>
            {
                paper.OpenComponent<MudChart>(0);
                paper.AddAttribute(1, "ChartType", chartType);
                paper.AddAttribute(2, "ChartSeries", vm.Series);
                paper.AddAttribute(3, "XAxisLabels", vm.XAxisLabels);
                paper.AddAttribute(4, "Width", "100%");
                paper.AddAttribute(5, "ChartOptions", vm.Options);
                paper.CloseComponent();
            }));
            item.CloseComponent();
        }));
        builder.CloseComponent();
        builder.CloseRegion();
    }

    /// <summary>
    /// Filtering, sorting and grouping are all disabled, so the grid lists vm.Employees in the
    /// order the view model supplies them.
    /// </summary>
    private void RenderRecentActivity(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudDataGrid<Agent>>(0);
        builder.AddAttribute(1, "Class", "mud-width-full rounded-lg");
        builder.AddAttribute(2, "Items", vm.Employees);
        builder.AddAttribute(3, "Filterable", false);
        builder.AddAttribute(4, "SortMode", SortMode.None);
        builder.AddAttribute(5, "Groupable", false);
        builder.AddAttribute(6, "Columns", (RenderFragment)(columns =>
        {
            AddPropertyColumn<string>(columns, 0, employee => employee.Name);
            AddPropertyColumn<string>(columns, 1, employee => employee.Position);
            AddPropertyColumn<int>(columns, 2, employee => employee.YearsEmployed, title: "Years Employed");
            AddPropertyColumn<int>(columns, 3, employee => employee.Salary, format: "C");
            // This column is computed per row. For example, a Salary of 40000 with YearsEmployed
            // of 3 gives 120000, which the "C" format shows as currency in the current culture. It
            // gets an explicit title because the expression is not a single property.
            AddPropertyColumn<int>(columns, 4, employee => employee.Salary * employee.YearsEmployed, title: "Total Earned", format: "C");

            columns.OpenComponent<TemplateColumn<Agent>>(5);
            columns.AddAttribute(6, "CellClass", "d-flex justify-end");
            // CellTemplate is a RenderFragment<CellContext<Agent>>. The outer lambda receives the
            // row's context, and the inner lambda renders with it, so context.Item is that row's
            // Agent. Its Rating sets the stars shown next to the Hire button.
            columns.AddAttribute(7, "CellTemplate", (RenderFragment<CellContext<Agent>>)(context => cell =>
            {
                cell.OpenComponent<MudStack>(0);
                cell.AddAttribute(1, "Row", true);
                cell.AddAttribute(2, "ChildContent", (RenderFragment)(row =>
                {
                    row.OpenComponent<MudRating>(0);
                    row.AddAttribute(1, "Size", Size.Small);
                    row.AddAttribute(2, "SelectedValue", context.Item.Rating);
                    row.CloseComponent();

                    row.OpenComponent<MudButton>(3);
                    row.AddAttribute(4, "Size", Size.Small);
                    row.AddAttribute(5, "Variant", Variant.Filled);
                    row.AddAttribute(6, "Color", Color.Primary);
                    row.AddAttribute(7, "ChildContent", (RenderFragment)(hire => hire.AddContent(0, "Hire")));
                    row.CloseComponent();
                }));
                cell.CloseComponent();
            }));
            columns.CloseComponent();
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// When title or format is null, that attribute is left out entirely and the column keeps its
    /// own default. Sequence numbers 2 and 3 remain fixed literals, so the diff stays stable even
    /// when one of them is skipped.
    /// </summary>
    private static void AddPropertyColumn<TProperty>(RenderTreeBuilder builder, int region,
        Expression<Func<Agent, TProperty>> property, string title = null, string format = null)
    {
        builder.OpenRegion(region);
        builder.OpenComponent<PropertyColumn<Agent, TProperty>>(0);
        builder.AddAttribute(1, "Property", property);
        if (title != null)
        {
            builder.AddAttribute(2, "Title", title);
        }
        if (format != null)
        {
            builder.AddAttribute(3, "Format", format);
        }
        builder.CloseComponent();
        builder.CloseRegion();
    }
}
