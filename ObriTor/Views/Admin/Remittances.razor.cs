/*
 * Renders the admin remittances page as a fixed MudBlazor component tree: a page title, a heading,
 * a responsive row of three summary cards, an upcoming-payment timeline, and a tabbed transactions
 * area. BuildRenderTree is the only method. It walks the layout from top to bottom, opening each
 * component, adding its attributes, then supplying its children through nested RenderFragment
 * lambdas before closing it. The only state it reads is the injected view model, whose Employees
 * collection feeds the data grid in the Pending tab. Every other value shown, including the money
 * amounts and labels, is literal text that stays the same on every render.
 */
#pragma warning disable 1591

namespace ObriTor.Views.Admin
{
    #line hidden
    using System.Collections.Generic;
    using Microsoft.AspNetCore.Components;
    using Microsoft.AspNetCore.Components.Forms;
    using Microsoft.AspNetCore.Components.Routing;
    using Microsoft.AspNetCore.Components.Web;
    using Microsoft.JSInterop;
    using ObriTor;
    using ObriTor.Models;
    using ObriTor.Services;
    using ObriTor.ViewModels;
    using MudBlazor;
    using MvvmBlazor.ViewModel;
    /// <summary>
    /// The route template makes the router render this component when the browser path is
    /// /admin/remittances. The class declares no parameters, so the URL passes no values into it.
    /// </summary>
    [Route("/admin/remittances")]
    public class Remittances : global::Microsoft.AspNetCore.Components.ComponentBase
    {
        #pragma warning disable 1998
        /// <summary>
        /// The renderer calls this on each render and diffs the frames it emits against the
        /// previous render. The first integer in every builder call is a sequence number the diff
        /// uses to match frames. They must stay fixed and rise in source order, so inserting a
        /// component means giving it new numbers rather than shifting existing ones. Only the data
        /// read through vm.Employees can differ between renders.
        /// </summary>
        protected override void BuildRenderTree(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
        {
            // PageTitle puts its child content into the document's title rather than into the
            // visible page body, so the text below sets the browser tab caption.
            __builder.OpenComponent<global::Microsoft.AspNetCore.Components.Web.PageTitle>(0);
            // A ChildContent lambda does not run here. The receiving component invokes it when it
            // renders its own children, and the same deferral applies to every nested
            // RenderFragment in this method.
            __builder.AddAttribute(1, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
                __builder2.AddContent(2, "Remittances");
            }
            ));
            __builder.CloseComponent();
            // Markup frames like this carry the whitespace between components as text nodes.
            // Dropping them changes only spacing between inline content, not the component
            // structure.
            __builder.AddMarkupContent(3, "\r\n\r\n");
            // MudGrid is a 12-column flex grid. Every MudItem added directly inside it uses xs 12,
            // so each section takes a whole row at every screen size. The sections stack
            // vertically in the order they are added: heading, cards, heading, timeline, heading,
            // tabs, and a final item.
            __builder.OpenComponent<global::MudBlazor.MudGrid>(4);
            __builder.AddAttribute(5, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
                __builder2.OpenComponent<global::MudBlazor.MudItem>(6);
                // mt-4 is a MudBlazor spacing class that adds top margin. It separates this
                // heading row from the content above, and the later section headings use it the
                // same way.
                __builder2.AddAttribute(7, "Class", "mt-4");
                __builder2.AddAttribute(8, "xs", 12);
                __builder2.AddAttribute(9, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                    // Static HTML added as a single markup frame is inserted as written, and the
                    // renderer does not diff inside it on later renders.
                    __builder3.AddMarkupContent(10, "<h2>Remittances</h2>");
                }
                ));
                __builder2.CloseComponent();
                __builder2.AddMarkupContent(11, "\r\n    ");
                __builder2.OpenComponent<global::MudBlazor.MudItem>(12);
                __builder2.AddAttribute(13, "xs", 12);
                __builder2.AddAttribute(14, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                    // This inner grid holds the summary cards. FlexStart packs them to the left,
                    // so when a row has fewer cards than fit, the free space is left on the right.
                    __builder3.OpenComponent<global::MudBlazor.MudGrid>(15);
                    __builder3.AddAttribute(16, "Justify", global::MudBlazor.Justify.FlexStart);
                    __builder3.AddAttribute(17, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder4) => {
                        __builder4.OpenComponent<global::MudBlazor.MudItem>(18);
                        // Breakpoint widths are out of 12 columns. At lg, 12 / 4 fits three cards
                        // on one row, so all three cards share a row. At sm, 12 / 6 fits two per
                        // row, so the third card wraps alone onto a second row. At xs, each card
                        // spans all 12 columns and the cards stack.
                        __builder4.AddAttribute(19, "lg", 4);
                        __builder4.AddAttribute(20, "sm", 6);
                        __builder4.AddAttribute(21, "xs", 12);
                        __builder4.AddAttribute(22, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder5) => {
                            __builder5.OpenComponent<global::MudBlazor.MudPaper>(23);
                            __builder5.AddAttribute(24, "Elevation", 0);
                            // mud-primary fills the card with the theme's primary colour, and all
                            // text inside uses Color.Secondary against it. rounded-lg and pa-3
                            // round the corners and pad the content, while Elevation 0 removes the
                            // shadow so the card sits flat.
                            __builder5.AddAttribute(25, "Class", "mud-primary mud-width-full rounded-lg pa-3");
                            __builder5.AddAttribute(26, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder6) => {
                                // Each card's grid has two sm 12 rows: the first holds the title
                                // and caption, the second holds the amount. On small screens and
                                // up, each row spans the full card width.
                                __builder6.OpenComponent<global::MudBlazor.MudGrid>(27);
                                __builder6.AddAttribute(28, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder7) => {
                                    __builder7.OpenComponent<global::MudBlazor.MudItem>(29);
                                    __builder7.AddAttribute(30, "sm", 12);
                                    __builder7.AddAttribute(31, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder8) => {
                                        __builder8.OpenComponent<global::MudBlazor.MudGrid>(32);
                                        // FlexStart keeps the half-width title block at the left
                                        // edge of the card.
                                        __builder8.AddAttribute(33, "Justify", global::MudBlazor.Justify.FlexStart);
                                        __builder8.AddAttribute(34, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder9) => {
                                            __builder9.OpenComponent<global::MudBlazor.MudItem>(35);
                                            // sm 6 gives the title block half the card's width
                                            // from the small breakpoint up.
                                            __builder9.AddAttribute(36, "sm", 6);
                                            __builder9.AddAttribute(37, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder10) => {
                                                // MudStack lays its children out vertically by
                                                // default, placing the h5 title above the subtitle
                                                // caption.
                                                __builder10.OpenComponent<global::MudBlazor.MudStack>(38);
                                                __builder10.AddAttribute(39, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder11) => {
                                                    __builder11.OpenComponent<global::MudBlazor.MudText>(40);
                                                    // The h5 title and the subtitle1 caption under it
                                                    // set the size hierarchy inside the card, with both
                                                    // in the secondary colour.
                                                    __builder11.AddAttribute(41, "Typo", global::MudBlazor.Typo.h5);
                                                    __builder11.AddAttribute(42, "Color", global::MudBlazor.Color.Secondary);
                                                    __builder11.AddAttribute(43, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder12) => {
                                                        __builder12.AddContent(44, "Remittances");
                                                    }
                                                    ));
                                                    __builder11.CloseComponent();
                                                    __builder11.AddMarkupContent(45, "\r\n                                        ");
                                                    __builder11.OpenComponent<global::MudBlazor.MudText>(46);
                                                    __builder11.AddAttribute(47, "Typo", global::MudBlazor.Typo.subtitle1);
                                                    __builder11.AddAttribute(48, "Color", global::MudBlazor.Color.Secondary);
                                                    __builder11.AddAttribute(49, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder12) => {
                                                        __builder12.AddContent(50, "Total Remittances");
                                                    }
                                                    ));
                                                    __builder11.CloseComponent();
                                                }
                                                ));
                                                __builder10.CloseComponent();
                                            }
                                            ));
                                            __builder9.CloseComponent();
                                        }
                                        ));
                                        __builder8.CloseComponent();
                                    }
                                    ));
                                    __builder7.CloseComponent();
                                    __builder7.AddMarkupContent(51, "\r\n                        ");
                                    __builder7.OpenComponent<global::MudBlazor.MudItem>(52);
                                    __builder7.AddAttribute(53, "sm", 12);
                                    __builder7.AddAttribute(54, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder8) => {
                                        __builder8.OpenComponent<global::MudBlazor.MudGrid>(55);
                                        // FlexEnd pushes the amount's item to the right edge of
                                        // the card. Because the item spans 8 of 12 columns, it
                                        // covers the right two thirds, and the right-aligned text
                                        // inside ends flush with the card's edge.
                                        __builder8.AddAttribute(56, "Justify", global::MudBlazor.Justify.FlexEnd);
                                        __builder8.AddAttribute(57, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder9) => {
                                            __builder9.OpenComponent<global::MudBlazor.MudItem>(58);
                                            // xs 8 applies at every breakpoint because no larger
                                            // breakpoint overrides it. The amount block therefore
                                            // keeps its two-thirds width whether the card is one,
                                            // two or three to a row.
                                            __builder9.AddAttribute(59, "xs", 8);
                                            __builder9.AddAttribute(60, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder10) => {
                                                __builder10.OpenComponent<global::MudBlazor.MudText>(61);
                                                // Align.Right plus the FlexEnd grid above both push
                                                // the figure right. The first aligns text within its
                                                // item; the second places the item in the row.
                                                __builder10.AddAttribute(62, "Align", global::MudBlazor.Align.Right);
                                                __builder10.AddAttribute(63, "Typo", global::MudBlazor.Typo.h3);
                                                __builder10.AddAttribute(64, "Color", global::MudBlazor.Color.Secondary);
                                                // The inline style zeroes the margin on the rendered
                                                // h3-sized text, so the large figure adds no extra
                                                // space above or below within the card.
                                                __builder10.AddAttribute(65, "style", "margin: 0");
                                                __builder10.AddAttribute(66, "Col", true);
                                                __builder10.AddAttribute(67, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder11) => {
                                                    // The amount is a fixed string rather than a
                                                    // formatted value from the view model. It does not
                                                    // change between renders or respond to data in vm.
                                                    __builder11.AddContent(68, "$20,392");
                                                }
                                                ));
                                                __builder10.CloseComponent();
                                            }
                                            ));
                                            __builder9.CloseComponent();
                                        }
                                        ));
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
                        __builder4.AddMarkupContent(69, "\r\n            ");
                        // The second card repeats the first card's structure, classes and text
                        // exactly. Only its sequence numbers differ, continuing upward from where
                        // the first card's ended. A layout change to one card has to be made in
                        // each copy to keep them matching.
                        __builder4.OpenComponent<global::MudBlazor.MudItem>(70);
                        __builder4.AddAttribute(71, "lg", 4);
                        __builder4.AddAttribute(72, "sm", 6);
                        __builder4.AddAttribute(73, "xs", 12);
                        __builder4.AddAttribute(74, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder5) => {
                            __builder5.OpenComponent<global::MudBlazor.MudPaper>(75);
                            __builder5.AddAttribute(76, "Elevation", 0);
                            // Same classes as the first card, so the cards share colour, rounding,
                            // padding and the flat look.
                            __builder5.AddAttribute(77, "Class", "mud-primary mud-width-full rounded-lg pa-3");
                            __builder5.AddAttribute(78, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder6) => {
                                __builder6.OpenComponent<global::MudBlazor.MudGrid>(79);
                                __builder6.AddAttribute(80, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder7) => {
                                    __builder7.OpenComponent<global::MudBlazor.MudItem>(81);
                                    __builder7.AddAttribute(82, "sm", 12);
                                    __builder7.AddAttribute(83, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder8) => {
                                        __builder8.OpenComponent<global::MudBlazor.MudGrid>(84);
                                        __builder8.AddAttribute(85, "Justify", global::MudBlazor.Justify.FlexStart);
                                        __builder8.AddAttribute(86, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder9) => {
                                            __builder9.OpenComponent<global::MudBlazor.MudItem>(87);
                                            __builder9.AddAttribute(88, "sm", 6);
                                            __builder9.AddAttribute(89, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder10) => {
                                                __builder10.OpenComponent<global::MudBlazor.MudStack>(90);
                                                __builder10.AddAttribute(91, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder11) => {
                                                    __builder11.OpenComponent<global::MudBlazor.MudText>(92);
                                                    __builder11.AddAttribute(93, "Typo", global::MudBlazor.Typo.h5);
                                                    __builder11.AddAttribute(94, "Color", global::MudBlazor.Color.Secondary);
                                                    __builder11.AddAttribute(95, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder12) => {
                                                        __builder12.AddContent(96, "Remittances");
                                                    }
                                                    ));
                                                    __builder11.CloseComponent();
                                                    __builder11.AddMarkupContent(97, "\r\n                                        ");
                                                    __builder11.OpenComponent<global::MudBlazor.MudText>(98);
                                                    __builder11.AddAttribute(99, "Typo", global::MudBlazor.Typo.subtitle1);
                                                    __builder11.AddAttribute(100, "Color", global::MudBlazor.Color.Secondary);
                                                    __builder11.AddAttribute(101, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder12) => {
                                                        __builder12.AddContent(102, "Total Remittances");
                                                    }
                                                    ));
                                                    __builder11.CloseComponent();
                                                }
                                                ));
                                                __builder10.CloseComponent();
                                            }
                                            ));
                                            __builder9.CloseComponent();
                                        }
                                        ));
                                        __builder8.CloseComponent();
                                    }
                                    ));
                                    __builder7.CloseComponent();
                                    __builder7.AddMarkupContent(103, "\r\n                        ");
                                    __builder7.OpenComponent<global::MudBlazor.MudItem>(104);
                                    __builder7.AddAttribute(105, "sm", 12);
                                    __builder7.AddAttribute(106, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder8) => {
                                        __builder8.OpenComponent<global::MudBlazor.MudGrid>(107);
                                        __builder8.AddAttribute(108, "Justify", global::MudBlazor.Justify.FlexEnd);
                                        __builder8.AddAttribute(109, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder9) => {
                                            __builder9.OpenComponent<global::MudBlazor.MudItem>(110);
                                            __builder9.AddAttribute(111, "xs", 8);
                                            __builder9.AddAttribute(112, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder10) => {
                                                __builder10.OpenComponent<global::MudBlazor.MudText>(113);
                                                __builder10.AddAttribute(114, "Align", global::MudBlazor.Align.Right);
                                                __builder10.AddAttribute(115, "Typo", global::MudBlazor.Typo.h3);
                                                __builder10.AddAttribute(116, "Color", global::MudBlazor.Color.Secondary);
                                                __builder10.AddAttribute(117, "style", "margin: 0");
                                                __builder10.AddAttribute(118, "Col", true);
                                                __builder10.AddAttribute(119, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder11) => {
                                                    // Same fixed amount text as the first card, so both
                                                    // cards show the same figure.
                                                    __builder11.AddContent(120, "$20,392");
                                                }
                                                ));
                                                __builder10.CloseComponent();
                                            }
                                            ));
                                            __builder9.CloseComponent();
                                        }
                                        ));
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
                        __builder4.AddMarkupContent(121, "\r\n            ");
                        // The third card has the same structure again. With lg 4 each, the three
                        // cards fill one 12-column row on large screens: 3 × 4 = 12.
                        __builder4.OpenComponent<global::MudBlazor.MudItem>(122);
                        __builder4.AddAttribute(123, "lg", 4);
                        __builder4.AddAttribute(124, "sm", 6);
                        __builder4.AddAttribute(125, "xs", 12);
                        __builder4.AddAttribute(126, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder5) => {
                            __builder5.OpenComponent<global::MudBlazor.MudPaper>(127);
                            __builder5.AddAttribute(128, "Elevation", 0);
                            __builder5.AddAttribute(129, "Class", "mud-primary mud-width-full rounded-lg pa-3");
                            __builder5.AddAttribute(130, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder6) => {
                                __builder6.OpenComponent<global::MudBlazor.MudGrid>(131);
                                __builder6.AddAttribute(132, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder7) => {
                                    __builder7.OpenComponent<global::MudBlazor.MudItem>(133);
                                    __builder7.AddAttribute(134, "sm", 12);
                                    __builder7.AddAttribute(135, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder8) => {
                                        __builder8.OpenComponent<global::MudBlazor.MudGrid>(136);
                                        __builder8.AddAttribute(137, "Justify", global::MudBlazor.Justify.FlexStart);
                                        __builder8.AddAttribute(138, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder9) => {
                                            __builder9.OpenComponent<global::MudBlazor.MudItem>(139);
                                            __builder9.AddAttribute(140, "sm", 6);
                                            __builder9.AddAttribute(141, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder10) => {
                                                __builder10.OpenComponent<global::MudBlazor.MudStack>(142);
                                                __builder10.AddAttribute(143, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder11) => {
                                                    __builder11.OpenComponent<global::MudBlazor.MudText>(144);
                                                    __builder11.AddAttribute(145, "Typo", global::MudBlazor.Typo.h5);
                                                    __builder11.AddAttribute(146, "Color", global::MudBlazor.Color.Secondary);
                                                    __builder11.AddAttribute(147, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder12) => {
                                                        __builder12.AddContent(148, "Remittances");
                                                    }
                                                    ));
                                                    __builder11.CloseComponent();
                                                    __builder11.AddMarkupContent(149, "\r\n                                        ");
                                                    __builder11.OpenComponent<global::MudBlazor.MudText>(150);
                                                    __builder11.AddAttribute(151, "Typo", global::MudBlazor.Typo.subtitle1);
                                                    __builder11.AddAttribute(152, "Color", global::MudBlazor.Color.Secondary);
                                                    __builder11.AddAttribute(153, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder12) => {
                                                        __builder12.AddContent(154, "Total Remittances");
                                                    }
                                                    ));
                                                    __builder11.CloseComponent();
                                                }
                                                ));
                                                __builder10.CloseComponent();
                                            }
                                            ));
                                            __builder9.CloseComponent();
                                        }
                                        ));
                                        __builder8.CloseComponent();
                                    }
                                    ));
                                    __builder7.CloseComponent();
                                    __builder7.AddMarkupContent(155, "\r\n                        ");
                                    __builder7.OpenComponent<global::MudBlazor.MudItem>(156);
                                    __builder7.AddAttribute(157, "sm", 12);
                                    __builder7.AddAttribute(158, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder8) => {
                                        __builder8.OpenComponent<global::MudBlazor.MudGrid>(159);
                                        __builder8.AddAttribute(160, "Justify", global::MudBlazor.Justify.FlexEnd);
                                        __builder8.AddAttribute(161, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder9) => {
                                            __builder9.OpenComponent<global::MudBlazor.MudItem>(162);
                                            __builder9.AddAttribute(163, "xs", 8);
                                            __builder9.AddAttribute(164, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder10) => {
                                                __builder10.OpenComponent<global::MudBlazor.MudText>(165);
                                                __builder10.AddAttribute(166, "Align", global::MudBlazor.Align.Right);
                                                __builder10.AddAttribute(167, "Typo", global::MudBlazor.Typo.h3);
                                                __builder10.AddAttribute(168, "Color", global::MudBlazor.Color.Secondary);
                                                __builder10.AddAttribute(169, "style", "margin: 0");
                                                __builder10.AddAttribute(170, "Col", true);
                                                __builder10.AddAttribute(171, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder11) => {
                                                    // Same fixed amount as the other two cards.
                                                    __builder11.AddContent(172, "$20,392");
                                                }
                                                ));
                                                __builder10.CloseComponent();
                                            }
                                            ));
                                            __builder9.CloseComponent();
                                        }
                                        ));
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
                    __builder3.CloseComponent();
                }
                ));
                __builder2.CloseComponent();
                __builder2.AddMarkupContent(173, "\r\n    ");
                __builder2.OpenComponent<global::MudBlazor.MudItem>(174);
                __builder2.AddAttribute(175, "Class", "mt-4");
                __builder2.AddAttribute(176, "xs", 12);
                __builder2.AddAttribute(177, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                    // Section heading for the timeline, built as static markup like the first
                    // heading.
                    __builder3.AddMarkupContent(178, "<h2>Upcoming</h2>");
                }
                ));
                __builder2.CloseComponent();
                __builder2.AddMarkupContent(179, "\r\n    ");
                __builder2.OpenComponent<global::MudBlazor.MudItem>(180);
                __builder2.AddAttribute(181, "Class", "mt-4");
                __builder2.AddAttribute(182, "xs", 12);
                __builder2.AddAttribute(183, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                    // TimelineAlign.Start and TimelinePosition.Start put all items on the start
                    // side of the line, so the entries read as a single vertical list. Entries
                    // appear in the order added: the upcoming payment first, then the two
                    // completed entries.
                    __builder3.OpenComponent<global::MudBlazor.MudTimeline>(184);
                    __builder3.AddAttribute(185, "TimelineAlign", global::MudBlazor.TimelineAlign.Start);
                    __builder3.AddAttribute(186, "TimelinePosition", global::MudBlazor.TimelinePosition.Start);
                    __builder3.AddAttribute(187, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder4) => {
                        // Unlike the later items, this first item is Primary coloured and gives
                        // its content through ChildContent rather than ItemContent. That is what
                        // sets the upcoming payment apart from the completed entries beneath it.
                        __builder4.OpenComponent<global::MudBlazor.MudTimelineItem>(188);
                        __builder4.AddAttribute(189, "Color", global::MudBlazor.Color.Primary);
                        __builder4.AddAttribute(190, "Elevation", 0);
                        __builder4.AddAttribute(191, "Variant", global::MudBlazor.Variant.Filled);
                        __builder4.AddAttribute(192, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder5) => {
                            __builder5.OpenComponent<global::MudBlazor.MudPaper>(193);
                            // This paper omits mud-primary, so it keeps the theme's default
                            // surface colour instead of the card colour used above. Elevation 0
                            // keeps it flat.
                            __builder5.AddAttribute(194, "Class", "mud-width-full rounded-lg pa-3");
                            __builder5.AddAttribute(195, "Elevation", 0);
                            __builder5.AddAttribute(196, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder6) => {
                                __builder6.OpenComponent<global::MudBlazor.MudStack>(197);
                                // Row true lays the stack's children out horizontally: the amount
                                // and caption block on the left, a spacer, then the button.
                                __builder6.AddAttribute(198, "Row", true);
                                __builder6.AddAttribute(199, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder7) => {
                                    __builder7.OpenComponent<global::MudBlazor.MudStack>(200);
                                    __builder7.AddAttribute(201, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder8) => {
                                        __builder8.OpenComponent<global::MudBlazor.MudText>(202);
                                        __builder8.AddAttribute(203, "Typo", global::MudBlazor.Typo.h5);
                                        __builder8.AddAttribute(204, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder9) => {
                                            // The figure is literal text rather than a number
                                            // passed through a format string, so no culture-based
                                            // grouping or currency formatting is applied to it.
                                            __builder9.AddContent(205, "$248274");
                                        }
                                        ));
                                        __builder8.CloseComponent();
                                        __builder8.AddMarkupContent(206, "\r\n                            ");
                                        __builder8.OpenComponent<global::MudBlazor.MudText>(207);
                                        __builder8.AddAttribute(208, "Typo", global::MudBlazor.Typo.subtitle1);
                                        __builder8.AddAttribute(209, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder9) => {
                                            // The caption is also fixed text and does not come
                                            // from the view model.
                                            __builder9.AddContent(210, "Month of June");
                                        }
                                        ));
                                        __builder8.CloseComponent();
                                    }
                                    ));
                                    __builder7.CloseComponent();
                                    __builder7.AddMarkupContent(211, "\r\n                        ");
                                    // MudSpacer grows to take the row's free space and pushes the
                                    // Pay Now button to the far end. Without it, the button would
                                    // sit right after the text block.
                                    __builder7.OpenComponent<global::MudBlazor.MudSpacer>(212);
                                    __builder7.CloseComponent();
                                    __builder7.AddMarkupContent(213, "\r\n                        ");
                                    __builder7.OpenComponent<global::MudBlazor.MudButton>(214);
                                    __builder7.AddAttribute(215, "Variant", global::MudBlazor.Variant.Filled);
                                    __builder7.AddAttribute(216, "Color", global::MudBlazor.Color.Primary);
                                    // With Href set, MudButton renders as a link, so clicking
                                    // navigates to this path rather than raising an event in this
                                    // component.
                                    __builder7.AddAttribute(217, "Href", "/user/remittances/find-agents");
                                    // align-self-center centres the button vertically against the
                                    // taller two-line text block beside it, and mr-2 keeps it off
                                    // the paper's right edge.
                                    __builder7.AddAttribute(218, "Class", "align-self-center mr-2");
                                    __builder7.AddAttribute(219, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder8) => {
                                        __builder8.AddContent(220, "Pay Now");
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
                        __builder4.AddMarkupContent(221, "\r\n            ");
                        // Completed entries use a small filled dot and pass their content as
                        // ItemContent. Elevation 0 keeps the dot flat like the rest of the page.
                        __builder4.OpenComponent<global::MudBlazor.MudTimelineItem>(222);
                        __builder4.AddAttribute(223, "Variant", global::MudBlazor.Variant.Filled);
                        __builder4.AddAttribute(224, "Elevation", 0);
                        __builder4.AddAttribute(225, "Size", global::MudBlazor.Size.Small);
                        __builder4.AddAttribute(226, "ItemContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder5) => {
                            __builder5.OpenComponent<global::MudBlazor.MudAlert>(227);
                            // Severity.Success renders the entry as a success-styled alert banner,
                            // which marks it as finished.
                            __builder5.AddAttribute(228, "Severity", global::MudBlazor.Severity.Success);
                            __builder5.AddAttribute(229, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder6) => {
                                __builder6.AddContent(230, "Payment Completed (May 2023)");
                            }
                            ));
                            __builder5.CloseComponent();
                        }
                        ));
                        __builder4.CloseComponent();
                        __builder4.AddMarkupContent(231, "\r\n            ");
                        // The second completed entry is built the same way as the one before it
                        // and differs only in its text and sequence numbers.
                        __builder4.OpenComponent<global::MudBlazor.MudTimelineItem>(232);
                        __builder4.AddAttribute(233, "Variant", global::MudBlazor.Variant.Filled);
                        __builder4.AddAttribute(234, "Elevation", 0);
                        __builder4.AddAttribute(235, "Size", global::MudBlazor.Size.Small);
                        __builder4.AddAttribute(236, "ItemContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder5) => {
                            __builder5.OpenComponent<global::MudBlazor.MudAlert>(237);
                            __builder5.AddAttribute(238, "Severity", global::MudBlazor.Severity.Success);
                            __builder5.AddAttribute(239, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder6) => {
                                __builder6.AddContent(240, "Payment Completed (April 2023)");
                            }
                            ));
                            __builder5.CloseComponent();
                        }
                        ));
                        __builder4.CloseComponent();
                    }
                    ));
                    __builder3.CloseComponent();
                }
                ));
                __builder2.CloseComponent();
                __builder2.AddMarkupContent(241, "\r\n    ");
                __builder2.OpenComponent<global::MudBlazor.MudItem>(242);
                __builder2.AddAttribute(243, "Class", "mt-4");
                __builder2.AddAttribute(244, "xs", 12);
                __builder2.AddAttribute(245, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                    // Heading for the transactions section, again static markup in a full-width
                    // item with top margin.
                    __builder3.AddMarkupContent(246, "<h2>Transactions</h2>");
                }
                ));
                __builder2.CloseComponent();
                __builder2.AddMarkupContent(247, "\r\n        ");
                __builder2.OpenComponent<global::MudBlazor.MudItem>(248);
                __builder2.AddAttribute(249, "xs", 12);
                __builder2.AddAttribute(250, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                    // Elevation 2 and Rounded give the tabs a shadow and rounded corners.
                    // ApplyEffectsToContainer extends those effects to the surrounding container,
                    // so the panels below share the raised, rounded look.
                    __builder3.OpenComponent<global::MudBlazor.MudTabs>(251);
                    __builder3.AddAttribute(252, "Elevation", 2);
                    __builder3.AddAttribute(253, "Rounded", true);
                    __builder3.AddAttribute(254, "ApplyEffectsToContainer", true);
                    __builder3.AddAttribute(255, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder4) => {
                        // Tab panels appear in the order added, so Pending is the first tab and
                        // Completed the second.
                        __builder4.OpenComponent<global::MudBlazor.MudTabPanel>(256);
                        __builder4.AddAttribute(257, "Text", "Pending");
                        __builder4.AddAttribute(258, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder5) => {
                        // These locals hold the grid's parameter values between the capture call
                        // and the grid call below.
                        global::System.Collections.Generic.IEnumerable<ObriTor.Models.Agent> __typeInferenceArg_4___arg1;
                        string __typeInferenceArg_4___arg0;
                        bool __typeInferenceArg_4___arg2;
                        global::MudBlazor.SortMode __typeInferenceArg_4___arg3;
                        bool __typeInferenceArg_4___arg4;
                        // The capture call receives, in order: the grid's CSS class, vm.Employees
                        // as the item source, false, SortMode.None and false, all typed for Agent.
                        // It returns them through the out locals. SortMode.None turns off column
                        // sorting in MudDataGrid, so clicking a header does not reorder rows and
                        // rows keep the collection's order.
                        __Blazor.ObriTor.Views.Admin.Remittances.TypeInference.CreateMudDataGrid_0_CaptureParameters<ObriTor.Models.Agent>("mud-width-full rounded-lg", out __typeInferenceArg_4___arg0, vm.Employees, out __typeInferenceArg_4___arg1, false, out __typeInferenceArg_4___arg2, global::MudBlazor.SortMode.None, out __typeInferenceArg_4___arg3, false, out __typeInferenceArg_4___arg4);
                        // Builds the data grid into the tab panel. Each captured value is paired
                        // with its own sequence number from 260 to 264, and the final lambda
                        // supplies the columns. Every column call gets the same item-collection
                        // local, which ties each column to the grid's Agent item type.
                        __Blazor.ObriTor.Views.Admin.Remittances.TypeInference.CreateMudDataGrid_0<ObriTor.Models.Agent>(__builder5, 259, 260, __typeInferenceArg_4___arg0, 261, __typeInferenceArg_4___arg1, 262, __typeInferenceArg_4___arg2, 263, __typeInferenceArg_4___arg3, 264, __typeInferenceArg_4___arg4, 265, (__builder6) => {
                            // A property column reads its cell value through the lambda. No title
                            // is passed here, so MudBlazor derives the header from the selected
                            // property, Name. The Position column below works the same way.
                            __Blazor.ObriTor.Views.Admin.Remittances.TypeInference.CreatePropertyColumn_1<ObriTor.Models.Agent, string>(__builder6, 266, __typeInferenceArg_4___arg1, 267, employee => employee.Name);
                            __builder6.AddMarkupContent(268, "\r\n                            ");
                            __Blazor.ObriTor.Views.Admin.Remittances.TypeInference.CreatePropertyColumn_2<ObriTor.Models.Agent, string>(__builder6, 269, __typeInferenceArg_4___arg1, 270, employee => employee.Position);
                            __builder6.AddMarkupContent(271, "\r\n                            ");
                            // The extra argument is the column title, which replaces the header
                            // that would otherwise come from the property name with the spaced
                            // label.
                            __Blazor.ObriTor.Views.Admin.Remittances.TypeInference.CreatePropertyColumn_3<ObriTor.Models.Agent, int>(__builder6, 272, __typeInferenceArg_4___arg1, 273, employee => employee.YearsEmployed, 274, "Years Employed");
                            __builder6.AddMarkupContent(275, "\r\n                            ");
                            // "C" is the standard .NET currency format string, applied with the
                            // current culture. A Salary of 52000 shows as $52,000.00 under en-US,
                            // while other cultures change the symbol and separators.
                            __Blazor.ObriTor.Views.Admin.Remittances.TypeInference.CreatePropertyColumn_4<ObriTor.Models.Agent, int>(__builder6, 276, __typeInferenceArg_4___arg1, 277, employee => employee.Salary, 278, "C");
                            __builder6.AddMarkupContent(279, "\r\n                            ");
                            // This column is computed per row, not stored. Salary 52000 with
                            // YearsEmployed 3 gives 156000, shown as $156,000.00 under en-US. Both
                            // operands are int, so the product is int, matching the int type
                            // argument. The title and the "C" format are passed as separate
                            // arguments after the lambda.
                            __Blazor.ObriTor.Views.Admin.Remittances.TypeInference.CreatePropertyColumn_5<ObriTor.Models.Agent, int>(__builder6, 280, __typeInferenceArg_4___arg1, 281, employee => employee.Salary * employee.YearsEmployed, 282, "Total Earned", 283, "C");
                            __builder6.AddMarkupContent(284, "\r\n                            ");
                            // A template column renders arbitrary markup per row, and context.Item
                            // is the row's Agent. The d-flex justify-end class turns the cell into
                            // a flex box aligned to its end, so the rating and button sit at the
                            // cell's right edge.
                            __Blazor.ObriTor.Views.Admin.Remittances.TypeInference.CreateTemplateColumn_6<ObriTor.Models.Agent>(__builder6, 285, __typeInferenceArg_4___arg1, 286, "d-flex justify-end", 287, (MudBlazor.CellContext<ObriTor.Models.Agent> context) => (__builder7) => {
                                __builder7.OpenComponent<global::MudBlazor.MudStack>(288);
                                // Row true places the rating and button side by side instead of
                                // stacked.
                                __builder7.AddAttribute(289, "Row", true);
                                __builder7.AddAttribute(290, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder8) => {
                                    __builder8.OpenComponent<global::MudBlazor.MudRating>(291);
                                    __builder8.AddAttribute(292, "Size", global::MudBlazor.Size.Small);
                                    // The rating shows the row's Rating value as filled stars, and
                                    // Size Small keeps it compact enough to share the row with the
                                    // button.
                                    __builder8.AddAttribute(293, "SelectedValue", context.Item.Rating);
                                    __builder8.CloseComponent();
                                    __builder8.AddMarkupContent(294, "\r\n                                        ");
                                    __builder8.OpenComponent<global::MudBlazor.MudButton>(295);
                                    __builder8.AddAttribute(296, "Size", global::MudBlazor.Size.Small);
                                    __builder8.AddAttribute(297, "Variant", global::MudBlazor.Variant.Filled);
                                    __builder8.AddAttribute(298, "Color", global::MudBlazor.Color.Primary);
                                    __builder8.AddAttribute(299, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder9) => {
                                        __builder9.AddContent(300, "Hire");
                                    }
                                    ));
                                    __builder8.CloseComponent();
                                }
                                ));
                                __builder7.CloseComponent();
                            }
                            );
                        }
                        );
                        __typeInferenceArg_4___arg0 = null;
                        __typeInferenceArg_4___arg1 = null;
                        __typeInferenceArg_4___arg2 = false;
                        __typeInferenceArg_4___arg3 = global::MudBlazor.SortMode.None;
                        __typeInferenceArg_4___arg4 = false;
                    }
                    ));
                        __builder4.CloseComponent();
                        __builder4.AddMarkupContent(301, "\r\n                ");
                        __builder4.OpenComponent<global::MudBlazor.MudTabPanel>(302);
                        // The Completed tab holds only a line of plain text and reads nothing from
                        // the view model.
                        __builder4.AddAttribute(303, "Text", "Completed");
                        __builder4.AddAttribute(304, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder5) => {
                            __builder5.OpenComponent<global::MudBlazor.MudText>(305);
                            __builder5.AddAttribute(306, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder6) => {
                                __builder6.AddContent(307, "Completed");
                            }
                            ));
                            __builder5.CloseComponent();
                        }
                        ));
                        __builder4.CloseComponent();
                    }
                    ));
                    __builder3.CloseComponent();
                }
                ));
                __builder2.CloseComponent();
                __builder2.AddMarkupContent(308, "\r\n    ");
                __builder2.OpenComponent<global::MudBlazor.MudItem>(309);
                __builder2.AddAttribute(310, "xs", 12);
                __builder2.CloseComponent();
            }
            ));
            // Closing the outer grid ends the tree. The builder needs each OpenComponent matched
            // by a CloseComponent in nesting order, and moving one of these calls would attach
            // later content to the wrong parent.
            __builder.CloseComponent();
        }
        #pragma warning restore 1998
        /// <summary>
        /// The Inject attribute makes the framework set vm from the service container when the
        /// component is created, before the first render, so BuildRenderTree can read vm.Employees.
        /// If no RemittancesViewModel service is registered, creating the component throws instead
        /// of rendering.
        /// </summary>
        [global::Microsoft.AspNetCore.Components.InjectAttribute] private ObriTor.ViewModels.RemittancesViewModel vm { get; set; }
    }
}
#pragma warning restore 1591
