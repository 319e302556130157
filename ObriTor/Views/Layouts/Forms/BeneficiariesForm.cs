/*
 * Renders one editing card for each beneficiary in vm.Member.Beneficiaries, stacked inside a
 * centered grid. Each render walks that collection once. Inside each card it lays out a form of
 * text fields, a date picker and a select, each bound two-way to one property of that beneficiary.
 * Every field is given the beneficiary's current value and a ValueChanged callback that writes the
 * edit straight back onto the same object, so edits are kept in the member data rather than in
 * this component. Every Open call is matched by a Close in reverse nesting order, which keeps the
 * render frames balanced.
 */
using System;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.CompilerServices;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using MudBlazor;
using ObriTor.Views.User;
#pragma warning disable BL0005 
// ReSharper disable AttributeIsNotOnAccessorError

namespace ObriTor.Views.Layouts.Forms;

/// <inheritdoc />
public class BeneficiariesForm : MembershipApplication
{
    /// <inheritdoc />
    protected override void BuildRenderTree(RenderTreeBuilder __builder)
    {
        // The integer passed with each builder call is the sequence number the renderer uses to
        // match frames between renders. Each call site needs a fixed literal, so keep these
        // constant when adding or moving markup.
        __builder.OpenComponent<MudGrid>(0);
        __builder.AddAttribute(1, "Justify", 
            Justify.Center
        );
        // Each RenderFragment lambda runs only when the component it is attached to renders its
        // child content, not when the lambda is created here.
        __builder.AddAttribute(2, "ChildContent", (RenderFragment)((__builder2) => {
            __builder2.OpenComponent<MudStack>(3);
            // Spacing 8 sets the gap between the stacked beneficiary cards.
            __builder2.AddAttribute(4, "Spacing", 
8
            );
            // The using disposes the enumerator when the fragment finishes or throws. An empty
            // collection leaves the stack with no cards. Because enumeration happens on every
            // render, added or removed beneficiaries show up on the next render.
            __builder2.AddAttribute(5, "ChildContent", (RenderFragment)((__builder3) => {using var e = vm.Member.Beneficiaries.GetEnumerator();
while (e.MoveNext())
{
// Declared inside the loop body so that each iteration's closures capture their own variable. That
// way the second card's callbacks write to the second beneficiary. If it were declared outside the
// loop, every callback would share one variable and end up writing to the last beneficiary.
var beneficiary = e.Current;

            // Every card reuses the same sequence numbers and sets no key, so the renderer pairs
            // cards with the previous render by position. For example, after the first beneficiary
            // is removed, the components of the first card are reused to show what was the second.
            __builder3.OpenComponent<MudBlazor.MudPaper>(6);
            // The width follows the viewport up to a cap. On a 1200px viewport 90vw is 1080px, so
            // the 900px cap applies. On a 600px viewport the card is 540px wide.
            __builder3.AddAttribute(7, "Style", "width: 90vw; max-width: 900px");
            __builder3.AddAttribute(8, "Class", "rounded-lg pa-6");
            __builder3.AddAttribute(9, "ChildContent", (RenderFragment)((__builder4) => {
                __builder4.OpenComponent<MudStack>(10);
                __builder4.AddAttribute(11, "Class", "ma-4");
                __builder4.AddAttribute(12, "ChildContent", (RenderFragment)((__builder5) => {
                    // No model or validation parameters are passed to this form, so its validity
                    // depends only on what the child fields declare.
                    __builder5.OpenComponent<MudForm>(13);
                    __builder5.AddAttribute(14, "ChildContent", (RenderFragment)((__builder6) => {
                        // The trap keeps Tab and Shift+Tab cycling among this card's fields.
                        // Disabled false keeps the trap active.
                        __builder6.OpenComponent<MudFocusTrap>(15);
                        __builder6.AddAttribute(16, "Disabled", 
false
                        );
                        __builder6.AddAttribute(17, "DefaultFocus", 
DefaultFocus.Element
                        );
                        __builder6.AddAttribute(18, "ChildContent", (RenderFragment)((__builder7) => {
                            // Breakpoint widths are twelfths of a row. At md, First, Middle and
                            // Last Name take 6+3+3 = 12, which fills one row. Birth Date, Sex and
                            // Contact Number then take 4+4+4 = 12 on the next row, and Address
                            // takes the last row.
                            __builder7.OpenComponent<MudGrid>(19);
                            __builder7.AddAttribute(20, "ChildContent", (RenderFragment)((__builder8) => {
                                __builder8.OpenComponent<MudItem>(21);
                                __builder8.AddAttribute(22, "xs", 
12
                                );
                                __builder8.AddAttribute(23, "sm", 
6
                                );
                                __builder8.AddAttribute(24, "md", 
6
                                );
                                __builder8.AddAttribute(25, "ChildContent", (RenderFragment)((__builder9) => {
                                    __builder9.OpenComponent<MudTextField<string>>(26);
                                    // Immediate pushes the value through ValueChanged on every
                                    // keystroke rather than only when the field loses focus.
                                    __builder9.AddAttribute(27, "Immediate", 
true
                                    );
                                    // "Required" is shown only as helper text under the field; no
                                    // Required parameter is passed here.
                                    __builder9.AddAttribute(28, "HelperText", "Required");
                                    __builder9.AddAttribute(29, "Label", "First Name");
                                    __builder9.AddAttribute(30, "InputType", 
InputType.Text
                                    );
                                    __builder9.AddAttribute(31, "Variant", 
Variant.Outlined
                                    );
                                    // AutoFocus asks for focus on this field when it first
                                    // renders.
                                    __builder9.AddAttribute(32, "AutoFocus", 
true
                                    );
                                    __builder9.AddAttribute(33, "Value", 
beneficiary.FirstName
                                    );
                                    // The last argument is the current value and serves only to
                                    // infer the callback's string type. The lambda assigns the
                                    // edited text onto the beneficiary captured for this card.
                                    // Passing this as the receiver dispatches the event through
                                    // this component.
                                    __builder9.AddAttribute(34, "ValueChanged", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<string>(this, RuntimeHelpers.CreateInferredEventCallback(this, 
__value => beneficiary.FirstName = __value
                                    , 
beneficiary.FirstName
                                    )));
                                    __builder9.CloseComponent();
                                }
                                ));
                                __builder8.CloseComponent();
                                // This adds only whitespace text between grid items.
                                __builder8.AddMarkupContent(35, "\r\n                                ");
                                __builder8.OpenComponent<MudItem>(36);
                                __builder8.AddAttribute(37, "xs", 
12
                                );
                                __builder8.AddAttribute(38, "sm", 
6
                                );
                                // With md 3, Middle and Last Name share half a row next to First
                                // Name's 6.
                                __builder8.AddAttribute(39, "md", 
3
                                );
                                __builder8.AddAttribute(40, "ChildContent", (RenderFragment)((__builder9) => {
                                    __builder9.OpenComponent<MudTextField<string>>(41);
                                    __builder9.AddAttribute(42, "Immediate", 
true
                                    );
                                    __builder9.AddAttribute(43, "HelperText", "Required");
                                    __builder9.AddAttribute(44, "Label", "Middle Name");
                                    __builder9.AddAttribute(45, "InputType", 
InputType.Text
                                    );
                                    __builder9.AddAttribute(46, "Variant", 
Variant.Outlined
                                    );
                                    __builder9.AddAttribute(47, "Value", 
beneficiary.MiddleName
                                    );
                                    // Same binding pattern as First Name, but without AutoFocus,
                                    // so only the first field of a card requests focus.
                                    __builder9.AddAttribute(48, "ValueChanged", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<string>(this, RuntimeHelpers.CreateInferredEventCallback(this, 
__value => beneficiary.MiddleName = __value
                                    , 
beneficiary.MiddleName
                                    )));
                                    __builder9.CloseComponent();
                                }
                                ));
                                __builder8.CloseComponent();
                                __builder8.AddMarkupContent(49, "\r\n                                ");
                                __builder8.OpenComponent<MudItem>(50);
                                __builder8.AddAttribute(51, "xs", 
12
                                );
                                __builder8.AddAttribute(52, "sm", 
6
                                );
                                __builder8.AddAttribute(53, "md", 
3
                                );
                                __builder8.AddAttribute(54, "ChildContent", (RenderFragment)((__builder9) => {
                                    __builder9.OpenComponent<MudTextField<string>>(55);
                                    __builder9.AddAttribute(56, "Immediate", 
true
                                    );
                                    __builder9.AddAttribute(57, "HelperText", "Required");
                                    __builder9.AddAttribute(58, "Label", "Last Name");
                                    __builder9.AddAttribute(59, "InputType", 
InputType.Text
                                    );
                                    __builder9.AddAttribute(60, "Variant", 
Variant.Outlined
                                    );
                                    __builder9.AddAttribute(61, "Value", 
beneficiary.LastName
                                    );
                                    // Writes the edited last name back onto the same captured
                                    // beneficiary.
                                    __builder9.AddAttribute(62, "ValueChanged", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<string>(this, RuntimeHelpers.CreateInferredEventCallback(this, 
__value => beneficiary.LastName = __value
                                    , 
beneficiary.LastName
                                    )));
                                    __builder9.CloseComponent();
                                }
                                ));
                                __builder8.CloseComponent();
                                __builder8.AddMarkupContent(63, "\r\n                                ");
                                __builder8.OpenComponent<MudItem>(64);
                                __builder8.AddAttribute(65, "xs", 
12
                                );
                                // No sm width is set, so at sm the xs width of 12 applies. The
                                // date then starts its own full row after Last Name's sm 6.
                                __builder8.AddAttribute(66, "md", 
4
                                );
                                __builder8.AddAttribute(67, "ChildContent", (RenderFragment)((__builder9) => {
                                    __builder9.OpenComponent<MudDatePicker>(68);
                                    __builder9.AddAttribute(69, "Label", "MM/dd/yyyy");
                                    __builder9.AddAttribute(70, "Editable", 
true
                                    );
                                    // The three characters tell the mask which letters in the
                                    // pattern stand for year, month and day digits. With Editable
                                    // true, typing 03152010 is shaped into 03/15/2010.
                                    __builder9.AddAttribute(71, "Mask", 
 (IMask)new DateMask("MM/dd/yyyy", 'y', 'M', 'd')
                                    );
                                    // DateFormat uses the same pattern as the mask, so a typed
                                    // date and a date picked from the calendar display the same
                                    // way. Picking March 5, 2010 shows 03/05/2010.
                                    __builder9.AddAttribute(72, "DateFormat", "MM/dd/yyyy");
                                    __builder9.AddAttribute(73, "Placeholder", "Birth Date");
                                    __builder9.AddAttribute(74, "Variant", 
Variant.Outlined
                                    );
                                    // BirthDate is a nullable DateTime, so an empty or cleared
                                    // picker leaves it null.
                                    __builder9.AddAttribute(75, "Date", 
beneficiary.BirthDate
                                    );
                                    // The callback type is the nullable DateTime, matching the
                                    // Date parameter, so a cleared date is written back as null.
                                    __builder9.AddAttribute(76, "DateChanged", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<System.Nullable<System.DateTime>>(this, RuntimeHelpers.CreateInferredEventCallback(this, 
__value => beneficiary.BirthDate = __value
                                    , 
beneficiary.BirthDate
                                    )));
                                    __builder9.CloseComponent();
                                }
                                ));
                                __builder8.CloseComponent();
                                __builder8.AddMarkupContent(77, "\r\n                                ");
                                __builder8.OpenComponent<MudItem>(78);
                                __builder8.AddAttribute(79, "xs", 
12
                                );
                                __builder8.AddAttribute(80, "md", 
4
                                );
                                __builder8.AddAttribute(81, "ChildContent", (RenderFragment)((__builder9) => {
                                    // The options are a fixed pair of strings. The chosen one is
                                    // written to the beneficiary like the other fields.
                                    __builder9.OpenComponent<MudSelect<string>>(82);
                                    __builder9.AddAttribute(83, "Label", "Sex");
                                    __builder9.AddAttribute(84, "Variant", 
Variant.Outlined
                                    );
                                    // AnchorOrigin places the option list's anchor at the bottom
                                    // center of the select, so the list opens below the field.
                                    __builder9.AddAttribute(85, "AnchorOrigin", 
Origin.BottomCenter
                                    );
                                    __builder9.AddAttribute(117, "Value", 
beneficiary.Sex
                                    );
                                    // The chosen option's string is assigned to beneficiary.Sex.
                                    __builder9.AddAttribute(118, "ValueChanged", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<string>(this, RuntimeHelpers.CreateInferredEventCallback(this, 
__value => beneficiary.Sex = __value
                                    , 
beneficiary.Sex
                                    )));
                                    __builder9.AddAttribute(86, "ChildContent", (RenderFragment)((__builder10) => {
                                        __builder10.OpenComponent<MudSelectItem<string>>(87);
                                        __builder10.AddAttribute(88, "Value", "Male");
                                        __builder10.CloseComponent();
                                        __builder10.AddMarkupContent(89, "\r\n                                        ");
                                        __builder10.OpenComponent<MudSelectItem<string>>(90);
                                        __builder10.AddAttribute(91, "Value", "Female");
                                        __builder10.CloseComponent();
                                    }
                                    ));
                                    __builder9.CloseComponent();
                                }
                                ));
                                __builder8.CloseComponent();
                                __builder8.AddMarkupContent(92, "\r\n                                ");
                                // Contact Number completes the md row: Birth Date, Sex and Contact
                                // Number take 4+4+4 = 12.
                                __builder8.OpenComponent<MudItem>(93);
                                __builder8.AddAttribute(94, "xs", 
12
                                );
                                __builder8.AddAttribute(95, "md", 
4
                                );
                                __builder8.AddAttribute(96, "ChildContent", (RenderFragment)((__builder9) => {
                                    __builder9.OpenComponent<MudTextField<string>>(97);
                                    __builder9.AddAttribute(98, "Immediate", 
true
                                    );
                                    __builder9.AddAttribute(99, "HelperText", "Required");
                                    // InputType.Text places no numeric restriction on the input,
                                    // so any characters typed are stored as entered.
                                    __builder9.AddAttribute(100, "Label", "Contact Number");
                                    __builder9.AddAttribute(101, "InputType", 
InputType.Text
                                    );
                                    __builder9.AddAttribute(102, "Variant", 
Variant.Outlined
                                    );
                                    // Bound the same way as the name fields, and also updated on
                                    // each keystroke.
                                    __builder9.AddAttribute(103, "Value", 
beneficiary.ContactNumber
                                    );
                                    __builder9.AddAttribute(104, "ValueChanged", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<string>(this, RuntimeHelpers.CreateInferredEventCallback(this, 
__value => beneficiary.ContactNumber = __value
                                    , 
beneficiary.ContactNumber
                                    )));
                                    __builder9.CloseComponent();
                                }
                                ));
                                __builder8.CloseComponent();
                                __builder8.AddMarkupContent(105, "\r\n                                ");
                                __builder8.OpenComponent<MudItem>(106);
                                // Only xs is set, so Address spans the full width at every
                                // breakpoint.
                                __builder8.AddAttribute(107, "xs", 
12
                                );
                                __builder8.AddAttribute(108, "ChildContent", (RenderFragment)((__builder9) => {
                                    __builder9.OpenComponent<MudTextField<string>>(109);
                                    __builder9.AddAttribute(110, "Immediate", 
true
                                    );
                                    __builder9.AddAttribute(111, "HelperText", "Required");
                                    __builder9.AddAttribute(112, "Label", "Address");
                                    __builder9.AddAttribute(113, "InputType", 
InputType.Text
                                    );
                                    __builder9.AddAttribute(114, "Variant", 
Variant.Outlined
                                    );
                                    __builder9.AddAttribute(115, "Value", 
beneficiary.Address
                                    );
                                    // Writes the edited address back onto this card's beneficiary.
                                    __builder9.AddAttribute(116, "ValueChanged", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<string>(this, RuntimeHelpers.CreateInferredEventCallback(this, 
__value => beneficiary.Address = __value
                                    , 
beneficiary.Address
                                    )));
                                    __builder9.CloseComponent();
                                }
                                ));
                                // Closing this last item ends the grid's child content for the
                                // card.
                                __builder8.CloseComponent();
                            }
                            ));
                            __builder7.CloseComponent();
                        }
                        ));
                        __builder6.CloseComponent();
                    }
                    ));
                    __builder5.CloseComponent();
                }
                ));
                __builder4.CloseComponent();
            }
            ));
            // Closing the paper at the end of each iteration lets the next beneficiary open a
            // fresh card at the same sequence numbers.
            __builder3.CloseComponent();
}
        }
        ));
        // Closes the stack that holds all the cards.
        __builder2.CloseComponent();
    }
    ));
        // Closes the outer centered grid, which balances the first OpenComponent.
        __builder.CloseComponent();
    }
}
