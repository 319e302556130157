/*
 * Builds the landing page's render tree in C# rather than Razor markup: a MudGrid with two
 * full-width rows, a hero banner and a packages section. BuildRenderTree passes the static builder
 * methods as RenderFragments, so they run only when their MudItem renders its content.
 * BuildPackages calls BuildPackageCard once per card, and every card lists the same
 * PackageFeatures entries. The only shared state is the static constants, and sequence numbers
 * restart at 0 inside each nested fragment because each fragment gets its own builder.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using MudBlazor;

namespace ObriTor.Views;

/// <summary>
/// Main LandingPage Object
/// </summary>
[Route("/")]
[Route("/home")]
public class LandingPage : ComponentBase
{
    /// <summary>
    /// SVG element markup handed as a string to the hero button's EndIcon parameter, which
    /// MudBlazor draws as an icon.
    /// </summary>
    private const string NextIconPath =
        "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M10 6L8.59 7.41 13.17 12l-4.58 4.59L10 18l6-6z\"/>";

    /// <summary>
    /// SVG markup used as the icon on every feature row of every package card.
    /// </summary>
    private const string FeatureIconPath =
        "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M19 2H5c-1.11 0-2 .9-2 2v14c0 1.1.89 2 2 2h4l3 3 3-3h4c1.1 0 2-.9 2-2V4c0-1.1-.9-2-2-2zm-6 16h-2v-2h2v2zm2.07-7.75-.9.92C13.45 11.9 13 12.5 13 14h-2v-.5c0-1.1.45-2.1 1.17-2.83l1.24-1.26c.37-.36.59-.86.59-1.41 0-1.1-.9-2-2-2s-2 .9-2 2H8c0-2.21 1.79-4 4-4s4 1.79 4 4c0 .88-.36 1.68-.93 2.25z\"/>";

    /// <summary>
    /// Every card shows all entries in this order, so a change here changes every card at once.
    /// </summary>
    private static readonly string[] PackageFeatures =
    {
        "Unlimited something",
        "10 something",
        "No something"
    };

    /// <summary>
    /// Each Open call must be matched by a Close on the same builder. Sequence numbers only need to
    /// rise within one builder, which is why each lambda starts again at 0.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudGrid>(0);
        builder.AddAttribute(1, "ChildContent", (RenderFragment)(grid =>
        {
            grid.OpenComponent<MudItem>(0);
            grid.AddAttribute(1, "xs", 12);
            grid.AddAttribute(2, "Class", "ma-0 pa-0");
            // The method group becomes a RenderFragment here, so BuildHero is not called until the
            // MudItem renders its child content.
            grid.AddAttribute(3, "ChildContent", (RenderFragment)BuildHero);
            grid.CloseComponent();

            // Numbering continues from 4 because this item is written to the same grid builder as
            // the first one.
            grid.OpenComponent<MudItem>(4);
            grid.AddAttribute(5, "xs", 12);
            grid.AddAttribute(6, "ChildContent", (RenderFragment)BuildPackages);
            grid.CloseComponent();
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Both divs stay open while the MudText title and the MudButton are added, so both end up
    /// inside the hero-text div, which sits inside hero-image.
    /// </summary>
    private static void BuildHero(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "hero-image");
        builder.OpenElement(2, "div");
        builder.AddAttribute(3, "class", "hero-text");

        builder.OpenComponent<MudText>(4);
        builder.AddAttribute(5, "style", "color: #ffffff; z-index: 99999; width: 50%; font-weight: bold");
        builder.AddAttribute(6, "Typo", Typo.h3);
        builder.AddAttribute(7, "ChildContent", (RenderFragment)(title =>
        {
            // AddMarkupContent inserts raw HTML, so the br becomes a real line break before the
            // nested h5 subtitle. AddContent would encode it as text.
            title.AddMarkupContent(0, "A Tribute to Love and Life<br>");
            title.OpenComponent<MudText>(1);
            title.AddAttribute(2, "Typo", Typo.h5);
            title.AddAttribute(3, "ChildContent", (RenderFragment)(subtitle =>
                subtitle.AddContent(0, "Create a Lasting Memorial with Lanroren Ako")));
            title.CloseComponent();
        }));
        builder.CloseComponent();

        builder.OpenComponent<MudButton>(8);
        builder.AddAttribute(9, "style", " width: 180px; font-weight: bold; background-color: #ffffff");
        builder.AddAttribute(10, "DropShadow", false);
        builder.AddAttribute(11, "Variant", Variant.Filled);
        // The button's end icon comes from the NextIconPath markup.
        builder.AddAttribute(12, "EndIcon", NextIconPath);
        builder.AddAttribute(13, "Class", "pa-2 rounded-md mt-9");
        builder.AddAttribute(14, "ChildContent", (RenderFragment)(button => button.AddContent(0, "Get Started")));
        builder.CloseComponent();

        // The first Close ends the most recently opened element, hero-text, and the second ends
        // hero-image.
        builder.CloseElement();
        builder.CloseElement();
    }

    /// <summary>
    /// Wraps the section in a div with an id, containing a MudContainer with a centred heading, a
    /// caption and a centred grid of package cards.
    /// </summary>
    private static void BuildPackages(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "id", "Section_Packages");
        builder.OpenComponent<MudContainer>(2);
        builder.AddAttribute(3, "Class", "mt-16 mb-16");
        builder.AddAttribute(4, "ChildContent", (RenderFragment)(container =>
        {
            container.OpenComponent<MudText>(0);
            container.AddAttribute(1, "Typo", Typo.h3);
            container.AddAttribute(2, "Align", Align.Center);
            container.AddAttribute(3, "GutterBottom", true);
            container.AddAttribute(4, "ChildContent", (RenderFragment)(text => text.AddContent(0, "Packages")));
            container.CloseComponent();

            container.OpenComponent<MudText>(5);
            container.AddAttribute(6, "Align", Align.Center);
            container.AddAttribute(7, "ChildContent", (RenderFragment)(text =>
                text.AddContent(0, "Lanroren Ko members are eligible on packages based on their installment maturity")));
            container.CloseComponent();

            container.OpenComponent<MudGrid>(8);
            container.AddAttribute(9, "Class", "mt-8");
            container.AddAttribute(10, "Justify", Justify.Center);
            // Both cards go into the same cards builder. Each call starts its MudItem at sequence
            // 0, so the two sibling cards share sequence numbers and are diffed by position.
            container.AddAttribute(11, "ChildContent", (RenderFragment)(cards =>
            {
                BuildPackageCard(cards, "Legacy (2 Years)", "$15");
                BuildPackageCard(cards, "Heritage (5 Years)", "$15");
            }));
            container.CloseComponent();
        }));
        builder.CloseComponent();
        builder.CloseElement();
    }

    /// <summary>
    /// Writes one MudItem into the caller's builder. With xs 12 and sm 6 the card takes the full
    /// row on the smallest screens and half a row from sm upward, so the two cards sit side by
    /// side. Inside the card, the header, content and actions use sequences 0, 2 and 4 so they keep
    /// rising within the card fragment.
    /// </summary>
    private static void BuildPackageCard(RenderTreeBuilder builder, string title, string price)
    {
        builder.OpenComponent<MudItem>(0);
        builder.AddAttribute(1, "xs", 12);
        builder.AddAttribute(2, "sm", 6);
        builder.AddAttribute(3, "ChildContent", (RenderFragment)(item =>
        {
            item.OpenComponent<MudCard>(0);
            item.AddAttribute(1, "Elevation", 25);
            item.AddAttribute(2, "Class", "rounded-lg pb-4");
            item.AddAttribute(3, "ChildContent", (RenderFragment)(card =>
            {
                card.OpenComponent<MudCardHeader>(0);
                // MudCardHeader takes its body through CardHeaderContent, not ChildContent. The
                // title is closed over from the method argument.
                card.AddAttribute(1, "CardHeaderContent", (RenderFragment)(header =>
                {
                    header.OpenComponent<MudText>(0);
                    header.AddAttribute(1, "Typo", Typo.h5);
                    header.AddAttribute(2, "Align", Align.Center);
                    header.AddAttribute(3, "Class", "mt-6");
                    header.AddAttribute(4, "ChildContent", (RenderFragment)(text => text.AddContent(0, title)));
                    header.CloseComponent();
                }));
                card.CloseComponent();

                card.OpenComponent<MudCardContent>(2);
                card.AddAttribute(3, "ChildContent", (RenderFragment)(content =>
                {
                    // The price and "/Monthly" sit in one centred flex row. For example, "$15"
                    // renders as h3 and is followed by a smaller h5 suffix, nudged right and down
                    // by ml-1 mt-5.
                    content.OpenElement(0, "div");
                    content.AddAttribute(1, "class", "d-flex justify-center");
                    content.OpenComponent<MudText>(2);
                    content.AddAttribute(3, "Typo", Typo.h3);
                    content.AddAttribute(4, "ChildContent", (RenderFragment)(text => text.AddContent(0, price)));
                    content.CloseComponent();
                    content.OpenComponent<MudText>(5);
                    content.AddAttribute(6, "Typo", Typo.h5);
                    content.AddAttribute(7, "Class", "ml-1 mt-5");
                    content.AddAttribute(8, "Color", Color.Default);
                    content.AddAttribute(9, "ChildContent", (RenderFragment)(text => text.AddContent(0, "/Monthly")));
                    content.CloseComponent();
                    content.CloseElement();

                    content.OpenComponent<MudList<string>>(10);
                    content.AddAttribute(11, "Class", "mx-auto mt-4");
                    content.AddAttribute(12, "Style", "width:300px;");
                    content.AddAttribute(13, "ChildContent", (RenderFragment)(list =>
                    {
                        // The C# foreach variable is new on each iteration, so each lambda
                        // captures its own feature. Each item reuses sequences 0–2, so the three
                        // entries become three list items matched by position.
                        foreach (var feature in PackageFeatures)
                        {
                            list.OpenComponent<MudListItem<string>>(0);
                            list.AddAttribute(1, "Icon", FeatureIconPath);
                            list.AddAttribute(2, "ChildContent", (RenderFragment)(text => text.AddContent(0, feature)));
                            list.CloseComponent();
                        }
                    }));
                    content.CloseComponent();
                }));
                card.CloseComponent();

                // Actions row holding a large filled primary "Start Now" button, half the card's
                // width and centred by d-flex justify-center.
                card.OpenComponent<MudCardActions>(4);
                card.AddAttribute(5, "Class", "d-flex justify-center mb-4");
                card.AddAttribute(6, "ChildContent", (RenderFragment)(actions =>
                {
                    actions.OpenComponent<MudButton>(0);
                    actions.AddAttribute(1, "Variant", Variant.Filled);
                    actions.AddAttribute(2, "Color", Color.Primary);
                    actions.AddAttribute(3, "Size", Size.Large);
                    actions.AddAttribute(4, "Style", "width:50%;");
                    actions.AddAttribute(5, "ChildContent", (RenderFragment)(button => button.AddContent(0, "Start Now")));
                    actions.CloseComponent();
                }));
                card.CloseComponent();
            }));
            item.CloseComponent();
        }));
        builder.CloseComponent();
    }
}
