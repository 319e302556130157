/*
 * Builds a payment page as a hand-written Blazor render tree for a component derived from
 * MembershipApplication. BuildRenderTree emits a stack with a title and a grid, then calls static
 * helpers that write into the same builder in a fixed order: a row of payment-method buttons, a
 * heading, and a form holding a proof-of-payment upload, a reference number, a method select and a
 * date picker. Each helper uses its own block of literal sequence numbers, and the blocks follow
 * document order (0–11, 12–69, 70–76, 77–99, 100–131, 132–169). The helpers read no instance
 * state, only the two icon constants.
 */
using System.Collections.Generic;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using MudBlazor;
using ObriTor.Views.User;

namespace ObriTor.Views.Layouts.Forms
{
    /// <summary>
    /// Replaces the base class's rendering by overriding BuildRenderTree, so everything visible
    /// comes from the code below rather than from markup.
    /// </summary>
    public class PaymentForm : MembershipApplication
    {
        /// <summary>
        /// SVG path markup is passed as the Icon parameter of MudIcon, which renders it inside an
        /// svg element; the two constants feed the add button and the upload drop zone.
        /// </summary>
        private const string AddCircleIcon = "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M12 2C6.48 2 2 6.48 2 12s4.48 10 10 10 10-4.48 10-10S17.52 2 12 2zm5 11h-4v4h-2v-4H7v-2h4V7h2v4h4v2z\"/>";
        private const string ImageIcon = "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M21 19V5c0-1.1-.9-2-2-2H5c-1.1 0-2 .9-2 2v14c0 1.1.9 2 2 2h14c1.1 0 2-.9 2-2zM8.5 13.5l2.5 3.01L14.5 12l4.5 6H5l3.5-4.5z\"/>";

        /// <summary>
        /// Blazor fills [Inject] properties from dependency injection before the first render;
        /// default! only silences the nullable warning, so the value is null until injection runs.
        /// </summary>
        [Inject]
        private ObriTor.ViewModels.PaymentsViewModel paymentsvm { get; set; } = default!;
        [Inject]
        private ObriTor.ViewModels.FindAgentsViewModel agentsvm { get; set; } = default!;

        /// <summary>
        /// Frames must be opened and closed in matching pairs; each ChildContent lambda runs later,
        /// when its own component renders, so the nesting here is deferred rather than built in one
        /// pass.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Sequence numbers are compile-time literals that identify a frame's position for
            // diffing; reusing a number within one sibling list, or computing it at run time,
            // would make Blazor mismatch frames between renders.
            builder.OpenComponent<MudStack>(0);
            builder.AddAttribute(1, "ChildContent", (RenderFragment)(content =>
            {
                content.OpenComponent<MudText>(2);
                content.AddAttribute(3, "Typo", Typo.h6);
                content.AddAttribute(4, "Align", Align.Center);
                content.AddAttribute(5, "Class", "ma-4");
                content.AddAttribute(6, "ChildContent", (RenderFragment)(title => title.AddContent(7, "Payment")));
                content.CloseComponent();
                // Plain whitespace text between components, kept as a separate text frame so the
                // spacing matches what inline markup would produce.
                content.AddMarkupContent(8, "\r\n    ");

                content.OpenComponent<MudGrid>(9);
                content.AddAttribute(10, "Justify", Justify.Center);
                content.AddAttribute(11, "ChildContent", (RenderFragment)(grid =>
                {
                    // The helper adds its MudItem directly into this grid's child list, so its
                    // numbers (12–69) must not collide with the 70–76 used alongside it here.
                    BuildPaymentMethods(grid);
                    grid.AddMarkupContent(70, "\r\n            ");

                    // A full-width cell (xs 12 of MudBlazor's 12-column grid) so the heading
                    // always sits on its own row between the method buttons and the form.
                    grid.OpenComponent<MudItem>(71);
                    grid.AddAttribute(72, "Class", "mt-4");
                    grid.AddAttribute(73, "xs", 12);
                    grid.AddAttribute(74, "ChildContent", (RenderFragment)(heading => heading.AddMarkupContent(75, "<h2>Payment Details</h2>")));
                    grid.CloseComponent();
                    grid.AddMarkupContent(76, "\r\n            ");

                    // Called after the heading so the form renders below it; its frames use 77 and
                    // up, continuing the sequence order of this lambda.
                    BuildPaymentDetails(grid);
                }));
                content.CloseComponent();
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// Emits one full-width cell containing a nested grid of method tiles. The method is static
        /// and takes the caller's builder, so it can be called from inside any ChildContent lambda
        /// that owns a builder.
        /// </summary>
        private static void BuildPaymentMethods(RenderTreeBuilder builder)
        {
            builder.OpenComponent<MudItem>(12);
            builder.AddAttribute(13, "xs", 12);
            builder.AddAttribute(14, "ChildContent", (RenderFragment)(item =>
            {
                item.OpenComponent<MudGrid>(15);
                item.AddAttribute(16, "ChildContent", (RenderFragment)(methods =>
                {
                    // Breakpoint sizes cascade upward: full width on phones, two per row from sm
                    // (6+6=12), four per row from lg (3 of 12 each).
                    methods.OpenComponent<MudItem>(17);
                    methods.AddAttribute(18, "lg", 3);
                    methods.AddAttribute(19, "sm", 6);
                    methods.AddAttribute(20, "xs", 12);
                    methods.AddAttribute(21, "ChildContent", (RenderFragment)(method =>
                    {
                        // A filled button with no child content; its look comes entirely from the
                        // inline style, which sets a cover-sized background image 150px tall
                        // shifted 20px left.
                        method.OpenComponent<MudButton>(22);
                        method.AddAttribute(23, "Variant", Variant.Filled);
                        method.AddAttribute(24, "Ripple", false);
                        method.AddAttribute(25, "DropShadow", false);
                        method.AddAttribute(26, "Color", Color.Primary);
                        method.AddAttribute(27, "FullWidth", true);
                        method.AddAttribute(28, "Class", "rounded-lg pt-3 pb-3");
                        method.AddAttribute(29, "Style", "background-image: url('resources/images/Gcash-banner.jpg'); height: 150px; background-size: cover; background-position-x: -20px");
                        method.CloseComponent();
                    }));
                    methods.CloseComponent();
                    methods.AddMarkupContent(30, "\r\n                    ");

                    // Same cell sizes as the first tile, so on lg the two tiles take 3+3=6 of 12
                    // columns and leave the rest of the row free.
                    methods.OpenComponent<MudItem>(31);
                    methods.AddAttribute(32, "lg", 3);
                    methods.AddAttribute(33, "sm", 6);
                    methods.AddAttribute(34, "xs", 12);
                    methods.AddAttribute(35, "ChildContent", (RenderFragment)(add =>
                    {
                        add.OpenComponent<MudButton>(36);
                        add.AddAttribute(37, "Variant", Variant.Filled);
                        add.AddAttribute(38, "Ripple", false);
                        add.AddAttribute(39, "DropShadow", false);
                        add.AddAttribute(40, "Color", Color.Default);
                        add.AddAttribute(41, "FullWidth", true);
                        add.AddAttribute(42, "Class", "rounded-lg pt-3 pb-3 gray darken-1 gray-text text-accent-4");
                        add.AddAttribute(43, "Style", "height: 150px");
                        // The outer MudStack only spreads across the button; the inner stack below
                        // does the centering with zero spacing between icon and label.
                        add.AddAttribute(44, "ChildContent", (RenderFragment)(button =>
                        {
                            button.OpenComponent<MudStack>(45);
                            button.AddAttribute(46, "Class", "d-flex flex-grow-1");
                            button.AddAttribute(47, "ChildContent", (RenderFragment)(outer =>
                            {
                                outer.OpenComponent<MudStack>(48);
                                outer.AddAttribute(49, "Class", "d-flex flex-grow-1");
                                outer.AddAttribute(50, "Spacing", 0);
                                // The casts box the values as the nullable enum types that
                                // MudStack's Justify and AlignItems parameters declare.
                                outer.AddAttribute(51, "Justify", (Justify?)Justify.Center);
                                outer.AddAttribute(52, "AlignItems", (AlignItems?)AlignItems.Center);
                                outer.AddAttribute(53, "ChildContent", (RenderFragment)(inner =>
                                {
                                    inner.OpenComponent<MudIcon>(54);
                                    inner.AddAttribute(55, "Icon", AddCircleIcon);
                                    inner.AddAttribute(56, "Size", Size.Large);
                                    inner.AddAttribute(57, "Class", "ma-2");
                                    inner.CloseComponent();
                                    inner.AddMarkupContent(58, "\r\n                                    ");

                                    inner.OpenComponent<MudText>(59);
                                    inner.AddAttribute(60, "Class", "d-flex flex-grow-1");
                                    inner.AddAttribute(61, "Align", Align.Center);
                                    inner.AddAttribute(62, "Typo", Typo.subtitle1);
                                    inner.AddAttribute(63, "Style", "margin: 0; font-size: 12pt;");
                                    inner.AddAttribute(64, "ChildContent", (RenderFragment)(text => text.AddContent(65, "Add Payment Method")));
                                    inner.CloseComponent();
                                }));
                                outer.CloseComponent();
                            }));
                            button.CloseComponent();
                        }));
                        add.CloseComponent();
                    }));
                    methods.CloseComponent();
                    methods.AddMarkupContent(66, "\r\n                    ");

                    // A cell with no ChildContent renders as an empty grid cell taking half a row
                    // from sm up and the full row below sm.
                    methods.OpenComponent<MudItem>(67);
                    methods.AddAttribute(68, "sm", 6);
                    methods.AddAttribute(69, "xs", 12);
                    methods.CloseComponent();
                }));
                item.CloseComponent();
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// Emits the details card as nested containers: a full-width cell, a spaced stack, a
        /// rounded paper, a margin stack, then MudForm, MudFocusTrap and the field grid. Each level
        /// only passes its contents through ChildContent, so moving a field means moving its block
        /// inside the innermost lambda.
        /// </summary>
        private static void BuildPaymentDetails(RenderTreeBuilder builder)
        {
            builder.OpenComponent<MudItem>(77);
            builder.AddAttribute(78, "xs", 12);
            builder.AddAttribute(79, "ChildContent", (RenderFragment)(item =>
            {
                item.OpenComponent<MudStack>(80);
                // Spacing 8 is MudStack's spacing step, not pixels; with one child (the paper) it
                // has no visible gap yet.
                item.AddAttribute(81, "Spacing", 8);
                item.AddAttribute(82, "ChildContent", (RenderFragment)(stack =>
                {
                    stack.OpenComponent<MudPaper>(83);
                    stack.AddAttribute(84, "Class", "rounded-lg pa-6");
                    stack.AddAttribute(85, "ChildContent", (RenderFragment)(paper =>
                    {
                        paper.OpenComponent<MudStack>(86);
                        paper.AddAttribute(87, "Class", "ma-4");
                        paper.AddAttribute(88, "ChildContent", (RenderFragment)(inner =>
                        {
                            inner.OpenComponent<MudForm>(89);
                            inner.AddAttribute(90, "ChildContent", (RenderFragment)(form =>
                            {
                                // With Disabled false the trap is active, keeping Tab focus inside
                                // the form; DefaultFocus.Element moves focus into the first
                                // focusable element when the trap initialises.
                                form.OpenComponent<MudFocusTrap>(91);
                                form.AddAttribute(92, "Disabled", false);
                                form.AddAttribute(93, "DefaultFocus", DefaultFocus.Element);
                                form.AddAttribute(94, "ChildContent", (RenderFragment)(trap =>
                                {
                                    trap.OpenComponent<MudGrid>(95);
                                    trap.AddAttribute(96, "ChildContent", (RenderFragment)(fields =>
                                    {
                                        fields.OpenComponent<MudItem>(97);
                                        fields.AddAttribute(98, "xs", 12);
                                        // A method group cast to RenderFragment works because
                                        // BuildProofOfPaymentUpload takes a RenderTreeBuilder and
                                        // returns void; its frames use 100–131, so the numbers
                                        // after it resume at 132.
                                        fields.AddAttribute(99, "ChildContent", (RenderFragment)BuildProofOfPaymentUpload);
                                        fields.CloseComponent();
                                        fields.AddMarkupContent(132, "\r\n                                        ");

                                        // At md this cell (6) plus the method (3) and date (3)
                                        // cells fill one 12-column row; at sm the reference and
                                        // method share a row (6+6) and the date, which has no sm
                                        // size, falls back to xs 12 on the next row.
                                        fields.OpenComponent<MudItem>(133);
                                        fields.AddAttribute(134, "xs", 12);
                                        fields.AddAttribute(135, "sm", 6);
                                        fields.AddAttribute(136, "md", 6);
                                        fields.AddAttribute(137, "ChildContent", (RenderFragment)(reference =>
                                        {
                                            reference.OpenComponent<MudTextField<string>>(138);
                                            // Immediate pushes the value on every keystroke
                                            // instead of on blur; HelperText only shows the word
                                            // under the field and does not itself enforce input.
                                            reference.AddAttribute(139, "Immediate", true);
                                            reference.AddAttribute(140, "HelperText", "Required");
                                            reference.AddAttribute(141, "Label", "Reference Number");
                                            reference.AddAttribute(142, "InputType", InputType.Text);
                                            reference.AddAttribute(143, "Variant", Variant.Outlined);
                                            reference.AddAttribute(144, "AutoFocus", true);
                                            reference.CloseComponent();
                                        }));
                                        fields.CloseComponent();
                                        fields.AddMarkupContent(145, "\r\n                                        ");

                                        fields.OpenComponent<MudItem>(146);
                                        fields.AddAttribute(147, "xs", 12);
                                        fields.AddAttribute(148, "sm", 6);
                                        fields.AddAttribute(149, "md", 3);
                                        fields.AddAttribute(150, "ChildContent", (RenderFragment)(method =>
                                        {
                                            // A string-typed select offering a single option, so
                                            // the selected value is exactly that literal string;
                                            // AnchorOrigin opens the list from the field's bottom
                                            // centre.
                                            method.OpenComponent<MudSelect<string>>(151);
                                            method.AddAttribute(152, "Label", "Payment Method");
                                            method.AddAttribute(153, "Variant", Variant.Outlined);
                                            method.AddAttribute(154, "AnchorOrigin", Origin.BottomCenter);
                                            method.AddAttribute(155, "ChildContent", (RenderFragment)(options =>
                                            {
                                                options.OpenComponent<MudSelectItem<string>>(156);
                                                options.AddAttribute(157, "Value", "GCash");
                                                options.CloseComponent();
                                            }));
                                            method.CloseComponent();
                                        }));
                                        fields.CloseComponent();
                                        fields.AddMarkupContent(158, "\r\n                                        ");

                                        fields.OpenComponent<MudItem>(159);
                                        fields.AddAttribute(160, "xs", 12);
                                        fields.AddAttribute(161, "md", 3);
                                        fields.AddAttribute(162, "ChildContent", (RenderFragment)(date =>
                                        {
                                            // Editable lets the user type a date as well as pick
                                            // one; the same pattern is used for the mask,
                                            // DateFormat and label so typed text parses in the
                                            // format that is shown.
                                            date.OpenComponent<MudDatePicker>(163);
                                            date.AddAttribute(164, "Label", "MM/dd/yyyy");
                                            date.AddAttribute(165, "Editable", true);
                                            // DateMask takes the pattern and then the characters
                                            // standing for year, month and day, so typing digits
                                            // fills "MM/dd/yyyy" slot by slot and inserts the
                                            // slashes automatically.
                                            date.AddAttribute(166, "Mask", (IMask)new DateMask("MM/dd/yyyy", 'y', 'M', 'd'));
                                            date.AddAttribute(167, "DateFormat", "MM/dd/yyyy");
                                            date.AddAttribute(168, "Placeholder", "Date");
                                            date.AddAttribute(169, "Variant", Variant.Outlined);
                                            date.CloseComponent();
                                        }));
                                        fields.CloseComponent();
                                    }));
                                    trap.CloseComponent();
                                }));
                                form.CloseComponent();
                            }));
                            inner.CloseComponent();
                        }));
                        paper.CloseComponent();
                    }));
                    stack.CloseComponent();
                }));
                item.CloseComponent();
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// Builds the upload control used as the first field of the details grid. The file input is
        /// made transparent and stretched over the drop-zone paper, so a click or drop on the
        /// visible paper lands on the input beneath the styling.
        /// </summary>
        private static void BuildProofOfPaymentUpload(RenderTreeBuilder builder)
        {
            // The type argument IReadOnlyList<IBrowserFile> makes the component's value a list of
            // chosen files rather than a single file.
            builder.OpenComponent<MudFileUpload<IReadOnlyList<IBrowserFile>>>(100);
            builder.AddAttribute(101, "Hidden", false);
            builder.AddAttribute(102, "Class", "flex-1");
            // Absolute positioning with full width and height plus opacity 0 makes the native
            // input an invisible layer over the activator; z-20 places it above the paper's z-10
            // so it receives the pointer events.
            builder.AddAttribute(103, "InputClass", "absolute mud-width-full mud-height-full overflow-hidden z-20");
            builder.AddAttribute(104, "InputStyle", "opacity:0");
            // MudFileUpload renders this drop zone as its activator.
            builder.AddAttribute(105, "ActivatorContent", (RenderFragment)(dropZone =>
            {
                dropZone.OpenComponent<MudPaper>(106);
                dropZone.AddAttribute(107, "Height", "300px");
                dropZone.AddAttribute(108, "Outlined", true);
                // The paper is relative so the absolutely positioned input sizes itself against
                // it; the fixed 300px height sets the drop target's size.
                dropZone.AddAttribute(109, "Class", "relative rounded-lg border-2 border-dashed pa-4 mt-4 mud-width-full mud-height-full z-10 align-items-center");
                dropZone.AddAttribute(110, "ChildContent", (RenderFragment)(paper =>
                {
                    // A plain div with flex centering wraps the stack so the icon and texts sit in
                    // the middle of the 300px paper; CloseElement at the end must follow the
                    // stack's CloseComponent to keep the frames nested.
                    paper.OpenElement(111, "div");
                    paper.AddAttribute(112, "style", "display: flex; align-items: center; justify-content: center; height: 100%");
                    paper.OpenComponent<MudStack>(113);
                    paper.AddAttribute(114, "Justify", (Justify?)Justify.Center);
                    paper.AddAttribute(115, "AlignItems", (AlignItems?)AlignItems.Center);
                    paper.AddAttribute(116, "Class", "align-self-center");
                    paper.AddAttribute(117, "ChildContent", (RenderFragment)(stack =>
                    {
                        stack.OpenComponent<MudIcon>(118);
                        stack.AddAttribute(119, "Icon", ImageIcon);
                        stack.AddAttribute(120, "Size", Size.Large);
                        stack.CloseComponent();
                        stack.AddMarkupContent(121, "\r\n                                                                ");

                        stack.OpenComponent<MudText>(122);
                        stack.AddAttribute(123, "Typo", Typo.h6);
                        stack.AddAttribute(124, "ChildContent", (RenderFragment)(text => text.AddContent(125, "Proof of Payment")));
                        stack.CloseComponent();
                        stack.AddMarkupContent(126, "\r\n                                                                ");

                        stack.OpenComponent<MudText>(127);
                        stack.AddAttribute(128, "Typo", Typo.subtitle1);
                        stack.AddAttribute(129, "Style", "font-size: 12pt");
                        stack.AddAttribute(130, "ChildContent", (RenderFragment)(text => text.AddContent(131, "Upload Screenshot/Document for proof of payment")));
                        stack.CloseComponent();
                    }));
                    paper.CloseComponent();
                    paper.CloseElement();
                }));
                dropZone.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }
}
