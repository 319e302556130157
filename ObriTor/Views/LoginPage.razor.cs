/*
 * Renders the login form as a centered card and routes all input into an injected LoginViewModel,
 * which holds the username, password, error state and the login action. Each render reads
 * vm.Username, vm.Password, vm.HasError and vm.ErrorMessage, and each edit writes back through
 * ValueChanged, so the view model is the only store of form state. Enter in the username field
 * moves focus to the password field, and Enter in the password field calls vm.Login just as the
 * Login button does. That focus step relies on the PasswordField reference captured during
 * rendering.
 */
using Microsoft.AspNetCore.Components;
using MudBlazor;
using ObriTor.ViewModels;

namespace ObriTor.Views;

[Route("/login")]
public class Login : ComponentBase
{
    /// <summary>
    /// Filled by dependency injection before the first render and never assigned here, so the
    /// container's registered lifetime for LoginViewModel decides whether typed values survive
    /// leaving and returning to the page.
    /// </summary>
    [Inject]
    private LoginViewModel vm { get; set; }

    /// <summary>
    /// Set by the reference captures inside BuildRenderTree once the matching component exists, so
    /// these stay null until the first render has run.
    /// </summary>
    public MudTextField<string> UsernameField;
    public MudTextField<string> PasswordField;
    public MudButton LoginButton;
    
    /// <summary>
    /// Builds a full-height flex div that centers a MudPaper card holding a MudStack with the logo
    /// and a focus trap around the form. The integer passed with each call is the renderer's
    /// sequence number, used to match frames between renders; each must stay a fixed literal,
    /// unique in this method, or diffing misplaces or rebuilds content.
    /// </summary>
    protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
    {
        __builder.OpenElement(0, "div");
        __builder.AddAttribute(1, "style", 
            "height: 100vh; display: flex; align-items: center; justify-content: center;");
        __builder.OpenComponent<MudPaper>(2);
        __builder.AddAttribute(3, "Style", "max-width: 400px;");
        __builder.AddAttribute(4, "Class", "mx-auto rounded-lg pa-6");
        // ChildContent takes a RenderFragment, so each nested level is a lambda with its own
        // builder that runs when the child renders its content.
        __builder.AddAttribute(5, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)(__builder2 =>
        {
            __builder2.OpenComponent<MudStack>(6);
            __builder2.AddAttribute(7, "Class", "ma-4");
            __builder2.AddAttribute(8, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)(__builder3 =>
            {
                __builder3.OpenComponent<MudImage>(9);
                __builder3.AddAttribute(10, "Class", "ma-4");
                __builder3.AddAttribute(11, "Src", "resources/images/lanroren-ko-logo-horizontal.png");
                __builder3.CloseComponent();
                __builder3.AddMarkupContent(12, "\r\n            ");
                // Keeps Tab navigation inside the fields and buttons; DefaultFocus.Element sends
                // initial focus to the first focusable element, the username field.
                __builder3.OpenComponent<MudFocusTrap>(13);
                __builder3.AddAttribute(14, "Disabled", false);
                __builder3.AddAttribute(15, "DefaultFocus", DefaultFocus.Element);
                __builder3.AddAttribute(16, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)(__builder4 =>
                {
                    __builder4.OpenComponent<MudTextField<string>>(17);
                    __builder4.AddAttribute(18, "Immediate", true);
                    __builder4.AddAttribute(19, "HelperText", "Required");
                    __builder4.AddAttribute(20, "Label", "Username");
                    __builder4.AddAttribute(21, "Required", true);
                    __builder4.AddAttribute(22, "InputType", InputType.Text);
                    __builder4.AddAttribute(23, "Variant", Variant.Outlined);
                    __builder4.AddAttribute(24, "OnKeyDown", EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.KeyboardEventArgs>(this, OnUsernameKeydown));
                    __builder4.AddAttribute(25, "AutoFocus", true);
                    // Value and ValueChanged form a two-way binding: each render pushes
                    // vm.Username into the field, and each change the field reports is stored back
                    // through the setter lambda.
                    __builder4.AddAttribute(26, "Value", 
                        Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck(vm.Username));
                    __builder4.AddAttribute(27, "ValueChanged", EventCallback.Factory.Create<string>(
                        this, Microsoft.AspNetCore.Components.CompilerServices.
                            RuntimeHelpers.CreateInferredEventCallback(this, __value => vm.Username = __value,vm.Username)));
                    __builder4.AddComponentReferenceCapture(28, (obj) =>
                    {
                        UsernameField = (MudTextField<string>)obj;
                    });
                    __builder4.CloseComponent();
                    __builder4.AddMarkupContent(29, "\r\n                ");
                    __builder4.OpenComponent<MudTextField<string>>(30);
                    // Immediate makes the field report each keystroke instead of waiting for blur,
                    // so vm.Password already holds the typed text when Enter triggers
                    // OnPasswordKeyDown.
                    __builder4.AddAttribute(31, "Immediate", true);
                    __builder4.AddAttribute(32, "HelperText", "Required");
                    __builder4.AddAttribute(33, "Label", "Password");
                    __builder4.AddAttribute(34, "Required", true);
                    __builder4.AddAttribute(35, "InputType", InputType.Password);
                    __builder4.AddAttribute(36, "Variant", Variant.Outlined);
                    __builder4.AddAttribute(37, "OnKeyDown", EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.KeyboardEventArgs>(this, OnPasswordKeyDown));
                    __builder4.AddAttribute(38, "Value", 
                        Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck(vm.Password));
                    __builder4.AddAttribute(39, "ValueChanged", EventCallback.Factory.Create<string>(
                        this, Microsoft.AspNetCore.Components.CompilerServices.
                            RuntimeHelpers.CreateInferredEventCallback(this, __value => vm.Password = __value,vm.Password)));
                    __builder4.AddComponentReferenceCapture(40, (obj) =>
                    {
                        PasswordField = (MudTextField<string>)obj;
                    });
                    __builder4.CloseComponent();
                    // The alert exists only while vm.HasError is true; the check runs on every
                    // render, so the alert appears or vanishes on the next render after the flag
                    // changes.
                    if (vm.HasError)
                    {
                        __builder4.OpenComponent<MudAlert>(41);
                        __builder4.AddAttribute(42, "Severity", Severity.Error);
                        __builder4.AddAttribute(43, "Variant", Variant.Filled);
                        __builder4.AddAttribute(44, "ContentAlignment", HorizontalAlignment.Center);
                        __builder4.AddAttribute(45, "ShowCloseIcon", true);
                        // Because the callback's receiver is this page, the page re-renders after
                        // vm.CloseAlerts returns and drops the alert if the flag was cleared.
                        __builder4.AddAttribute(46, "CloseIconClicked", EventCallback.Factory.Create<MudAlert>(this, vm.CloseAlerts));
                        __builder4.AddAttribute(47, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)(__builder5 =>
                        {
                            __builder5.AddContent(48, vm.ErrorMessage);
                        }));
                        __builder4.CloseComponent();
                    }
                    __builder4.OpenComponent<MudButton>(49);
                    __builder4.AddAttribute(50, "Style", "height: 46px;");
                    __builder4.AddAttribute(51, "Class", "mt-3");
                    __builder4.AddAttribute(52, "DropShadow", false);
                    __builder4.AddAttribute(53, "Variant", Variant.Filled);
                    __builder4.AddAttribute(54, "Color", Color.Primary);
                    // Clicking calls vm.Login through an EventCallback bound to this page, which
                    // re-renders once the handler finishes so a new HasError or ErrorMessage
                    // shows.
                    __builder4.AddAttribute(55, "OnClick", EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, vm.Login));
                    __builder4.AddAttribute(56, "FullWidth", true);
                    __builder4.AddAttribute(57, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)(__builder5 =>
                    {
                        __builder5.AddContent(58, "Login");
                    }));
                    __builder4.AddComponentReferenceCapture(59, (obj) =>
                    {
                        LoginButton = (MudButton)obj;
                    });
                    __builder4.CloseComponent();
                    __builder4.AddMarkupContent(60, "\r\n                ");
                    __builder4.OpenComponent<MudButton>(61);
                    __builder4.AddAttribute(62, "Style", "height: 46px;");
                    __builder4.AddAttribute(63, "Class", "mt-3");
                    __builder4.AddAttribute(64, "DropShadow", false);
                    __builder4.AddAttribute(65, "Variant", Variant.Text);
                    __builder4.AddAttribute(66, "FullWidth", true);
                    // Navigates by Href alone, so no view-model method runs for this button.
                    __builder4.AddAttribute(67, "Href", "/user/registration");
                    __builder4.AddAttribute(68, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)(__builder5 =>
                    {
                        __builder5.AddContent(69, "Create Account");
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
    
    /// <summary>
    /// Compares Key with the exact string Enter and ignores any other key; a key event can only
    /// arrive after a render, so PasswordField has been captured by then.
    /// </summary>
    private void OnUsernameKeydown(Microsoft.AspNetCore.Components.Web.KeyboardEventArgs obj)
    {
        if (obj.Key == "Enter")
        {
            PasswordField.FocusAsync();
        }
    }

    /// <summary>
    /// Runs the same vm.Login as the button's OnClick, using the values already bound into the view
    /// model.
    /// </summary>
    private void OnPasswordKeyDown(Microsoft.AspNetCore.Components.Web.KeyboardEventArgs obj)
    {
        if (obj.Key == "Enter")
        {
            vm.Login();
        }
    }

}
