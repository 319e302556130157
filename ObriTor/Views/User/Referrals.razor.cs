/*
 * Renders the page at /user/referrals by writing the render tree in code instead of a Razor
 * template. BuildRenderTree lays out a page title, a heading, three centered rows of referral
 * cards and an agent table. It hands the card rows to RenderCardRow, which repeats
 * RenderReferralCard, and hands the table to RenderAgentTable, which binds to the injected view
 * model's Employees. Each helper writes only into the builder it is given, so sequence numbering
 * restarts inside every child fragment.
 */
using System;
using System.Linq.Expressions;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Routing;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using MudBlazor;
using ObriTor.Models;

namespace ObriTor.Views.User;

[Route("/user/referrals")]
public class Referrals : ComponentBase
{
    /// <summary>
    /// Supplies the Employees collection that the agent grid binds to. It is read each time the
    /// table fragment renders.
    /// </summary>
    [Inject]
    private ViewModels.ReferralsViewModel vm { get; set; }
    [Inject]
    private System.Net.Http.HttpClient Http { get; set; }

    /// <summary>
    /// Shared by every referral card's paper surface: flex layout aligned to the start and
    /// centered, full width, padding 8 on both axes, and large rounded corners.
    /// </summary>
    private const string CardClass = "d-flex align-start justify-center mud-width-full py-8 px-8 rounded-lg";

    /// <summary>
    /// Sequence numbers are fixed literals at each call site. Blazor's diffing matches frames
    /// between renders by these numbers, so they must stay constant and not be computed at runtime.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PageTitle>(0);
        builder.AddAttribute(1, "ChildContent", (RenderFragment)(title => title.AddContent(2, "Referrals")));
        builder.CloseComponent();

        builder.OpenComponent<MudGrid>(3);
        builder.AddAttribute(4, "ChildContent", (RenderFragment)(grid =>
        {
            grid.OpenComponent<MudItem>(5);
            grid.AddAttribute(6, "Class", "mt-4");
            grid.AddAttribute(7, "xs", 12);
            grid.AddAttribute(8, "ChildContent", (RenderFragment)(heading => heading.AddMarkupContent(9, "<h2>Referrals</h2>")));
            grid.CloseComponent();

            grid.OpenComponent<MudItem>(10);
            grid.AddAttribute(11, "xs", 12);
            grid.AddAttribute(12, "ChildContent", (RenderFragment)(rows =>
            {
                rows.OpenComponent<MudGrid>(13);
                rows.AddAttribute(14, "Justify", Justify.Center);
                rows.AddAttribute(15, "ChildContent", (RenderFragment)(rowGrid =>
                {
                    // The three rows use distinct sequences 16, 17 and 18. Card counts of 1, 2 and
                    // 4 give seven cards in total, widening down the page.
                    RenderCardRow(rowGrid, 16, 1);
                    RenderCardRow(rowGrid, 17, 2);
                    RenderCardRow(rowGrid, 18, 4);
                }));
                rows.CloseComponent();
            }));
            grid.CloseComponent();

            grid.OpenComponent<MudItem>(19);
            grid.AddAttribute(20, "xs", 12);
            // The method group converts to a RenderFragment. It stays an instance method because
            // it reads vm.
            grid.AddAttribute(21, "ChildContent", (RenderFragment)RenderAgentTable);
            grid.CloseComponent();
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Wraps the row in a region, so the inner numbers 0 to 5 are scoped to it and cannot clash
    /// with the caller's numbering. The caller's sequence identifies the region. A cardCount of
    /// zero or less leaves the inner grid empty.
    /// </summary>
    private static void RenderCardRow(RenderTreeBuilder builder, int sequence, int cardCount)
    {
        builder.OpenRegion(sequence);
        builder.OpenComponent<MudItem>(0);
        builder.AddAttribute(1, "xs", 12);
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(item =>
        {
            item.OpenComponent<MudGrid>(3);
            item.AddAttribute(4, "Justify", Justify.Center);
            item.AddAttribute(5, "ChildContent", (RenderFragment)(grid =>
            {
                // Each loop pass reuses the same sequence numbers inside RenderReferralCard. On
                // rerender the cards are therefore matched by position, since no key is set.
                for (var i = 0; i < cardCount; i++)
                {
                    RenderReferralCard(grid);
                }
            }));
            item.CloseComponent();
        }));
        builder.CloseComponent();
        builder.CloseRegion();
    }

    /// <summary>
    /// Each card is full width on extra-small screens and takes 3 of 12 columns from sm up. The
    /// four-card row therefore fills exactly 12 columns, and the one-card row stays centered. The
    /// avatar, name and email are fixed text, identical on every card.
    /// </summary>
    private static void RenderReferralCard(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudItem>(0);
        builder.AddAttribute(1, "xs", 12);
        builder.AddAttribute(2, "sm", 3);
        builder.AddAttribute(3, "ChildContent", (RenderFragment)(item =>
        {
            item.OpenComponent<MudPaper>(4);
            item.AddAttribute(5, "Class", CardClass);
            item.AddAttribute(6, "ChildContent", (RenderFragment)(paper =>
            {
                paper.OpenComponent<MudStack>(7);
                paper.AddAttribute(8, "AlignItems", (AlignItems?)AlignItems.Center);
                paper.AddAttribute(9, "Row", true);
                paper.AddAttribute(10, "ChildContent", (RenderFragment)(stack =>
                {
                    stack.OpenComponent<MudAvatar>(11);
                    // The avatar's inner fragment numbers from 0 again because it writes into its
                    // own child content.
                    stack.AddAttribute(12, "ChildContent", (RenderFragment)(avatar => { avatar.OpenComponent<MudImage>(0); avatar.AddAttribute(1, "Src", "images/profile.jpg"); avatar.CloseComponent(); }));
                    stack.AddAttribute(13, "Style", "width: 80px; height: 80px;");
                    stack.CloseComponent();

                    stack.OpenComponent<MudStack>(14);
                    stack.AddAttribute(15, "AlignItems", (AlignItems?)AlignItems.Start);
                    stack.AddAttribute(16, "Spacing", 0);
                    stack.AddAttribute(17, "ChildContent", (RenderFragment)(details =>
                    {
                        details.OpenComponent<MudText>(18);
                        details.AddAttribute(19, "Typo", Typo.h6);
                        details.AddAttribute(20, "Class", "ma-0");
                        details.AddAttribute(21, "ChildContent", (RenderFragment)(name => name.AddContent(22, "Jane Doe")));
                        details.CloseComponent();

                        details.OpenComponent<MudText>(23);
                        details.AddAttribute(24, "Typo", Typo.subtitle2);
                        details.AddAttribute(25, "Class", "ma-0");
                        details.AddAttribute(26, "ChildContent", (RenderFragment)(email => email.AddContent(27, "jane.doe@mail.example")));
                        details.CloseComponent();
                    }));
                    stack.CloseComponent();
                }));
                paper.CloseComponent();
            }));
            item.CloseComponent();
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Shows vm.Employees in a MudDataGrid with filtering, sorting and grouping all off. Rows
    /// therefore appear in the collection's own order.
    /// </summary>
    private void RenderAgentTable(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudDataGrid<Agent>>(0);
        builder.AddAttribute(1, "Class", "mud-width-full rounded-lg mt-4");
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
            columns.AddAttribute(12, "Property", (Expression<Func<Agent, int>>)(employee => employee.YearsEmployed));
            columns.AddAttribute(13, "Title", "Years Employed");
            columns.CloseComponent();

            columns.OpenComponent<PropertyColumn<Agent, int>>(14);
            columns.AddAttribute(15, "Property", (Expression<Func<Agent, int>>)(employee => employee.Salary));
            // "C" is the standard currency format string, applied with the current culture.
            columns.AddAttribute(16, "Format", "C");
            columns.CloseComponent();

            columns.OpenComponent<PropertyColumn<Agent, int>>(17);
            // This computed column has no backing property. For example, a salary of 50000 with 4
            // years shows as 200000 in currency. The product is int arithmetic, so in the default
            // unchecked context it wraps once it passes int.MaxValue.
            columns.AddAttribute(18, "Property", (Expression<Func<Agent, int>>)(employee => employee.Salary * employee.YearsEmployed));
            columns.AddAttribute(19, "Title", "Total Earned");
            columns.AddAttribute(20, "Format", "C");
            columns.CloseComponent();

            columns.OpenComponent<TemplateColumn<Agent>>(21);
            columns.AddAttribute(22, "CellClass", "d-flex justify-end");
            // Given a cell's context, the template returns the fragment for that cell.
            // context.Item is the row's Agent. The CellClass pushes the rating and button to the
            // right edge.
            columns.AddAttribute(23, "CellTemplate", (RenderFragment<CellContext<Agent>>)(context => cell =>
            {
                cell.OpenComponent<MudStack>(24);
                cell.AddAttribute(25, "Row", true);
                cell.AddAttribute(26, "ChildContent", (RenderFragment)(stack =>
                {
                    stack.OpenComponent<MudRating>(27);
                    stack.AddAttribute(28, "Size", Size.Small);
                    // Only the value is passed, with no change handler. A click on the stars
                    // therefore does not write back to Agent.Rating.
                    stack.AddAttribute(29, "SelectedValue", context.Item.Rating);
                    stack.CloseComponent();

                    // No OnClick is attached, so pressing Hire invokes nothing in this component.
                    stack.OpenComponent<MudButton>(30);
                    stack.AddAttribute(31, "Size", Size.Small);
                    stack.AddAttribute(32, "Variant", Variant.Filled);
                    stack.AddAttribute(33, "Color", Color.Primary);
                    stack.AddAttribute(34, "ChildContent", (RenderFragment)(button => button.AddContent(35, "Hire")));
                    stack.CloseComponent();
                }));
                cell.CloseComponent();
            }));
            columns.CloseComponent();
        }));
        builder.CloseComponent();
    }
}
