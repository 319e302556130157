/*
 * Renders the admin reports page at /admin/reports as a page title followed by a MudBlazor grid
 * with two headings and a tabbed panel. The Pending tab shows a data grid over the Employees
 * collection of the injected remittances view model. Each row shows name, position, tenure,
 * salary, a computed total, and a cell with a rating and a button. The Completed tab holds only a
 * text label. The whole tree is built in one BuildRenderTree pass, and the only state it reads is
 * the injected view model, which Blazor assigns before the first render.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using ObriTor.Models;

namespace ObriTor.Views.Admin;

[Route("/admin/reports")]
public class Reports : ComponentBase
{
    /// <summary>
    /// Every Open/Add call carries a fixed sequence number that Blazor uses to match frames between
    /// renders. These numbers must stay constant per call site and must never be computed at
    /// runtime, or diffing will rebuild or mismatch elements. Nested fragments continue the
    /// numbering instead of restarting it.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PageTitle>(0);
        // PageTitle's child content becomes the document title, so the browser tab reads
        // "Reports".
        builder.AddAttribute(1, "ChildContent", (RenderFragment)((RenderTreeBuilder _builder) =>
        {
            _builder.AddContent(2, "Reports");
        }));
        builder.CloseComponent();
        builder.AddMarkupContent(3, "\r\n\r\n");
        builder.OpenComponent<MudGrid>(4);
        builder.AddAttribute(5, "ChildContent", (RenderFragment)((RenderTreeBuilder _builder) =>
        {
            _builder.OpenComponent<MudItem>(6);
            _builder.AddAttribute(7, "Class", "mt-4");
            // With only xs set to 12, the item spans all twelve columns at every breakpoint from
            // extra-small up.
            _builder.AddAttribute(8, "xs", 12);
            _builder.AddAttribute(9, "ChildContent", (RenderFragment)((RenderTreeBuilder _builder) =>
            {
                _builder.AddMarkupContent(10, "<h2>Remittances</h2>");
            }));
            _builder.CloseComponent();
            _builder.AddMarkupContent(11, "\r\n    ");
            _builder.OpenComponent<MudItem>(12);
            _builder.AddAttribute(13, "Class", "mt-4");
            _builder.AddAttribute(14, "xs", 12);
            _builder.AddAttribute(15, "ChildContent", (RenderFragment)((RenderTreeBuilder _builder) =>
            {
                _builder.AddMarkupContent(16, "<h2>Transactions</h2>");
            }));
            _builder.CloseComponent();
            _builder.AddMarkupContent(17, "\r\n        ");
            _builder.OpenComponent<MudItem>(18);
            _builder.AddAttribute(19, "xs", 12);
            _builder.AddAttribute(20, "ChildContent", (RenderFragment)((RenderTreeBuilder _builder) =>
            {
                // Elevation, Rounded and ApplyEffectsToContainer style the tab strip and its panel
                // area as one raised, rounded block.
                _builder.OpenComponent<MudTabs>(21);
                _builder.AddAttribute(22, "Elevation", 2);
                _builder.AddAttribute(23, "Rounded", true);
                _builder.AddAttribute(24, "ApplyEffectsToContainer", true);
                _builder.AddAttribute(25, "ChildContent", (RenderFragment)((RenderTreeBuilder _builder) =>
                {
                    _builder.OpenComponent<MudTabPanel>(26);
                    _builder.AddAttribute(27, "Text", "Pending");
                    _builder.AddAttribute(28, "ChildContent", (RenderFragment)((RenderTreeBuilder _builder) =>
                    {
                        // Captures the grid arguments into locals once: the CSS class,
                        // vm.Employees as the row source, two flags and SortMode.None, which
                        // disables column sorting. The captured Employees value in __arg1 is
                        // passed to every column below, so all columns bind to the same Agent row
                        // type.
                        global::__Blazor.ObriTor.Views.Admin.Reports.TypeInference.CreateMudDataGrid_0_CaptureParameters<ObriTor.Models.Agent>("mud-width-full rounded-lg", out var __arg0, vm.Employees, out var __arg1, false, out var __arg3, SortMode.None, out var __arg5, false, out var __arg7);
                        global::__Blazor.ObriTor.Views.Admin.Reports.TypeInference.CreateMudDataGrid_0<ObriTor.Models.Agent>(_builder, 29, 30, __arg0, 31, __arg1, 32, __arg3, 33, __arg5, 34, __arg7, 35, (RenderFragment)((RenderTreeBuilder _builder) =>
                        {
                            // Property columns take an expression rather than a value, so the grid
                            // can read the member for each row and derive a header from the member
                            // name when no Title is given.
                            global::__Blazor.ObriTor.Views.Admin.Reports.TypeInference.CreatePropertyColumn_1<ObriTor.Models.Agent, System.String>(_builder, 36, __arg1, 37, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Linq.Expressions.Expression<System.Func<ObriTor.Models.Agent, System.String>>>(employee=>employee.Name));
                            _builder.AddMarkupContent(38, "\r\n                            ");
                            global::__Blazor.ObriTor.Views.Admin.Reports.TypeInference.CreatePropertyColumn_2<ObriTor.Models.Agent, System.String>(_builder, 39, __arg1, 40, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Linq.Expressions.Expression<System.Func<ObriTor.Models.Agent, System.String>>>(employee=>employee.Position));
                            _builder.AddMarkupContent(41, "\r\n                            ");
                            // Title replaces the header that would otherwise be derived from the
                            // property name YearsEmployed.
                            global::__Blazor.ObriTor.Views.Admin.Reports.TypeInference.CreatePropertyColumn_3<ObriTor.Models.Agent, System.Int32>(_builder, 42, __arg1, 43, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Linq.Expressions.Expression<System.Func<ObriTor.Models.Agent, System.Int32>>>(employee=>employee.YearsEmployed), 44, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>("Years Employed"));
                            _builder.AddMarkupContent(45, "\r\n                            ");
                            // Format "C" renders the integer salary as currency in the current
                            // culture, so 50000 appears with the culture's currency symbol and
                            // separators.
                            global::__Blazor.ObriTor.Views.Admin.Reports.TypeInference.CreatePropertyColumn_4<ObriTor.Models.Agent, System.Int32>(_builder, 46, __arg1, 47, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Linq.Expressions.Expression<System.Func<ObriTor.Models.Agent, System.Int32>>>(employee=>employee.Salary), 48, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>("C"));
                            _builder.AddMarkupContent(49, "\r\n                            ");
                            // The value is computed per row rather than read from a single member,
                            // so the header is given explicitly. For example, Salary 40000 and
                            // YearsEmployed 3 give 120000, which is shown as currency through "C".
                            global::__Blazor.ObriTor.Views.Admin.Reports.TypeInference.CreatePropertyColumn_5<ObriTor.Models.Agent, System.Int32>(_builder, 50, __arg1, 51, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Linq.Expressions.Expression<System.Func<ObriTor.Models.Agent, System.Int32>>>(employee=>employee.Salary*employee.YearsEmployed), 52, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>("Total Earned"), 53, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>("C"));
                            _builder.AddMarkupContent(54, "\r\n                            ");
                            // A template column renders arbitrary markup per row. The "d-flex
                            // justify-end" class pushes the cell contents to the right edge, and
                            // context.Item is the Agent for that row.
                            global::__Blazor.ObriTor.Views.Admin.Reports.TypeInference.CreateTemplateColumn_6<ObriTor.Models.Agent>(_builder, 55, __arg1, 56, "d-flex justify-end", 57, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.RenderFragment<global::MudBlazor.CellContext<ObriTor.Models.Agent>>>((context)=>((RenderTreeBuilder _builder) =>
                            {
                                // Row lays the rating and the button side by side instead of
                                // stacking them.
                                _builder.OpenComponent<MudStack>(58);
                                _builder.AddAttribute(59, "Row", true);
                                _builder.AddAttribute(60, "ChildContent", (RenderFragment)((RenderTreeBuilder _builder) =>
                                {
                                    _builder.OpenComponent<MudRating>(61);
                                    _builder.AddAttribute(62, "Size", global::MudBlazor.Size.Small);
                                    // SelectedValue is passed one way from the Agent's Rating with
                                    // no change callback bound, so the stars reflect the stored
                                    // rating without writing back to it.
                                    _builder.AddAttribute(63, "SelectedValue", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Int32>(context.Item.Rating));
                                    _builder.CloseComponent();
                                    _builder.AddMarkupContent(64, "\r\n                                        ");
                                    // A small filled primary button is rendered once per row next
                                    // to that row's rating.
                                    _builder.OpenComponent<MudButton>(65);
                                    _builder.AddAttribute(66, "Size", global::MudBlazor.Size.Small);
                                    _builder.AddAttribute(67, "Variant", global::MudBlazor.Variant.Filled);
                                    _builder.AddAttribute(68, "Color", global::MudBlazor.Color.Primary);
                                    _builder.AddAttribute(69, "ChildContent", (RenderFragment)((RenderTreeBuilder _builder) =>
                                    {
                                        _builder.AddContent(70, "Hire");
                                    }));
                                    _builder.CloseComponent();
                                }));
                                _builder.CloseComponent();
                            })));
                        }));
                    }));
                    _builder.CloseComponent();
                    _builder.AddMarkupContent(71, "\r\n                ");
                    // The second tab is labelled "Completed" and shows only matching text, with no
                    // grid or data binding.
                    _builder.OpenComponent<MudTabPanel>(72);
                    _builder.AddAttribute(73, "Text", "Completed");
                    _builder.AddAttribute(74, "ChildContent", (RenderFragment)((RenderTreeBuilder _builder) =>
                    {
                        _builder.OpenComponent<MudText>(75);
                        _builder.AddAttribute(76, "ChildContent", (RenderFragment)((RenderTreeBuilder _builder) =>
                        {
                            _builder.AddContent(77, "Completed");
                        }));
                        _builder.CloseComponent();
                    }));
                    _builder.CloseComponent();
                }));
                _builder.CloseComponent();
            }));
            _builder.CloseComponent();
            _builder.AddMarkupContent(78, "\r\n    ");
            _builder.OpenComponent<MudItem>(79);
            _builder.AddAttribute(80, "xs", 12);
            _builder.CloseComponent();
        }));
        builder.CloseComponent();
    }
    /// <summary>
    /// Blazor fills this property from the service container before parameters are set and
    /// rendering begins. If RemittancesViewModel is not registered, the component cannot be
    /// created, and vm.Employees is read on every render of the Pending tab.
    /// </summary>
    [Microsoft.AspNetCore.Components.InjectAttribute()] private ObriTor.ViewModels.RemittancesViewModel vm { get; set; }
}
