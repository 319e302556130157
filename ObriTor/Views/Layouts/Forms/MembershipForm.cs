/*
 * Renders the personal-information step of the membership application as a hand-built render tree.
 * It shows a centered title, then a paper card holding a grid of the applicant's name, birth date,
 * sex, contact and address fields. Every input is seeded from the member object and writes back
 * through a callback on each change, so the member read from vm at render time holds all of the
 * form's state. The text fields share one helper, which wraps each field in a render region so its
 * internal numbering can't clash with the outer sequence numbers.
 */
using System;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using MudBlazor;
using ObriTor.Views.User;

namespace ObriTor.Views.Layouts.Forms;

/// <summary>
/// Step 1, "Personal Information": the applicant's own fields, the same as one beneficiary card,
/// written straight into vm.Member as they are edited.
/// </summary>
public class MembershipForm : MembershipApplication
{
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // Captured once per render; the callbacks below write to this same instance, so a replaced
        // vm.Member shows up only on the next render.
        var member = vm.Member;
        builder.OpenComponent<MudStack>(0);
        // Sequence numbers are fixed for each source position because the renderer diffs by them,
        // so they must not be computed or reused for different frames.
        builder.AddAttribute(1, "ChildContent", (RenderFragment)(page =>
        {
            page.OpenComponent<MudText>(2);
            page.AddAttribute(3, "Typo", Typo.h6);
            page.AddAttribute(4, "Align", Align.Center);
            page.AddAttribute(5, "Class", "ma-4");
            page.AddAttribute(6, "ChildContent", (RenderFragment)(title => title.AddContent(7, "Personal Information")));
            page.CloseComponent();

            page.OpenComponent<MudGrid>(8);
            page.AddAttribute(9, "Justify", Justify.Center);
            page.AddAttribute(10, "ChildContent", (RenderFragment)(center =>
            {
                center.OpenComponent<MudPaper>(11);
                center.AddAttribute(12, "Style", "width: 90vw; max-width: 900px");
                center.AddAttribute(13, "Class", "rounded-lg pa-6");
                center.AddAttribute(14, "ChildContent", (RenderFragment)(paper =>
                {
                    paper.OpenComponent<MudGrid>(15);
                    paper.AddAttribute(16, "ChildContent", (RenderFragment)(grid =>
                    {
                        // Widths are on a 12-column grid at md and up: 6 + 3 + 3 fill the first
                        // row, while on xs each field spans the full 12.
                        AddTextField(grid, 17, 6, "First Name", member.FirstName, value => member.FirstName = value);
                        AddTextField(grid, 18, 3, "Middle Name", member.MiddleName, value => member.MiddleName = value);
                        AddTextField(grid, 19, 3, "Last Name", member.LastName, value => member.LastName = value);

                        grid.OpenComponent<MudItem>(20);
                        grid.AddAttribute(21, "xs", 12);
                        grid.AddAttribute(22, "md", 4);
                        grid.AddAttribute(23, "ChildContent", (RenderFragment)(item =>
                        {
                            item.OpenComponent<MudDatePicker>(24);
                            item.AddAttribute(25, "Label", "MM/dd/yyyy");
                            item.AddAttribute(26, "Editable", true);
                            // The mask limits typed input to month, day and four-digit year,
                            // matching DateFormat so typed and picked dates read the same.
                            item.AddAttribute(27, "Mask", (IMask)new DateMask("MM/dd/yyyy", 'y', 'M', 'd'));
                            item.AddAttribute(28, "DateFormat", "MM/dd/yyyy");
                            item.AddAttribute(29, "Placeholder", "Birth Date");
                            item.AddAttribute(30, "Variant", Variant.Outlined);
                            item.AddAttribute(31, "Date", member.BirthDate);
                            // DateChanged receives a nullable date, so BirthDate can be set back
                            // to null.
                            item.AddAttribute(32, "DateChanged", EventCallback.Factory.Create<DateTime?>(this, value => member.BirthDate = value));
                            item.CloseComponent();
                        }));
                        grid.CloseComponent();

                        // As on the beneficiary cards, the chosen sex is written to the member.
                        grid.OpenComponent<MudItem>(33);
                        grid.AddAttribute(34, "xs", 12);
                        grid.AddAttribute(35, "md", 4);
                        grid.AddAttribute(36, "ChildContent", (RenderFragment)(item =>
                        {
                            item.OpenComponent<MudSelect<string>>(37);
                            item.AddAttribute(38, "Label", "Sex");
                            item.AddAttribute(39, "Variant", Variant.Outlined);
                            item.AddAttribute(40, "AnchorOrigin", Origin.BottomCenter);
                            // Value seeds the current choice; without ValueChanged the selection
                            // would never reach member.Sex.
                            item.AddAttribute(48, "Value", member.Sex);
                            item.AddAttribute(49, "ValueChanged", EventCallback.Factory.Create<string>(this, value => member.Sex = value));
                            // The two items' values are the only strings the picker can write into
                            // member.Sex.
                            item.AddAttribute(41, "ChildContent", (RenderFragment)(options =>
                            {
                                options.OpenComponent<MudSelectItem<string>>(42);
                                options.AddAttribute(43, "Value", "Male");
                                options.CloseComponent();
                                options.OpenComponent<MudSelectItem<string>>(44);
                                options.AddAttribute(45, "Value", "Female");
                                options.CloseComponent();
                            }));
                            item.CloseComponent();
                        }));
                        grid.CloseComponent();

                        // The three md-4 items, birth date, sex and contact, fill the second row;
                        // the address then spans a full row.
                        AddTextField(grid, 46, 4, "Contact Number", member.ContactNumber, value => member.ContactNumber = value);
                        AddTextField(grid, 47, 12, "Address", member.Address, value => member.Address = value);
                    }));
                    paper.CloseComponent();
                }));
                center.CloseComponent();
            }));
            page.CloseComponent();
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// One text field in its own grid item, full width on small screens. The region keeps the
    /// numbers inside apart from the caller's.
    /// </summary>
    private void AddTextField(RenderTreeBuilder builder, int region, int md, string label, string value, Action<string> setValue)
    {
        // Numbering restarts at 0 inside the region, so calls with regions 17, 18, 19, 46 and 47
        // can all use 0 to 11 without colliding.
        builder.OpenRegion(region);
        builder.OpenComponent<MudItem>(0);
        builder.AddAttribute(1, "xs", 12);
        builder.AddAttribute(2, "md", md);
        builder.AddAttribute(3, "ChildContent", (RenderFragment)(item =>
        {
            item.OpenComponent<MudTextField<string>>(4);
            // Immediate pushes every keystroke through ValueChanged instead of waiting for the
            // field to lose focus.
            item.AddAttribute(5, "Immediate", true);
            item.AddAttribute(6, "HelperText", "Required");
            item.AddAttribute(7, "Label", label);
            item.AddAttribute(8, "InputType", InputType.Text);
            item.AddAttribute(9, "Variant", Variant.Outlined);
            item.AddAttribute(10, "Value", value);
            // Wraps the setter so the change runs as this component's event and triggers a
            // re-render.
            item.AddAttribute(11, "ValueChanged", EventCallback.Factory.Create(this, setValue));
            item.CloseComponent();
        }));
        builder.CloseComponent();
        builder.CloseRegion();
    }
}
