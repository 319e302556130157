/*
 * Renders the one-time-password step as a centered card bound to an injected
 * UserRegistrationViewModel, which holds the entered code, an error and a success alert, a
 * processing flag and the Register action. The code field writes each change into vm.Otp, and the
 * Submit button calls vm.Register through a callback tied to this page, so the page re-renders
 * with whatever HasError, HasAlert and Processing the view model then reports. While Processing is
 * true the button is disabled and shows a spinner with a status message in place of Submit. Both
 * alerts close through the same vm.CloseAlerts call.
 */
using Microsoft.AspNetCore.Components;
using MudBlazor;
using ObriTor.ViewModels;

namespace ObriTor.Views;

[Route("/otp")]
public class OtpPage : ComponentBase
{
    /// <summary>
    /// Filled by dependency injection; every value shown comes from this instance, whose lifetime
    /// is set by the container registration for UserRegistrationViewModel.
    /// </summary>
    [Inject]
    private UserRegistrationViewModel vm { get; set; }

    /// <summary>
    /// Set by the reference captures during rendering, so both stay null until the first render has
    /// run.
    /// </summary>
    public MudTextField<string> OtpField;
    public MudButton ContinueButton;
    
    /// <summary>
    /// The integer passed with each builder call is the renderer's sequence number for matching
    /// frames across renders; each must remain a fixed literal, unique in this method, or diffing
    /// misplaces or rebuilds content.
    /// </summary>
    protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
    {
        __builder.OpenElement(0, "div");
        __builder.AddAttribute(1, "style", 
            "height: 100vh; display: flex; align-items: center; justify-content: center;");
        __builder.OpenComponent<MudPaper>(2);
        __builder.AddAttribute(3, "Style", "max-width: 450px;");
        __builder.AddAttribute(4, "Class", "mx-auto rounded-lg pa-6");
        __builder.AddAttribute(5, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)(__builder2 =>
        {
            __builder2.OpenComponent<MudStack>(6);
            __builder2.AddAttribute(7, "Class", "ma-4");
            __builder2.AddAttribute(8, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)(__builder3 =>
            {
                __builder3.OpenComponent<MudText>(9);
                __builder3.AddAttribute(10, "Typo", Typo.h5);
                __builder3.AddAttribute(11, "Align", Align.Center);
                __builder3.AddAttribute(12, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)(__builder4 =>
                {
                    __builder4.AddContent(13, "Enter OTP");
                }));
                __builder3.CloseComponent();
                __builder3.AddMarkupContent(14, "\r\n            ");
                __builder3.OpenComponent<MudText>(15);
                __builder3.AddAttribute(16, "Typo", Typo.body1);
                __builder3.AddAttribute(17, "Align", Align.Center);
                __builder3.AddAttribute(18, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)(__builder4 =>
                {
                    __builder4.AddContent(19, "A One-Time-Password has been sent to your email");
                }));
                __builder3.CloseComponent();
                __builder3.AddMarkupContent(20, "\r\n            ");
                // Keeps Tab navigation inside the form; DefaultFocus.Element sends initial focus
                // to the first focusable element, the OTP field.
                __builder3.OpenComponent<MudFocusTrap>(21);
                __builder3.AddAttribute(22, "Disabled", false);
                __builder3.AddAttribute(23, "DefaultFocus", DefaultFocus.Element);
                __builder3.AddAttribute(24, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)(__builder4 =>
                {
                    __builder4.OpenComponent<MudTextField<string>>(25);
                    // In the MudBlazor pattern mask each 0 accepts one digit, so eight of them
                    // limit the field to at most eight digits, matching the label; typed letters
                    // are not accepted.
                    __builder4.AddAttribute(26, "Mask", (IMask)new PatternMask("00000000"));
                    // Immediate pushes each keystroke into vm.Otp rather than waiting for blur, so
                    // Register sees the full code even if the user clicks Submit without leaving
                    // the field.
                    __builder4.AddAttribute(27, "Immediate", true);
                    __builder4.AddAttribute(28, "HelperText", "Required");
                    __builder4.AddAttribute(29, "Label", "8-digit OTP");
                    __builder4.AddAttribute(30, "Required", true);
                    __builder4.AddAttribute(31, "InputType", InputType.Text);
                    __builder4.AddAttribute(32, "Variant", Variant.Outlined);
                    // Value and ValueChanged form a two-way binding: each render shows vm.Otp, and
                    // each change is stored back through the setter lambda.
                    __builder4.AddAttribute(33, "Value", 
                        Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck(vm.Otp));
                    __builder4.AddAttribute(34, "ValueChanged", EventCallback.Factory.Create<string>(
                        this, Microsoft.AspNetCore.Components.CompilerServices.
                            RuntimeHelpers.CreateInferredEventCallback(this, __value => vm.Otp = __value,vm.Otp)));
                    __builder4.AddComponentReferenceCapture(35, (obj) =>
                    {
                        OtpField = (MudTextField<string>)obj;
                    });
                    __builder4.CloseComponent();
                    // Present only while vm.HasError is true; the flag is read on every render, so
                    // the alert follows the view model after the next render.
                    if (vm.HasError)
                    {
                        __builder4.OpenComponent<MudAlert>(36);
                        __builder4.AddAttribute(37, "Severity", Severity.Error);
                        __builder4.AddAttribute(38, "Variant", Variant.Filled);
                        __builder4.AddAttribute(39, "ContentAlignment", HorizontalAlignment.Center);
                        __builder4.AddAttribute(40, "ShowCloseIcon", true);
                        __builder4.AddAttribute(41, "CloseIconClicked", EventCallback.Factory.Create<MudAlert>(this, vm.CloseAlerts));
                        __builder4.AddAttribute(42, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)(__builder5 =>
                        {
                            __builder5.AddContent(43, vm.ErrorMessage);
                        }));
                        __builder4.CloseComponent();
                    }
                    // A second, success-style alert driven by HasAlert and AlertMessage; it is
                    // checked independently of the error alert above, so both appear together if
                    // the view model sets both flags.
                    if (vm.HasAlert)
                    {
                        __builder4.OpenComponent<MudAlert>(44);
                        __builder4.AddAttribute(45, "Severity", Severity.Success);
                        __builder4.AddAttribute(46, "Variant", Variant.Filled);
                        // The inline background color replaces the default color of the success
                        // variant.
                        __builder4.AddAttribute(47, "Style", "background-color: #3fada2");
                        __builder4.AddAttribute(48, "ContentAlignment", HorizontalAlignment.Center);
                        __builder4.AddAttribute(49, "ShowCloseIcon", true);
                        // Shares vm.CloseAlerts with the error alert, so closing either one runs
                        // the same view-model method and the page then re-renders.
                        __builder4.AddAttribute(50, "CloseIconClicked", EventCallback.Factory.Create<MudAlert>(this, vm.CloseAlerts));
                        __builder4.AddAttribute(51, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)(__builder5 =>
                        {
                            __builder5.AddContent(52, vm.AlertMessage);
                        }));
                        __builder4.CloseComponent();
                    }
                    __builder4.OpenComponent<MudButton>(53);
                    // Disabled while vm.Processing is true, which blocks repeat Register clicks
                    // for as long as the view model keeps the flag set; the button becomes usable
                    // again on the first render after the flag turns false.
                    __builder4.AddAttribute(54, "Disabled", vm.Processing);
                    __builder4.AddAttribute(55, "Style", "height: 46px;");
                    __builder4.AddAttribute(56, "Class", "mt-3");
                    __builder4.AddAttribute(57, "DropShadow", false);
                    __builder4.AddAttribute(58, "Variant", Variant.Filled);
                    __builder4.AddAttribute(59, "Color", Color.Primary);
                    // Register runs through an EventCallback whose receiver is this page, so the
                    // page re-renders after the handler finishes and picks up new alert and
                    // Processing values.
                    __builder4.AddAttribute(60, "OnClick", EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, vm.Register));
                    __builder4.AddAttribute(61, "FullWidth", true);
                    __builder4.AddAttribute(62, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)(__builder5 =>
                    {
                        // Chosen on each render of the button's content: a small indeterminate
                        // spinner plus status text while Processing, otherwise the plain Submit
                        // label.
                        if (vm.Processing)
                        {
                            __builder5.OpenComponent<MudProgressCircular>(63);
                            __builder5.AddAttribute(64, "Class", "ms-n1");
                            __builder5.AddAttribute(65, "Size", MudBlazor.Size.Small);
                            __builder5.AddAttribute(66, "Indeterminate", true);
                            __builder5.CloseComponent();
                            __builder5.AddMarkupContent(67, "\r\n                            ");
                            __builder5.OpenComponent<MudText>(68);
                            __builder5.AddAttribute(69, "Class", "ms-2");
                            __builder5.AddAttribute(70, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)(__builder6 =>
                            {
                                __builder6.AddContent(71, "Redirecting to to login");
                            }));
                            __builder5.CloseComponent();
                        }
                        else
                        {
                            __builder5.OpenComponent<MudText>(72);
                            __builder5.AddAttribute(73, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)(__builder6 =>
                            {
                                __builder6.AddContent(74, "Submit");
                            }));
                            __builder5.CloseComponent();
                        }
                    }));
                    __builder4.AddComponentReferenceCapture(75, (obj) =>
                    {
                        ContinueButton = (MudButton)obj;
                    });
                    __builder4.CloseComponent();
                    __builder4.AddMarkupContent(76, "\r\n                ");
                    __builder4.OpenComponent<MudButton>(77);
                    __builder4.AddAttribute(78, "Style", "height: 46px;");
                    __builder4.AddAttribute(79, "Class", "mt-3");
                    __builder4.AddAttribute(80, "DropShadow", false);
                    __builder4.AddAttribute(81, "Variant", Variant.Text);
                    __builder4.AddAttribute(82, "FullWidth", true);
                    // Text-variant link button whose Href points at the /otp route with an empty
                    // fragment.
                    __builder4.AddAttribute(83, "Href", "/otp/#");
                    __builder4.AddAttribute(84, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)(__builder5 =>
                    {
                        __builder5.AddContent(85, "Resend");
                    }));
                    __builder4.CloseComponent();
                }));
                __builder3.CloseComponent();
            }));
            __builder2.CloseComponent();
        }));
        __builder.CloseComponent();
        __builder.CloseElement();
    }
}
