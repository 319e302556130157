/*
 * Builds the Requirements step as a hand-written render tree: a heading above two centered cards.
 * The first card is for a government ID, with front and back image boxes plus a number field and a
 * type select; the second is for a secondary document, with one upload box plus its own number
 * field and type select. Every input is bound to a property under vm.Member: each render reads the
 * current value through Value, and each ValueChanged or FilesChanged callback writes the new value
 * back. A file pick runs ReadSource, which turns the first picked file into a base64 data URL that
 * the callback stores before Blazor re-renders. The class keeps no state of its own besides
 * MaxFileSize, and vm.Member with its Id and Document must be non-null before the first render,
 * because the tree dereferences them directly.
 */
using System.Linq.Expressions;
using FisSst.BlazorMaps;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.EntityFrameworkCore;
using MudBlazor;
using MudBlazor.Utilities;
using Newtonsoft.Json;
using ObriTor.Views.User;
using Microsoft.AspNetCore.Components.Rendering;
using Russkyc.Abstractions;

namespace ObriTor.Views.Layouts.Forms;

/// <summary>
/// This screen is the requirements step of the membership application. It renders the government ID
/// card (two image boxes, number, type) and the secondary document card (one upload box, number,
/// type). All inputs read and write vm.Member through the base class.
/// </summary>
public class RequirementsForm : MembershipApplication
{
    /// <summary>
    /// The largest file read from an upload box. A phone photo of an ID runs to a few megabytes,
    /// past OpenReadStream's default of 500 KB.
    /// </summary>
    private const long MaxFileSize = 10 * 1024 * 1024;

    /// <summary>
    /// Each sequence number passed to the builder must stay fixed and unique within this method.
    /// Blazor's diffing matches frames across renders by these numbers, so renumbering or reusing
    /// one makes it rebuild or mismatch subtrees instead of updating them in place. A new frame
    /// should get a number that no other frame here uses.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder __builder)
    {
        // The outer MudStack is the page root, and everything else is built inside its
        // ChildContent fragment. Justify.Center centers the heading and the card stack along the
        // stack's main axis.
        __builder.OpenComponent<MudStack>(0);
        __builder.AddAttribute(1, "Justify", (Justify?)Justify.Center);
        // Each ChildContent is a lambda that gets its own builder. It runs only when the child
        // component renders its content, not while this method runs. The lambdas capture this and
        // read vm.Member at that moment, so a re-render after any callback shows the latest values
        // without extra code. Sequence numbers in nested fragments still come from one set shared
        // by the whole method, so none is reused anywhere.
        __builder.AddAttribute(2, "ChildContent", (RenderFragment)(__builder2 =>
        {
            // Page heading. Typo.h6 sets the text style and Align.Center centers it, while mt-4
            // and mb-4 add margin above and below so the heading stands apart from the cards.
            __builder2.OpenComponent<MudText>(3);
            __builder2.AddAttribute(4, "Typo", Typo.h6);
            __builder2.AddAttribute(5, "Align", Align.Center);
            __builder2.AddAttribute(6, "Class", "mt-4 mb-4");
            __builder2.AddAttribute(7, "ChildContent", (RenderFragment)(__builder3 =>
            {
                // AddContent renders this string as text, so any markup in it would show as
                // literal characters and would not be parsed.
                __builder3.AddContent(8, "Requirements");
            }));
            __builder2.CloseComponent();
            // The whitespace markup only keeps the spacing between sibling elements the same in
            // the rendered HTML; removing it does not change behavior.
            __builder2.AddMarkupContent(9, "\r\n    ");
            // The card stack lays its children out in a column. Spacing 8 is a MudBlazor spacing
            // step, not a pixel count, and sets the gap between the two cards. AlignItems.Center
            // keeps each card in the middle when its max-width cap leaves room on either side.
            __builder2.OpenComponent<MudStack>(10);
            __builder2.AddAttribute(11, "Spacing", 8);
            __builder2.AddAttribute(12, "Justify", (Justify?)Justify.Center);
            __builder2.AddAttribute(13, "AlignItems", (AlignItems?)AlignItems.Center);
            __builder2.AddAttribute(14, "ChildContent", (RenderFragment)(__builder3 =>
            {
                // First card: government ID. It holds a title, a grid of two image upload boxes
                // and a MudForm with the ID number and ID type. The second card below repeats this
                // layout for the secondary document, with one upload box.
                __builder3.OpenComponent<MudPaper>(15);
                // The width is 90vw but capped at 900px, so the card fills narrow screens and
                // stays 900px wide on large ones. For example, on a 1600px viewport 90vw is
                // 1440px, and the cap brings it down to 900px.
                __builder3.AddAttribute(16, "Style", "width: 90vw; max-width: 900px");
                __builder3.AddAttribute(17, "Class", "rounded-lg pa-6");
                __builder3.AddAttribute(18, "ChildContent", (RenderFragment)(__builder4 =>
                {
                    // The ma-4 margin sits inside the paper's own pa-6 padding, so the content is
                    // inset by both. The stack puts the title, the image grid and the form in one
                    // column, in that order.
                    __builder4.OpenComponent<MudStack>(19);
                    __builder4.AddAttribute(20, "Class", "ma-4");
                    __builder4.AddAttribute(21, "ChildContent", (RenderFragment)(__builder5 =>
                    {
                        __builder5.OpenComponent<MudText>(22);
                        __builder5.AddAttribute(23, "Typo", Typo.h6);
                        __builder5.AddAttribute(24, "Align", Align.Center);
                        __builder5.AddAttribute(25, "ChildContent", (RenderFragment)(__builder6 =>
                        {
                            __builder6.AddContent(26, "Government ID");
                        }));
                        __builder5.CloseComponent();
                        __builder5.AddMarkupContent(27, "\r\n                ");
                        // Grid for the two image boxes. The front and back items are built the
                        // same way; only their sequence numbers, label text, callback target and
                        // one CSS class differ.
                        __builder5.OpenComponent<MudGrid>(28);
                        __builder5.AddAttribute(29, "ChildContent", (RenderFragment)(__builder6 =>
                        {
                            __builder6.OpenComponent<MudItem>(30);
                            // xs 12 with sm 6 puts the two ID image boxes one per row on
                            // extra-small screens and side by side from the small breakpoint up.
                            __builder6.AddAttribute(31, "xs", 12);
                            __builder6.AddAttribute(32, "sm", 6);
                            __builder6.AddAttribute(33, "ChildContent", (RenderFragment)(__builder7 =>
                            {
                                // Because IReadOnlyList<IBrowserFile> is the bound type,
                                // FilesChanged delivers a list of picked files. ReadSource reads
                                // just the first one, so picking several files here stores only
                                // one of them as the front image.
                                __builder7.OpenComponent<MudFileUpload<IReadOnlyList<IBrowserFile>>>(34);
                                // With Hidden set to false, MudBlazor leaves the native input
                                // element in place. The stretched transparent input described
                                // below relies on that element being present and clickable over
                                // the drop area.
                                __builder7.AddAttribute(35, "Hidden", false);
                                // On a pick, the async lambda awaits ReadSource and assigns the
                                // data URL to vm.Member.Id.FrontImageSource. Passing this as the
                                // receiver makes Blazor re-render the component once the task
                                // completes. If ReadSource throws, for example on a file over
                                // MaxFileSize, the assignment never runs and the earlier value
                                // stays. The box keeps showing its icon and label after a pick,
                                // because nothing in this method displays the stored image.
                                __builder7.AddAttribute(286, "FilesChanged", EventCallback.Factory.Create<IReadOnlyList<IBrowserFile>>(this, async files => vm.Member.Id.FrontImageSource = await ReadSource(files)));
                                // flex-1 lets the upload component grow into the free space of its
                                // grid item, so the drop area spans the full width of the item.
                                __builder7.AddAttribute(36, "Class", "flex-1");
                                // The file input is stretched over its whole item, made
                                // transparent by the opacity:0 input style and placed at z-20. The
                                // dashed paper in the button template sits at z-10 beneath it, so
                                // a click anywhere on the visible box lands on the real input and
                                // opens the file picker. If this class or the z-index pair
                                // changes, clicks can reach the paper instead and the picker no
                                // longer opens.
                                __builder7.AddAttribute(37, "InputClass", "absolute mud-width-full mud-height-full overflow-hidden z-20");
                                __builder7.AddAttribute(38, "InputStyle", "opacity:0");
                                // ActivatorContent is what the user sees as the upload target: a
                                // dashed paper with an icon and a label. It has no click handler
                                // of its own, so picks reach the upload only through the
                                // transparent input stacked above it.
                                __builder7.AddAttribute(39, "ActivatorContent", (RenderFragment)(__builder8 =>
                                {
                                    __builder8.OpenComponent<MudPaper>(40);
                                    // The fixed 300px height gives the inner flex div's height:
                                    // 100% a definite box to fill. The document box further down
                                    // uses 150px, so changing this height leaves that box as it
                                    // is.
                                    __builder8.AddAttribute(41, "Height", "300px");
                                    __builder8.AddAttribute(42, "Outlined", true);
                                    // The z-10 here must stay below the z-20 on the input above
                                    // it. The paper only draws the drop area; the invisible input
                                    // on top takes the clicks.
                                    __builder8.AddAttribute(43, "Class", "relative rounded-lg border-2 border-dashed pa-4 mt-4 mud-width-full mud-height-full z-10 align-items-center");
                                    __builder8.AddAttribute(44, "ChildContent", (RenderFragment)(__builder9 =>
                                    {
                                        __builder9.OpenElement(45, "div");
                                        // The plain flex div centers the icon and label both ways
                                        // inside the fixed-height paper. The height: 100% relies
                                        // on the paper's explicit Height to have something to
                                        // fill.
                                        __builder9.AddAttribute(46, "style", "display: flex; align-items: center; justify-content: center; height: 100%");
                                        // This stack puts the icon above the label and centers
                                        // both, while align-self-center also centers the stack
                                        // itself inside the flex div.
                                        __builder9.OpenComponent<MudStack>(47);
                                        __builder9.AddAttribute(48, "Justify", (Justify?)Justify.Center);
                                        __builder9.AddAttribute(49, "AlignItems", (AlignItems?)AlignItems.Center);
                                        __builder9.AddAttribute(50, "Class", "align-self-center");
                                        __builder9.AddAttribute(51, "ChildContent", (RenderFragment)(__builder10 =>
                                        {
                                            __builder10.OpenComponent<MudIcon>(52);
                                            // The icon is passed as raw SVG path markup, which
                                            // MudIcon draws inside its own svg element. The first
                                            // path is the usual transparent 24x24 bounding box.
                                            __builder10.AddAttribute(53, "Icon", "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M21 19V5c0-1.1-.9-2-2-2H5c-1.1 0-2 .9-2 2v14c0 1.1.9 2 2 2h14c1.1 0 2-.9 2-2zM8.5 13.5l2.5 3.01L14.5 12l4.5 6H5l3.5-4.5z\"/>");
                                            // Size.Large draws the icon at MudBlazor's large size.
                                            // The back box uses the same path string, so both ID
                                            // boxes show the same icon and differ only by their
                                            // label.
                                            __builder10.AddAttribute(54, "Size", Size.Large);
                                            __builder10.CloseComponent();
                                            __builder10.AddMarkupContent(55, "\r\n                                            ");
                                            __builder10.OpenComponent<MudText>(56);
                                            __builder10.AddAttribute(57, "Typo", Typo.h6);
                                            __builder10.AddAttribute(58, "ChildContent", (RenderFragment)(__builder11 =>
                                            {
                                                // This label is the only visible difference between
                                                // this box and the back box. It is what tells the
                                                // user which side of the card to upload here.
                                                __builder11.AddContent(59, "Front");
                                            }));
                                            __builder10.CloseComponent();
                                        }));
                                        __builder9.CloseComponent();
                                        // CloseElement pairs with the OpenElement for the flex
                                        // div. The MudStack inside it is closed first, because
                                        // closes must run in the reverse order of their opens.
                                        __builder9.CloseElement();
                                    }));
                                    __builder8.CloseComponent();
                                }));
                                __builder7.CloseComponent();
                            }));
                            __builder6.CloseComponent();
                            __builder6.AddMarkupContent(60, "\r\n                    ");
                            // Back image item. It mirrors the front item's column settings, so the
                            // two boxes stay equal in width at every breakpoint.
                            __builder6.OpenComponent<MudItem>(61);
                            __builder6.AddAttribute(62, "xs", 12);
                            __builder6.AddAttribute(63, "sm", 6);
                            __builder6.AddAttribute(64, "ChildContent", (RenderFragment)(__builder7 =>
                            {
                                __builder7.OpenComponent<MudFileUpload<IReadOnlyList<IBrowserFile>>>(65);
                                __builder7.AddAttribute(66, "Hidden", false);
                                // Same flow as the front box, but the result goes to
                                // vm.Member.Id.BackImageSource. The two callbacks write separate
                                // properties, so picking a back image never changes the front one.
                                // A second pick in the same box replaces the stored string.
                                __builder7.AddAttribute(287, "FilesChanged", EventCallback.Factory.Create<IReadOnlyList<IBrowserFile>>(this, async files => vm.Member.Id.BackImageSource = await ReadSource(files)));
                                __builder7.AddAttribute(67, "Class", "flex-1");
                                __builder7.AddAttribute(68, "InputClass", "absolute mud-width-full mud-height-full overflow-hidden z-20");
                                __builder7.AddAttribute(69, "InputStyle", "opacity:0");
                                __builder7.AddAttribute(70, "ActivatorContent", (RenderFragment)(__builder8 =>
                                {
                                    __builder8.OpenComponent<MudPaper>(71);
                                    __builder8.AddAttribute(72, "Height", "300px");
                                    __builder8.AddAttribute(73, "Outlined", true);
                                    // This class leaves out the align-items-center that the first
                                    // upload box has. Centering still comes from the inner flex
                                    // div, so both boxes look the same.
                                    __builder8.AddAttribute(74, "Class", "relative rounded-lg border-2 border-dashed pa-4 mt-4 mud-width-full mud-height-full z-10");
                                    __builder8.AddAttribute(75, "ChildContent", (RenderFragment)(__builder9 =>
                                    {
                                        // Same flex div as in the front box; it centers the icon
                                        // and the Back label inside the 300px paper.
                                        __builder9.OpenElement(76, "div");
                                        __builder9.AddAttribute(77, "style", "display: flex; align-items: center; justify-content: center; height: 100%");
                                        __builder9.OpenComponent<MudStack>(78);
                                        __builder9.AddAttribute(79, "Justify", (Justify?)Justify.Center);
                                        __builder9.AddAttribute(80, "AlignItems", (AlignItems?)AlignItems.Center);
                                        __builder9.AddAttribute(81, "Class", "align-self-center");
                                        __builder9.AddAttribute(82, "ChildContent", (RenderFragment)(__builder10 =>
                                        {
                                            __builder10.OpenComponent<MudIcon>(83);
                                            __builder10.AddAttribute(84, "Icon", "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M21 19V5c0-1.1-.9-2-2-2H5c-1.1 0-2 .9-2 2v14c0 1.1.9 2 2 2h14c1.1 0 2-.9 2-2zM8.5 13.5l2.5 3.01L14.5 12l4.5 6H5l3.5-4.5z\"/>");
                                            __builder10.AddAttribute(85, "Size", Size.Large);
                                            __builder10.CloseComponent();
                                            __builder10.AddMarkupContent(86, "\r\n                                            ");
                                            __builder10.OpenComponent<MudText>(87);
                                            __builder10.AddAttribute(88, "Typo", Typo.h6);
                                            __builder10.AddAttribute(89, "ChildContent", (RenderFragment)(__builder11 =>
                                            {
                                                __builder11.AddContent(90, "Back");
                                            }));
                                            __builder10.CloseComponent();
                                        }));
                                        __builder9.CloseComponent();
                                        __builder9.CloseElement();
                                    }));
                                    __builder8.CloseComponent();
                                }));
                                __builder7.CloseComponent();
                            }));
                            __builder6.CloseComponent();
                        }));
                        __builder5.CloseComponent();
                        __builder5.AddMarkupContent(91, "\r\n                ");
                        // The government ID fields sit in their own MudForm. Validation state such
                        // as the Required check is tracked apart from the secondary document form
                        // below.
                        __builder5.OpenComponent<MudForm>(92);
                        // Nothing in this method keeps a reference to this form or reads its
                        // validity, so its Required check only shows as feedback on the field. The
                        // image boxes above sit outside this form and take no part in its
                        // validation.
                        __builder5.AddAttribute(93, "ChildContent", (RenderFragment)(__builder6 =>
                        {
                            __builder6.OpenComponent<MudFocusTrap>(94);
                            // Disabled is false, so keyboard focus is held inside this form's
                            // fields until the trap is removed.
                            __builder6.AddAttribute(95, "Disabled", false);
                            // DefaultFocus.Element makes the focus trap put focus on its first
                            // focusable element. Tab and Shift+Tab cycle within this form while
                            // the trap is enabled.
                            __builder6.AddAttribute(96, "DefaultFocus", DefaultFocus.Element);
                            __builder6.AddAttribute(97, "ChildContent", (RenderFragment)(__builder7 =>
                            {
                                // The outer grid has one full-width item that wraps a second grid.
                                // The inner grid does the split between number and type, so the
                                // outer pair only adds a full-width row around it.
                                __builder7.OpenComponent<MudGrid>(98);
                                __builder7.AddAttribute(99, "ChildContent", (RenderFragment)(__builder8 =>
                                {
                                    // With xs 12 and no larger breakpoint set, this item spans the
                                    // whole 12-column row at every screen size.
                                    __builder8.OpenComponent<MudItem>(100);
                                    __builder8.AddAttribute(101, "xs", 12);
                                    __builder8.AddAttribute(102, "ChildContent", (RenderFragment)(__builder9 =>
                                    {
                                        __builder9.OpenComponent<MudGrid>(103);
                                        __builder9.AddAttribute(104, "ChildContent", (RenderFragment)(__builder10 =>
                                        {
                                            __builder10.OpenComponent<MudItem>(105);
                                            __builder10.AddAttribute(106, "xs", 12);
                                            // On medium screens and up, the number field takes 8
                                            // of 12 columns and the type select 4, so they share
                                            // one row. Below that, each takes the full width.
                                            __builder10.AddAttribute(107, "md", 8);
                                            // This is a separate trap from the government ID form,
                                            // so each card keeps its own tab cycle.
                                            __builder10.AddAttribute(108, "ChildContent", (RenderFragment)(__builder11 =>
                                            {
                                                // ID number field. Its Value and ValueChanged pair
                                                // forms a two-way binding on vm.Member.Id.IdNumber:
                                                // MudBlazor raises ValueChanged with the new text,
                                                // the lambda stores it, and the next render passes
                                                // the stored string back through Value.
                                                __builder11.OpenComponent<MudTextField<string>>(109);
                                                // With Immediate set, ValueChanged fires on each
                                                // keystroke rather than on blur, so
                                                // vm.Member.Id.IdNumber always holds what is typed.
                                                __builder11.AddAttribute(110, "Immediate", true);
                                                // This helper text comes from this fixed string, not
                                                // from the Required flag set further down. The two
                                                // must be edited together to stay consistent.
                                                __builder11.AddAttribute(111, "HelperText", "Required");
                                                __builder11.AddAttribute(112, "Label", "ID Number");
                                                // Required only drives MudBlazor's own validation
                                                // inside the enclosing MudForm; the helper text
                                                // "Required" is just display. Nothing in this method
                                                // blocks leaving the page when the field is empty.
                                                __builder11.AddAttribute(113, "Required", true);
                                                __builder11.AddAttribute(114, "InputType", InputType.Text);
                                                __builder11.AddAttribute(115, "Variant", Variant.Outlined);
                                                __builder11.AddAttribute(116, "AutoFocus", true);
                                                // The content of the upload tile is built with the
                                                // same stretched transparent input over a dashed
                                                // paper as the ID tiles. It is 150px tall rather
                                                // than 300px, so it is shorter than the ID image
                                                // boxes.
                                                __builder11.AddAttribute(117, "Value", vm.Member.Id.IdNumber);
                                                // Under z-20 the input stays on top of this z-10
                                                // paper. Keep that order so clicks reach the input.
                                                __builder11.AddAttribute(118, "ValueChanged", EventCallback.Factory.Create<string>(this, __value => vm.Member.Id.IdNumber = __value));
                                                __builder11.CloseComponent();
                                            }));
                                            __builder10.CloseComponent();
                                            __builder10.AddMarkupContent(119, "\r\n                                    ");
                                            // The type select's 4 columns complete the 12-column
                                            // row next to the number field's 8. Changing one
                                            // without the other either wraps the select onto a new
                                            // row or leaves a gap beside it.
                                            __builder10.OpenComponent<MudItem>(120);
                                            __builder10.AddAttribute(121, "xs", 12);
                                            __builder10.AddAttribute(122, "md", 4);
                                            __builder10.AddAttribute(123, "ChildContent", (RenderFragment)(__builder11 =>
                                            {
                                                // The select is bound to a string, so the choice is
                                                // saved as text, not as an index or enum.
                                                // AnchorOrigin.BottomCenter anchors the dropdown
                                                // list to the bottom center of the field, so the
                                                // list opens below it.
                                                __builder11.OpenComponent<MudSelect<string>>(124);
                                                __builder11.AddAttribute(125, "Label", "ID Type");
                                                __builder11.AddAttribute(126, "Variant", Variant.Outlined);
                                                __builder11.AddAttribute(127, "AnchorOrigin", Origin.BottomCenter);
                                                // The select shows whatever string is in
                                                // vm.Member.Id.IdType. A stored value that matches
                                                // none of the items below is still bound, but no
                                                // item appears selected.
                                                __builder11.AddAttribute(128, "Value", vm.Member.Id.IdType);
                                                // The chosen item's Value string itself is stored,
                                                // so the exact text of each item below is what ends
                                                // up in IdType. Editing an item's text changes what
                                                // is saved for new picks and stops older saved
                                                // values from matching it.
                                                __builder11.AddAttribute(129, "ValueChanged", EventCallback.Factory.Create<string>(this, __value => vm.Member.Id.IdType = __value));
                                                // The select's ChildContent supplies its choices,
                                                // and MudSelect takes the items rendered here as its
                                                // options.
                                                __builder11.AddAttribute(130, "ChildContent", (RenderFragment)(__builder12 =>
                                                {
                                                    // The order of these items is the order shown in the
                                                    // dropdown. Each item has its own sequence numbers,
                                                    // so adding one means new unused numbers rather than
                                                    // shifting the existing ones.
                                                    __builder12.OpenComponent<MudSelectItem<string>>(131);
                                                    // No separate label is set, so each item string is
                                                    // both the text shown and the value stored. For
                                                    // example, picking this item stores this exact
                                                    // string in vm.Member.Id.IdType.
                                                    __builder12.AddAttribute(132, "Value", "PhilSys ID (National ID)");
                                                    __builder12.CloseComponent();
                                                    __builder12.AddMarkupContent(133, "\r\n                                            ");
                                                    __builder12.OpenComponent<MudSelectItem<string>>(134);
                                                    __builder12.AddAttribute(135, "Value", "ACR/ICR");
                                                    __builder12.CloseComponent();
                                                    __builder12.AddMarkupContent(136, "\r\n                                            ");
                                                    __builder12.OpenComponent<MudSelectItem<string>>(137);
                                                    __builder12.AddAttribute(138, "Value", "Driver's License");
                                                    __builder12.CloseComponent();
                                                    __builder12.AddMarkupContent(139, "\r\n                                            ");
                                                    __builder12.OpenComponent<MudSelectItem<string>>(140);
                                                    __builder12.AddAttribute(141, "Value", "GSIS e-Card");
                                                    __builder12.CloseComponent();
                                                    __builder12.AddMarkupContent(142, "\r\n                                            ");
                                                    __builder12.OpenComponent<MudSelectItem<string>>(143);
                                                    __builder12.AddAttribute(144, "Value", "IBP ID");
                                                    __builder12.CloseComponent();
                                                    __builder12.AddMarkupContent(145, "\r\n                                            ");
                                                    __builder12.OpenComponent<MudSelectItem<string>>(146);
                                                    __builder12.AddAttribute(147, "Value", "MARINA ID");
                                                    __builder12.CloseComponent();
                                                    __builder12.AddMarkupContent(148, "\r\n                                            ");
                                                    __builder12.OpenComponent<MudSelectItem<string>>(149);
                                                    __builder12.AddAttribute(150, "Value", "NCDA ID");
                                                    __builder12.CloseComponent();
                                                    __builder12.AddMarkupContent(151, "\r\n                                            ");
                                                    __builder12.OpenComponent<MudSelectItem<string>>(152);
                                                    __builder12.AddAttribute(153, "Value", "POSTAL ID (PVC)");
                                                    __builder12.CloseComponent();
                                                    __builder12.AddMarkupContent(154, "\r\n                                            ");
                                                    __builder12.OpenComponent<MudSelectItem<string>>(155);
                                                    __builder12.AddAttribute(156, "Value", "PRC ID");
                                                    __builder12.CloseComponent();
                                                    __builder12.AddMarkupContent(157, "\r\n                                            ");
                                                    __builder12.OpenComponent<MudSelectItem<string>>(158);
                                                    __builder12.AddAttribute(159, "Value", "Senior Citizen Card");
                                                    __builder12.CloseComponent();
                                                    __builder12.AddMarkupContent(160, "\r\n                                            ");
                                                    __builder12.OpenComponent<MudSelectItem<string>>(161);
                                                    __builder12.AddAttribute(162, "Value", "SSS Card");
                                                    __builder12.CloseComponent();
                                                    __builder12.AddMarkupContent(163, "\r\n                                            ");
                                                    __builder12.OpenComponent<MudSelectItem<string>>(164);
                                                    __builder12.AddAttribute(165, "Value", "Voter's ID");
                                                    __builder12.CloseComponent();
                                                    __builder12.AddMarkupContent(166, "\r\n                                            ");
                                                    __builder12.OpenComponent<MudSelectItem<string>>(167);
                                                    __builder12.AddAttribute(168, "Value", "Unified Multi-Purpose ID");
                                                    // Last item of the ID type list. The list is fixed
                                                    // in code, so a new type needs a new MudSelectItem
                                                    // here with sequence numbers that no other frame
                                                    // uses.
                                                    __builder12.CloseComponent();
                                                }));
                                                __builder11.CloseComponent();
                                            }));
                                            __builder10.CloseComponent();
                                        }));
                                        __builder9.CloseComponent();
                                    }));
                                    __builder8.CloseComponent();
                                }));
                                __builder7.CloseComponent();
                            }));
                            __builder6.CloseComponent();
                        }));
                        __builder5.CloseComponent();
                    }));
                    __builder4.CloseComponent();
                }));
                __builder3.CloseComponent();
                __builder3.AddMarkupContent(169, "\r\n        ");
                // Second card: secondary document. It uses the same width style and classes as the
                // first card, so the two line up. Editing only one of the style strings makes
                // their widths differ.
                __builder3.OpenComponent<MudPaper>(170);
                __builder3.AddAttribute(171, "Style", "width: 90vw; max-width: 900px");
                __builder3.AddAttribute(172, "Class", "rounded-lg pa-6");
                __builder3.AddAttribute(173, "ChildContent", (RenderFragment)(__builder4 =>
                {
                    // Same ma-4 column as in the first card: the title comes first, then a form
                    // that holds the upload box as well as the number and type fields.
                    __builder4.OpenComponent<MudStack>(174);
                    __builder4.AddAttribute(175, "Class", "ma-4");
                    __builder4.AddAttribute(176, "ChildContent", (RenderFragment)(__builder5 =>
                    {
                        __builder5.OpenComponent<MudText>(177);
                        __builder5.AddAttribute(178, "Typo", Typo.h6);
                        __builder5.AddAttribute(179, "Align", Align.Center);
                        __builder5.AddAttribute(180, "ChildContent", (RenderFragment)(__builder6 =>
                        {
                            __builder6.AddContent(181, "Secondary Document");
                        }));
                        __builder5.CloseComponent();
                        __builder5.AddMarkupContent(182, "\r\n                ");
                        // This second MudForm tracks its fields apart from the government ID form,
                        // so its validity does not depend on the ID number above.
                        __builder5.OpenComponent<MudForm>(183);
                        __builder5.AddAttribute(184, "ChildContent", (RenderFragment)(__builder6 =>
                        {
                            // In the ID card, the upload boxes sit outside the form and its trap.
                            // Here the upload box is inside the trap and comes before the number
                            // field, so its file input is part of this trap's tab cycle and comes
                            // first in it.
                            __builder6.OpenComponent<MudFocusTrap>(185);
                            __builder6.AddAttribute(186, "Disabled", false);
                            __builder6.AddAttribute(187, "DefaultFocus", DefaultFocus.Element);
                            __builder6.AddAttribute(188, "ChildContent", (RenderFragment)(__builder7 =>
                            {
                                // A MudStack, not a grid, places the upload box above the number
                                // and type grid, so the box takes the full card width on every
                                // screen size.
                                __builder7.OpenComponent<MudStack>(189);
                                __builder7.AddAttribute(190, "ChildContent", (RenderFragment)(__builder8 =>
                                {
                                    // Document upload. It uses the same list type and the same
                                    // first-file rule as the ID boxes, and it is the only place
                                    // where a document file is picked.
                                    __builder8.OpenComponent<MudFileUpload<IReadOnlyList<IBrowserFile>>>(191);
                                    __builder8.AddAttribute(192, "Hidden", false);
                                    // Stores the data URL in vm.Member.Document.DocumentSource.
                                    // None of the three uploads in this method sets an accept
                                    // filter, so the picker does not limit file types, and the
                                    // stored string carries whatever content type the browser
                                    // reports.
                                    __builder8.AddAttribute(288, "FilesChanged", EventCallback.Factory.Create<IReadOnlyList<IBrowserFile>>(this, async files => vm.Member.Document.DocumentSource = await ReadSource(files)));
                                    __builder8.AddAttribute(193, "Class", "flex-1");
                                    __builder8.AddAttribute(194, "InputClass", "absolute mud-width-full mud-height-full overflow-hidden z-20");
                                    __builder8.AddAttribute(195, "InputStyle", "opacity:0");
                                    __builder8.AddAttribute(196, "ActivatorContent", (RenderFragment)(__builder9 =>
                                    {
                                        __builder9.OpenComponent<MudPaper>(197);
                                        // As with the ID boxes, this explicit height is what the
                                        // inner div's height: 100% fills, here 150px.
                                        __builder9.AddAttribute(198, "Height", "150px");
                                        __builder9.AddAttribute(199, "Outlined", true);
                                        // Like the back ID box, this class has no
                                        // align-items-center; the inner flex div does the
                                        // centering.
                                        __builder9.AddAttribute(200, "Class",
                                            "relative rounded-lg border-2 border-dashed pa-4 mt-4 mud-width-full mud-height-full z-10");
                                        __builder9.AddAttribute(201, "ChildContent", (RenderFragment)(__builder10 =>
                                        {
                                            // Flex div that centers the icon and label both ways
                                            // inside the 150px paper.
                                            __builder10.OpenElement(202, "div");
                                            __builder10.AddAttribute(203, "style",
                                                "display: flex; align-items: center; justify-content: center; height: 100%");
                                            __builder10.OpenComponent<MudStack>(204);
                                            __builder10.AddAttribute(205, "Justify", (Justify?)Justify.Center);
                                            __builder10.AddAttribute(206, "AlignItems", (AlignItems?)AlignItems.Center);
                                            __builder10.AddAttribute(207, "Class", "align-self-center");
                                            __builder10.AddAttribute(208, "ChildContent", (RenderFragment)(__builder11 =>
                                            {
                                                __builder11.OpenComponent<MudIcon>(209);
                                                // This box uses a different path string from the two
                                                // ID boxes, so it shows its own icon above the
                                                // Document label.
                                                __builder11.AddAttribute(210, "Icon",
                                                    "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M9 16h6v-6h4l-7-7-7 7h4zm-4 2h14v2H5z\"/>");
                                                __builder11.AddAttribute(211, "Size", Size.Large);
                                                __builder11.CloseComponent();
                                                __builder11.AddMarkupContent(212, "\r\n                                                ");
                                                // The label under the icon is the only text on the
                                                // document drop area.
                                                __builder11.OpenComponent<MudText>(213);
                                                __builder11.AddAttribute(214, "Typo", Typo.h6);
                                                __builder11.AddAttribute(215, "ChildContent", (RenderFragment)(__builder12 =>
                                                {
                                                    __builder12.AddContent(216, "Document");
                                                }));
                                                __builder11.CloseComponent();
                                            }));
                                            __builder10.CloseComponent();
                                            __builder10.CloseElement();
                                        }));
                                        __builder9.CloseComponent();
                                    }));
                                    // Closes the upload. The number and type grid below is a
                                    // sibling in the same column stack, so it always sits under
                                    // the drop area.
                                    __builder8.CloseComponent();
                                    __builder8.AddMarkupContent(217, "\r\n                            ");
                                    // Grid for the document number and type. From medium up it
                                    // uses the same 8 and 4 column split as the ID card, so the
                                    // two cards line up field for field.
                                    __builder8.OpenComponent<MudGrid>(218);
                                    __builder8.AddAttribute(219, "ChildContent", (RenderFragment)(__builder9 =>
                                    {
                                        // Number item: full width below the medium breakpoint, 8
                                        // columns from medium up.
                                        __builder9.OpenComponent<MudItem>(220);
                                        __builder9.AddAttribute(221, "xs", 12);
                                        __builder9.AddAttribute(222, "md", 8);
                                        __builder9.AddAttribute(223, "ChildContent", (RenderFragment)(__builder10 =>
                                        {
                                            // Document number field, bound two-way to
                                            // vm.Member.Document.IdNumber in the same way as the
                                            // ID number field.
                                            __builder10.OpenComponent<MudTextField<string>>(224);
                                            // Immediate makes each keystroke update
                                            // vm.Member.Document.IdNumber and trigger a re-render,
                                            // not only the field losing focus.
                                            __builder10.AddAttribute(225, "Immediate", true);
                                            // This field has no Required flag, so the enclosing
                                            // form treats an empty secondary document number as
                                            // valid.
                                            __builder10.AddAttribute(226, "HelperText", "Optional");
                                            // This label is the same text as on the government ID
                                            // number field, but this field reads and writes
                                            // vm.Member.Document.IdNumber. Only the card it sits
                                            // in tells the two fields apart on screen.
                                            __builder10.AddAttribute(227, "Label", "ID Number");
                                            __builder10.AddAttribute(228, "InputType", InputType.Text);
                                            __builder10.AddAttribute(229, "Variant", Variant.Outlined);
                                            // Both forms ask for AutoFocus, but only one element
                                            // can hold focus, so the browser's handling decides
                                            // which field ends up focused on first render.
                                            __builder10.AddAttribute(230, "AutoFocus", true);
                                            __builder10.AddAttribute(231, "Value", vm.Member.Document.IdNumber);
                                            // Stores the text as typed. A field the user never
                                            // touches leaves vm.Member.Document.IdNumber with
                                            // whatever value it already had, and Value shows that
                                            // value on the next render.
                                            __builder10.AddAttribute(232, "ValueChanged", EventCallback.Factory.Create<string>(this, __value => vm.Member.Document.IdNumber = __value));
                                            __builder10.CloseComponent();
                                        }));
                                        __builder9.CloseComponent();
                                        __builder9.AddMarkupContent(233, "\r\n                                ");
                                        // Type item: 4 columns from medium up, so together with
                                        // the number's 8 the row is exactly full.
                                        __builder9.OpenComponent<MudItem>(234);
                                        __builder9.AddAttribute(235, "xs", 12);
                                        __builder9.AddAttribute(236, "md", 4);
                                        __builder9.AddAttribute(237, "ChildContent", (RenderFragment)(__builder10 =>
                                        {
                                            // Document type select. As in the ID card,
                                            // AnchorOrigin.BottomCenter opens the list below the
                                            // field.
                                            __builder10.OpenComponent<MudSelect<string>>(238);
                                            __builder10.AddAttribute(239, "Label", "Document Type");
                                            __builder10.AddAttribute(240, "Variant", Variant.Outlined);
                                            __builder10.AddAttribute(241, "AnchorOrigin", Origin.BottomCenter);
                                            // Same binding pattern as the ID type. The stored
                                            // value is the item string, so the item texts below
                                            // are the saved values.
                                            __builder10.AddAttribute(242, "Value", vm.Member.Document.IdType);
                                            // The chosen item's string goes to
                                            // vm.Member.Document.IdType. This list is separate
                                            // from the ID type list, and the two selects write
                                            // different properties.
                                            __builder10.AddAttribute(243, "ValueChanged", EventCallback.Factory.Create<string>(this, __value => vm.Member.Document.IdType = __value));
                                            __builder10.AddAttribute(244, "ChildContent", (RenderFragment)(__builder11 =>
                                            {
                                                // Items appear in the dropdown in this order, and
                                                // each string is both the text shown and the value
                                                // saved.
                                                __builder11.OpenComponent<MudSelectItem<string>>(245);
                                                __builder11.AddAttribute(246, "Value", "Barangay Certification");
                                                __builder11.CloseComponent();
                                                __builder11.AddMarkupContent(247, "\r\n                                        ");
                                                __builder11.OpenComponent<MudSelectItem<string>>(248);
                                                __builder11.AddAttribute(249, "Value", "City Health Card/Health Certificate Card");
                                                __builder11.CloseComponent();
                                                __builder11.AddMarkupContent(250, "\r\n                                        ");
                                                __builder11.OpenComponent<MudSelectItem<string>>(251);
                                                __builder11.AddAttribute(252, "Value", "Company ID");
                                                __builder11.CloseComponent();
                                                __builder11.AddMarkupContent(253, "\r\n                                        ");
                                                __builder11.OpenComponent<MudSelectItem<string>>(254);
                                                __builder11.AddAttribute(255, "Value", "DSWD Certification");
                                                __builder11.CloseComponent();
                                                __builder11.AddMarkupContent(256, "\r\n                                        ");
                                                __builder11.OpenComponent<MudSelectItem<string>>(257);
                                                __builder11.AddAttribute(258, "Value", "GOCC ID");
                                                __builder11.CloseComponent();
                                                __builder11.AddMarkupContent(259, "\r\n                                        ");
                                                __builder11.OpenComponent<MudSelectItem<string>>(260);
                                                __builder11.AddAttribute(261, "Value", "NBI Clearance");
                                                __builder11.CloseComponent();
                                                __builder11.AddMarkupContent(262, "\r\n                                        ");
                                                __builder11.OpenComponent<MudSelectItem<string>>(263);
                                                __builder11.AddAttribute(264, "Value", "OFW ID");
                                                __builder11.CloseComponent();
                                                __builder11.AddMarkupContent(265, "\r\n                                        ");
                                                __builder11.OpenComponent<MudSelectItem<string>>(266);
                                                __builder11.AddAttribute(267, "Value", "OWWA ID");
                                                __builder11.CloseComponent();
                                                __builder11.AddMarkupContent(268, "\r\n                                        ");
                                                __builder11.OpenComponent<MudSelectItem<string>>(269);
                                                __builder11.AddAttribute(270, "Value", "Pag-IBIG Loyalty Card");
                                                __builder11.CloseComponent();
                                                __builder11.AddMarkupContent(271, "\r\n                                        ");
                                                __builder11.OpenComponent<MudSelectItem<string>>(272);
                                                __builder11.AddAttribute(273, "Value", "PhilHealth Insurance Card ng Bayan (PHICB)");
                                                __builder11.CloseComponent();
                                                __builder11.AddMarkupContent(274, "\r\n                                        ");
                                                __builder11.OpenComponent<MudSelectItem<string>>(275);
                                                __builder11.AddAttribute(276, "Value", "Police Clearance");
                                                __builder11.CloseComponent();
                                                __builder11.AddMarkupContent(277, "\r\n                                        ");
                                                __builder11.OpenComponent<MudSelectItem<string>>(278);
                                                __builder11.AddAttribute(279, "Value", "Postal ID (Paper)");
                                                __builder11.CloseComponent();
                                                __builder11.AddMarkupContent(280, "\r\n                                        ");
                                                __builder11.OpenComponent<MudSelectItem<string>>(281);
                                                // This value uses a typographic apostrophe, unlike
                                                // "Driver's License" and "Voter's ID" above, which
                                                // use a plain one. Anything that compares saved
                                                // values must use the same character.
                                                __builder11.AddAttribute(282, "Value", "Seaman’s Book");
                                                __builder11.CloseComponent();
                                                __builder11.AddMarkupContent(283, "\r\n                                        ");
                                                __builder11.OpenComponent<MudSelectItem<string>>(284);
                                                // Last document type. A new type needs a new
                                                // MudSelectItem with sequence numbers that no other
                                                // frame in this method uses.
                                                __builder11.AddAttribute(285, "Value", "Tax Identification Number (TIN)");
                                                __builder11.CloseComponent();
                                            }));
                                            __builder10.CloseComponent();
                                        }));
                                        __builder9.CloseComponent();
                                    }));
                                    __builder8.CloseComponent();
                                }));
                                __builder7.CloseComponent();
                            }));
                            __builder6.CloseComponent();
                        }));
                        // Closes the second MudForm. The values typed inside it live on vm.Member,
                        // so they survive when the form is rebuilt on a re-render.
                        __builder5.CloseComponent();
                    }));
                    __builder4.CloseComponent();
                }));
                __builder3.CloseComponent();
            }));
            __builder2.CloseComponent();
        }));
        // Closes the root MudStack. Every Open call in this method is paired with a Close in
        // reverse order, and an unmatched pair breaks the frame tree and makes rendering fail.
        __builder.CloseComponent();
    }

    /// <summary>
    /// The picked file as a data URL, which the member keeps as that image or document's source.
    /// </summary>
    private static async Task<string> ReadSource(IReadOnlyList<IBrowserFile> files)
    {
        // The whole file is buffered in memory, because Convert.ToBase64String needs the complete
        // byte array. The using declaration disposes the buffer when the method returns, after the
        // string is built. Only files[0] is read, so the list must hold at least one file:
        // indexing an empty list throws ArgumentOutOfRangeException, and any later files are
        // ignored.
        using var content = new MemoryStream();
        // OpenReadStream gets MaxFileSize, 10 * 1024 * 1024 = 10,485,760 bytes, as the most it may
        // read. A 4 MB photo passes, while a larger file makes the read throw. The exception ends
        // the call before anything is returned, so the caller's assignment does not run.
        await files[0].OpenReadStream(MaxFileSize).CopyToAsync(content);
        // Builds a data URL from the content type the browser reports followed by the bytes in
        // base64. Base64 turns every 3 bytes into 4 characters, so a file at the 10,485,760-byte
        // limit becomes ceil(10,485,760 / 3) * 4 = 13,981,016 characters held as one string. For
        // example, a file the browser reports as image/jpeg yields a string that starts with
        // data:image/jpeg;base64, followed by the encoded bytes.
        return $"data:{files[0].ContentType};base64,{Convert.ToBase64String(content.ToArray())}";
    }
}
