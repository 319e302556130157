/*
 * Renders the dashboard page at /user/dashboard and picks one of three layouts from the signed-in
 * user's membership status, which the injected SessionManager holds. OnInitialized sends the
 * browser to /home when there is no session user. Otherwise BuildRenderTree opens a MudGrid and
 * passes its builder to RenderActive, RenderPending or RenderInactive. The active layout shows a
 * profile card and a data grid whose Agent rows come from the injected DashboardViewModel's
 * Employees. The pending and inactive layouts each show a centered card, and the inactive one
 * links on to the membership application page. The whole tree is built by hand with
 * RenderTreeBuilder calls rather than markup.
 */
using System;
using System.Linq.Expressions;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using ObriTor.Models;
using ObriTor.Models.Enums;
using ObriTor.Services.App;
using ObriTor.ViewModels;

namespace ObriTor.Views.User;

[Route("/user/dashboard")]
public class Dashboard: ComponentBase
{
    /// <summary>
    /// Inner SVG markup that is passed to the referral chip's Icon parameter and drawn as that
    /// chip's icon.
    /// </summary>
    private const string ReferralIcon = "<g><rect fill=\"none\" height=\"24\" width=\"24\"/></g><g><g><path d=\"M20,3H4C2.9,3,2,3.9,2,5v14c0,1.1,0.9,2,2,2h16c1.1,0,2-0.9,2-2V5 C22,3.9,21.1,3,20,3z M10,17H5v-2h5V17z M10,13H5v-2h5V13z M10,9H5V7h5V9z M14.82,15L12,12.16l1.41-1.41l1.41,1.42L17.99,9 l1.42,1.42L14.82,15z\" fill-rule=\"evenodd\"/></g></g>";
    /// <summary>
    /// Inline CSS shared by the pending and inactive layouts: a flex box as tall as the viewport
    /// that centers its single child both horizontally and vertically.
    /// </summary>
    private const string CenteredStyle = "height: 100vh; display: flex; align-items: center; justify-content: center;";

    /// <summary>
    /// SessionUser is read here both during initialization and on every render, while vm supplies
    /// only the employee grid rows.
    /// </summary>
    [Inject] private SessionManager sm { get; set; }
    [Inject] private DashboardViewModel vm { get; set; }
    [Inject] private NavigationManager nm { get; set; }
    
    /// <summary>
    /// With no session user the page navigates to /home and skips base.OnInitialized. Navigating
    /// does not cancel the first render, so BuildRenderTree must still cope with a null
    /// SessionUser.
    /// </summary>
    protected override void OnInitialized()
    {
        if (sm.SessionUser == null)
        {
            nm.NavigateTo("/home");
        }
        else
        {
            base.OnInitialized();
        }
    }

    /// <summary>
    /// Sequence numbers identify each frame's source position for Blazor's diff and are literals
    /// that rise within each method. Content passed as ChildContent is rendered into the child
    /// component's own tree, so a nested fragment may reuse low numbers without clashing.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PageTitle>(0);
        builder.AddAttribute(1, "ChildContent", (RenderFragment)(title => title.AddContent(2, "Dashboard")));
        builder.CloseComponent();

        builder.OpenComponent<MudGrid>(4);
        builder.AddAttribute(5, "ChildContent", (RenderFragment)(grid =>
        {
            // The null-conditional read yields null when there is no session user, as in the
            // redirect case. Null, or any status other than the three checked, matches no branch
            // and leaves the grid empty.
            var status = sm.SessionUser?.Status;
            if (status == MembershipStatus.Active)
            {
                RenderActive(grid);
            }
            else if (status == MembershipStatus.Pending)
            {
                RenderPending(grid);
            }
            else if (status == MembershipStatus.Inactive)
            {
                RenderInactive(grid);
            }
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Lays out four full-width rows in order: a heading, the profile card, a second heading and
    /// the employee grid. The mt-4 class adds top margin to the two heading rows only.
    /// </summary>
    private void RenderActive(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudItem>(6);
        builder.AddAttribute(7, "Class", "mt-4");
        builder.AddAttribute(8, "xs", 12);
        builder.AddAttribute(9, "ChildContent", (RenderFragment)(item => item.AddMarkupContent(10, "<h2>Dashboard</h2>")));
        builder.CloseComponent();

        builder.OpenComponent<MudItem>(12);
        builder.AddAttribute(13, "xs", 12);
        // The method group is cast to RenderFragment, so Blazor calls RenderProfileCard with the
        // MudItem's builder when that item renders its content.
        builder.AddAttribute(14, "ChildContent", (RenderFragment)RenderProfileCard);
        builder.CloseComponent();

        builder.OpenComponent<MudItem>(53);
        builder.AddAttribute(54, "Class", "mt-4");
        builder.AddAttribute(55, "xs", 12);
        builder.AddAttribute(56, "ChildContent", (RenderFragment)(item => item.AddMarkupContent(57, "<h2>Recent Activity</h2>")));
        builder.CloseComponent();

        builder.OpenComponent<MudItem>(59);
        builder.AddAttribute(60, "xs", 12);
        builder.AddAttribute(61, "ChildContent", (RenderFragment)RenderEmployeeGrid);
        builder.CloseComponent();
    }

    /// <summary>
    /// Wraps the profile in a nested grid whose FlexEnd justification pushes the single item to the
    /// right end of the row. The item spans 12 of 12 columns on extra-small screens, 4 on small
    /// screens and 3 from medium up, and the paper inside has a fixed height of 400px.
    /// </summary>
    private void RenderProfileCard(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudGrid>(15);
        builder.AddAttribute(16, "Justify", Justify.FlexEnd);
        builder.AddAttribute(17, "ChildContent", (RenderFragment)(grid =>
        {
            grid.OpenComponent<MudItem>(18);
            grid.AddAttribute(19, "xs", 12);
            grid.AddAttribute(20, "sm", 4);
            grid.AddAttribute(21, "md", 3);
            grid.AddAttribute(22, "ChildContent", (RenderFragment)(item =>
            {
                item.OpenComponent<MudPaper>(23);
                item.AddAttribute(24, "Class", "d-flex align-start justify-center mud-width-full py-8 rounded-lg");
                item.AddAttribute(25, "Style", "height: 400px;");
                item.AddAttribute(26, "ChildContent", (RenderFragment)RenderProfile);
                item.CloseComponent();
            }));
            grid.CloseComponent();
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Stacks a 120px avatar above a centered column holding a name, an email line and a referral
    /// chip. These texts are constant strings in the code, and neither sm nor vm is read here.
    /// </summary>
    private void RenderProfile(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudStack>(27);
        builder.AddAttribute(28, "AlignItems", AlignItems.Center);
        builder.AddAttribute(29, "ChildContent", (RenderFragment)(stack =>
        {
            stack.OpenComponent<MudAvatar>(30);
            // MudImage sits inside the avatar's own render tree, which is why its sequence numbers
            // start again at 0.
            stack.AddAttribute(31, "ChildContent", (RenderFragment)(avatar => { avatar.OpenComponent<MudImage>(0); avatar.AddAttribute(1, "Src", "images/avatar.jpg"); avatar.CloseComponent(); }));
            stack.AddAttribute(32, "Style", "width: 120px; height: 120px;");
            stack.CloseComponent();

            stack.OpenComponent<MudStack>(34);
            stack.AddAttribute(35, "AlignItems", AlignItems.Center);
            stack.AddAttribute(36, "ChildContent", (RenderFragment)(details =>
            {
                details.OpenComponent<MudText>(37);
                details.AddAttribute(38, "Typo", Typo.h6);
                details.AddAttribute(39, "ChildContent", (RenderFragment)(text => text.AddContent(40, "Jordan Sample")));
                details.CloseComponent();

                details.OpenComponent<MudText>(42);
                details.AddAttribute(43, "Typo", Typo.subtitle2);
                details.AddAttribute(44, "ChildContent", (RenderFragment)(text => text.AddContent(45, "member@mail.example")));
                details.CloseComponent();

                details.OpenComponent<MudChip<string>>(47);
                details.AddAttribute(48, "Icon", ReferralIcon);
                details.AddAttribute(49, "Color", Color.Primary);
                details.AddAttribute(50, "ChildContent", (RenderFragment)(chip => chip.AddContent(51, "5 Referrals")));
                details.CloseComponent();
            }));
            stack.CloseComponent();
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Binds vm.Employees as the rows with filtering, sorting and grouping all turned off, so the
    /// rows appear in the order the view model supplies them.
    /// </summary>
    private void RenderEmployeeGrid(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudDataGrid<Agent>>(62);
        builder.AddAttribute(63, "Class", "mud-width-full rounded-lg");
        builder.AddAttribute(64, "Items", vm.Employees);
        builder.AddAttribute(65, "Filterable", false);
        builder.AddAttribute(66, "SortMode", SortMode.None);
        builder.AddAttribute(67, "Groupable", false);
        builder.AddAttribute(68, "Columns", (RenderFragment)(columns =>
        {
            columns.OpenComponent<PropertyColumn<Agent, string>>(69);
            columns.AddAttribute(70, "Property", (Expression<Func<Agent, string>>)(employee => employee.Name));
            columns.CloseComponent();

            columns.OpenComponent<PropertyColumn<Agent, string>>(72);
            columns.AddAttribute(73, "Property", (Expression<Func<Agent, string>>)(employee => employee.Position));
            columns.CloseComponent();

            columns.OpenComponent<PropertyColumn<Agent, int>>(75);
            columns.AddAttribute(76, "Property", (Expression<Func<Agent, int>>)(employee => employee.YearsEmployed));
            columns.AddAttribute(77, "Title", "Years Employed");
            columns.CloseComponent();

            columns.OpenComponent<PropertyColumn<Agent, int>>(79);
            // Format "C" applies standard .NET currency formatting for the current culture, so a
            // salary of 50000 shows as fifty thousand in that culture's currency form.
            columns.AddAttribute(80, "Property", (Expression<Func<Agent, int>>)(employee => employee.Salary));
            columns.AddAttribute(81, "Format", "C");
            columns.CloseComponent();

            columns.OpenComponent<PropertyColumn<Agent, int>>(83);
            // Derived value: Salary times YearsEmployed, so 50000 and 3 give 150000, shown as
            // currency. Both operands are int, so the product is an int and must fit in int range.
            // The expression names no single property, which is why Title is given explicitly.
            columns.AddAttribute(84, "Property", (Expression<Func<Agent, int>>)(employee => employee.Salary * employee.YearsEmployed));
            columns.AddAttribute(85, "Title", "Total Earned");
            columns.AddAttribute(86, "Format", "C");
            columns.CloseComponent();

            // The final, right-aligned column builds per-row controls from the row's Agent, which
            // arrives as context.Item.
            columns.OpenComponent<TemplateColumn<Agent>>(88);
            columns.AddAttribute(89, "CellClass", "d-flex justify-end");
            columns.AddAttribute(90, "CellTemplate", (RenderFragment<CellContext<Agent>>)(context => cell =>
            {
                cell.OpenComponent<MudStack>(91);
                cell.AddAttribute(92, "Row", true);
                cell.AddAttribute(93, "ChildContent", (RenderFragment)(stack =>
                {
                    stack.OpenComponent<MudRating>(94);
                    stack.AddAttribute(95, "Size", Size.Small);
                    // Only SelectedValue is bound and there is no change callback, so the stars
                    // show the row's Rating and a click does not write back to the Agent.
                    stack.AddAttribute(96, "SelectedValue", context.Item.Rating);
                    stack.CloseComponent();

                    stack.OpenComponent<MudButton>(98);
                    stack.AddAttribute(99, "Size", Size.Small);
                    stack.AddAttribute(100, "Variant", Variant.Filled);
                    stack.AddAttribute(101, "Color", Color.Primary);
                    stack.AddAttribute(102, "ChildContent", (RenderFragment)(button => button.AddContent(103, "Hire")));
                    stack.CloseComponent();
                }));
                cell.CloseComponent();
            }));
            columns.CloseComponent();
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// A full-width item holding a centered card, at most 450px wide, with an illustration, a
    /// heading and a line of text about the review.
    /// </summary>
    private void RenderPending(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudItem>(104);
        builder.AddAttribute(105, "xs", 12);
        builder.AddAttribute(106, "ChildContent", (RenderFragment)(item =>
        {
            item.OpenElement(107, "div");
            item.AddAttribute(108, "style", CenteredStyle);
            item.OpenComponent<MudPaper>(109);
            item.AddAttribute(110, "Style", "max-width: 450px;");
            item.AddAttribute(111, "Class", "mx-auto rounded-lg pa-6");
            item.AddAttribute(112, "ChildContent", (RenderFragment)(paper =>
            {
                paper.OpenComponent<MudStack>(113);
                paper.AddAttribute(114, "Class", "ma-4");
                paper.AddAttribute(115, "ChildContent", (RenderFragment)(stack =>
                {
                    stack.OpenComponent<MudImage>(116);
                    stack.AddAttribute(117, "Src", "/resources/svgs/undraw_done_checking_re_6vyx.svg");
                    stack.AddAttribute(118, "Style", "width: 300px");
                    stack.AddAttribute(119, "Class", "ma-4");
                    stack.CloseComponent();

                    stack.OpenComponent<MudText>(121);
                    stack.AddAttribute(122, "Typo", Typo.h5);
                    stack.AddAttribute(123, "Align", Align.Center);
                    stack.AddAttribute(124, "ChildContent", (RenderFragment)(text => text.AddContent(125, "Pending Activation")));
                    stack.CloseComponent();

                    stack.OpenComponent<MudText>(127);
                    stack.AddAttribute(128, "Typo", Typo.body1);
                    stack.AddAttribute(129, "Align", Align.Center);
                    stack.AddAttribute(130, "ChildContent", (RenderFragment)(text => text.AddContent(131, "Your membership application is being reviewed, please allow up to 5 working days")));
                    stack.CloseComponent();
                }));
                paper.CloseComponent();
            }));
            item.CloseComponent();
            // The paper component must close before the surrounding div element, because builder
            // frames close in the reverse order of opening.
            item.CloseElement();
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Uses the same centered card layout as RenderPending, but with no image and with a button
    /// that leads to the application.
    /// </summary>
    private void RenderInactive(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudItem>(132);
        builder.AddAttribute(133, "xs", 12);
        builder.AddAttribute(134, "ChildContent", (RenderFragment)(item =>
        {
            item.OpenElement(135, "div");
            item.AddAttribute(136, "style", CenteredStyle);
            item.OpenComponent<MudPaper>(137);
            item.AddAttribute(138, "Style", "max-width: 450px;");
            item.AddAttribute(139, "Class", "mx-auto rounded-lg pa-6");
            item.AddAttribute(140, "ChildContent", (RenderFragment)(paper =>
            {
                paper.OpenComponent<MudStack>(141);
                paper.AddAttribute(142, "Class", "ma-4");
                paper.AddAttribute(143, "ChildContent", (RenderFragment)(stack =>
                {
                    stack.OpenComponent<MudText>(144);
                    stack.AddAttribute(145, "Typo", Typo.h5);
                    stack.AddAttribute(146, "Align", Align.Center);
                    stack.AddAttribute(147, "ChildContent", (RenderFragment)(text => text.AddContent(148, "Apply for Membership")));
                    stack.CloseComponent();

                    stack.OpenComponent<MudText>(150);
                    stack.AddAttribute(151, "Typo", Typo.body1);
                    stack.AddAttribute(152, "Align", Align.Center);
                    stack.AddAttribute(153, "ChildContent", (RenderFragment)(text => text.AddContent(154, "Your account is inactive, please continue membership application to access all features.")));
                    stack.CloseComponent();

                    // With DefaultFocus.Element the trap moves initial focus to the first
                    // focusable element inside it, here the Continue button, and keeps keyboard
                    // focus within the trap.
                    stack.OpenComponent<MudFocusTrap>(156);
                    stack.AddAttribute(157, "Disabled", false);
                    stack.AddAttribute(158, "DefaultFocus", DefaultFocus.Element);
                    stack.AddAttribute(159, "ChildContent", (RenderFragment)(trap =>
                    {
                        trap.OpenComponent<MudButton>(160);
                        trap.AddAttribute(161, "Style", "height: 46px;");
                        trap.AddAttribute(162, "Class", "mt-3");
                        trap.AddAttribute(163, "DropShadow", false);
                        trap.AddAttribute(164, "Variant", Variant.Filled);
                        trap.AddAttribute(165, "Color", Color.Primary);
                        trap.AddAttribute(166, "FullWidth", true);
                        // Href makes MudButton render as a link, so pressing Continue navigates to
                        // the membership application page without any click handler.
                        trap.AddAttribute(167, "Href", "/user/membershipapplication");
                        trap.AddAttribute(168, "ChildContent", (RenderFragment)(button => button.AddContent(169, "Continue")));
                        trap.CloseComponent();
                    }));
                    stack.CloseComponent();
                }));
                paper.CloseComponent();
            }));
            item.CloseComponent();
            item.CloseElement();
        }));
        builder.CloseComponent();
    }
}
