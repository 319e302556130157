/*
 * Renders a page that pairs a map with a searchable list of agent cards, all built in code through
 * RenderTreeBuilder instead of Razor markup. BuildRenderTree lays out a MudGrid and hands two of
 * its cells to BuildMap and BuildAgentList, which in turn calls BuildAgentCard once per entry in
 * the injected view model's Employees. State is shared only through that view model: it supplies
 * the map options and agent list, receives the rendered Map instance, and handles a card click
 * through OpenAgentProfile. The view model must be populated by dependency injection before the
 * first render, since every builder method reads from it.
 */
using FisSst.BlazorMaps;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using ObriTor.Models;
using ObriTor.ViewModels;

namespace ObriTor.Views.User;

[Route("/user/remittances/find-agents")]
public class FindAgents : ComponentBase
{
    /// <summary>
    /// SVG path markup that is passed as the search field's AdornmentIcon; MudBlazor treats icon
    /// strings as SVG content, so this string holds markup rather than a name or URL.
    /// </summary>
    private const string SearchIcon = "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M15.5 14h-.79l-.28-.27C15.41 12.59 16 11.11 16 9.5 16 5.91 13.09 3 9.5 3S3 5.91 3 9.5 5.91 16 9.5 16c1.61 0 3.09-.59 4.23-1.57l.27.28v.79l5 4.99L20.49 19l-4.99-5zm-6 0C7.01 14 5 11.99 5 9.5S7.01 5 9.5 5 14 7.01 14 9.5 11.99 14 9.5 14z\"/>";

    /// <summary>
    /// Inline JPEG data URI used as the image source inside each card's "Accepts" avatar, so the
    /// picture is embedded in the page and needs no separate image request.
    /// </summary>
    private const string AcceptedPaymentImage = "data:image/jpeg;base64,/9j/4AAQSkZJRgABAQAAAQABAAD/2wCEAAkGBxMQDxIREBIQEhIRERUREBYPEBUQFRgWFRUWFxUWExYYHSggGBsnGxgTIjEhJikrLi4wFx8zOjUsNygtLisBCgoKDg0OGxAQGy0lHyUvLS0rLS4tKy0rMi8uKy4rKy0tLS03LS0tKysvLi0rLS4tLzctLS0tLS0tLTU2LS0uLf/AABEIAOEA4QMBIgACEQEDEQH/xAAbAAEAAwEBAQEAAAAAAAAAAAAABQYHBAMCAf/EAEEQAAIBAgIGBgYIBAYDAAAAAAABAgMRBAUGEiExQVEiYXGBkaETMnKxwdEHIzNCUmKS4RRTgvEWQ1SywvCTotL/xAAaAQEAAgMBAAAAAAAAAAAAAAAAAgMBBAUG/8QALREBAAICAQIEBAUFAAAAAAAAAAECAxEEEiEFMUGhMlFh4RMicYHwFBVSkdH/2gAMAwEAAhEDEQA/AP1gMHtnBAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAABgMAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAABgMAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAABgMAAAAAAAA88RXjTi5TajFb2wPQ5cZmNKj9pNJ8ltl4IrmZ6RTneNK8I8/vP/5INu+173vuWRT5pRVZcRpSv8un31HbyXzOGppFXe5wj7MF8bkQCfTCWoSDzvEfzX+mPyPWnpBXX3lL2oL4WIm5+jpg0sWH0pl/mU0+uDa8nf3kvgs5o1dkZasvwz6L7uD7mUYGJpDGoaSClZbnlSjZN68Pwye1ey+BbMDjoVo60HfmnsafJormswjMOkAEWAAAAAAAAAAAAAAYDAAAAAD8bsrvYltdwPLGYqNKDnN2S8W+CXWUjM8xnXleWyK9WK3L5vrPXO8ydeps9SOyC98n1sji2tdd04gOrA5fUrO1OOzjJ7IrtZI5HknpbVKl1T4Lc5fJFuw2H9WnTj1QjCPkkha+iZQOD0ZhHbVk5vlHox+b8iUo5dSh6tOC/pTfiy85ToNUmlLET9Gn92FpT73uXmWbCaJ4SmvslN86rc/J7PI5ebxTDSdRO/0X042S3eezKNRcl4I8quDpz9anB9sUbSsmw6Vv4eh/4ofI5sTozhKi20ILrp3pv/1sa8eMY996ynPCt6Sw3FaOUZ+prU31PWXen8Giv5jk1Wjta1ofihtXeuBuGZ6B7G8NUfsVfhJL3rvKdjMJOjN06sHCS3qS4c1wa6zo8fmY8vwT+3qovjvj+KGYEtoxOSxMUtzjJT7ErrzsTON0cp1Ja0G6d96STj3LgdeWZVDDp6t3J7HKW+3JckbU3iYQmYd4AK0H7GN3ZbW+R7ywNRK+r4NN+B0ZPFa0nxSVu/f8CUNfJmmttQxMq2DtzSjqz1lul7+JxF9bdUbZAAZAAAAAAYDAAAACC0qx2pTVKL21NsvZXzfuZOlDznE+lrzlwT1Y9kdi+feSrG5ShxEpkGWenqXl9nDbLrfCPz/cjEruy2t7EX7LcIqNKMFvSvJ85Peyy86hmZSGBwcqs40qUbyk7RS2Lv5JI1HR3R+nhIbLSqtdObW3sjyicGg2TKjR9NNfWVkmr/dhviu/e+7kWg8v4hzJyWnHWfyx7/Z0ONgisdU+YCA0l0mhhFqRSnWauo32RXOb+G9me5jnVfENurUk0/uxerBf0r43ZVxvD8maOryhPLya0nXnLW3i6adnOCfJzR6qSe1beww+x04PH1aLvSqTg/yy2d63PvNy3g/b8t+/6KI5vzhtBU/pFoReGhN2141FGL42kndeSfcR2A09koWrUteS+9Tlq37YtbO4gtIM+qYySckoQj6kE72vvbfFlfE4GemaLWjUR6pZuRjtjmI9USADvuck8LlycU53u9tk7WPPHYFRWtG9lvT296JHD1NaCa4r+59yjdNPc1Zmj+LaLblHaCwdbUmnw3PsZPFdqQ1W0+DsTmCqa1OL6rPu2FnIr5WJfOYUtam+a6S7v2uQZZGV2rDVk1ybRnj27TDNXyADZZAAAAABgMAAAB4Y6tqUqk/wwk1222Gel40ilbC1OyK8ZxRRy2idUlo9Q18TC+6N5v8Ap3edjRMlwfp8TSpcJzWt7K2y8kykaHw+sqPlBLxf7GnfR/S1sbf8FKcl4xj/AMma3MyTTHa0ekJUr1XiGlpW2I4M+zJYbDzqva0rQXOT2RX/AHkyQKR9JWIdqFPg3Ob7VZR/3SPK8TFGXNWk+X8l1M1+ikypNetKcpTm3KUm5Sb4tnwAeuiNdoccBJ6O5S8XXVO7UUnOo1vUVbd1ttI0WloxhIxSVCDtxneT722aXJ5+PBbpncz9F2Lj2yRuGTg1v/DmF/09H9I/w7hf9PR/Qa393x/4z7Lf6K3zhkgNalo3hXs/h6XdG3mijaYZBHCTjKnf0VS9k3dxkuF+Ktu7y/j+I481+iImJQyca1I248oqdGUeTuu/+x3kTlD6bXOPxRLGc0avLTnzQ2ZwtUfWk/h8DqyeXRkuTv4r9jyzhdKL6n7xk72y7F8S23fCl6JQhMyjarLrs/ImyIzZfWL2V72V8f42K+biABupAAAAAAwGAAAAjdI1fC1P6f8AfEpBoGZ0tehUjxcJW7bXXmZ+W0TqsGh8vrKi5wT8H+5p/wBHs7Yxr8VGSX6oP4MyXRmtq4mK/HFw8dq80jRdHcZ6HF0aj2JT1Zdkui3537jV5tJvitWPklSenJEtfKL9JdJ62HnwtOL7ei18fAvRD6VZX/E4aUI+vHp0/ajfZ3ptd55fh5YxZq2ny/72dTPTrxzEMnAa57OdwetcZN6IZrHDYnWqbITi6cnyu00+y68zUqNWM0pRalF7U4tNPsaMSPyyOdy/D657dcTqf9tnDyZxxrW24gw7VXJGhfR7lPo6UsRJWlVsobPuLj3vySObyvD4wY+ub7+mvu2sXJnJbp6fdbymfSVP6uhHi6kpeEbf8i5mb/SFjNfFRprdShZ+1La/LVKvDaTbkR9NynyraxyhMoX1j9l+9EuR2Tw2Sl2Je9/AkTtZ53dxp80XnD6Uex+8ZP60uxe8881lepbkkvj8ToyeOyT5tLw/uWz2ws+iQIjN/tF7K97Jchczleq+pJeRXx/jK+blABupAAAAAAwGAAAAGf5lhvRVpw4KTt2PavKxoBXNLcFdRrLh0J9n3X47O9E6TqUoVulUcZKS3xaa7VtRoOExCq04zjukr/NeNzPCd0ZzLUl6Kb6M30W+EuXY/eSvG42zMN+0OzdYnDpSf1tJKFTm192XevNMnjG8ozKeGqqrT3rZJPdKPGLNWyfNaeKpqpTfVKL9aL5SR5Xn8ScN+qvwz7fR0eNmi8dM+avaV6J+mk62Hsqj2zg9im+afCXk/fQa9GUJOM4yhJb1JOL8Gbac+LwVOqrVacJr88VLwvuJcXxK+KOm8bj3Yy8WLTuvZi4Su7La3usas9FMG3f0C7pzS8Lnbgsqo0fsqVOD5qKv47zct4vj1+Ws7/b7qY4VvWYUrRvQ+dRqpiouFNbVTeyUvaX3V1b+w0GMbKy2JbFbYfp44rEwpQlOpJRjFXblsRyORyMnIvu37Q3MeKuOOzxzbMI4ajOrPdFbFxlJ+rFdrMfxNeVScqk3eU5OUu1u5LaT59LGVNl40ofZxe9/ml1+4hTveH8ScNN2+Kf5pz+Tm/EtqPKE/hKWpBLqu+1nq2cuFxsZRV2lJLbd28DyzDGLVcYu7ex23Jcdo6LTbUtPSNrVNaTlzd/kTOX09WnHr2+P7WIfD0teajze3s4lgRdyJ1EVhmQr9eetOT5tk1jKurTk+NrLtZAmeNXzkqAA2UgAAAAAYDAAAAD4rUlOLjJXUlZrqZ9gCgZlgpUKjg92+L5rgzlL7mmXxrw1XsktsJcn8ikYvDSpTcJqzXg1zT4ourbacSsORZ6mlSrPbuhN8eqT59f/AF2rAY6pQmqlKTjJctzXKS3NGXErlmeVKNovpw5Se1ey/gQvji0aNa7w3XKdOacko4mLpy/FFOUH3LbHz7Sz4THUqqvSqQmvySUvG24wbB53Rqff1HyqdHz3PxJCL4rua+ZyM3hOO07rPT7w2acu9fijbcbnnWxEIK85Rguc5KK8WYwsVU/mVP1y+Z5ybe13b5vaa8eDz639vunPN+nu0rNNNMPSuqbdaX5Nke+b+Fyi5xnVbFSvVl0U+jCOyK7uL62QWKzSjS9acb8o9J+CK/mOkc53jSWpHm/W+UTpcbgY8Pesbn5y18ma+Tz8k9jM2o0nqzn0uKinJrttuPfCYyFWOtTkpLjwa7U9qM9bJbRipJYmKW6UZKXYk2vO3ib001CrS5gArRSGTpa0udlbs4/AlCvUarg7x2M7JZpK2yKT57/I1cuK1rbhGYM2rXkoLhtfa/295wH7KV3d7W95+GxSvTGkoAASAAAAAAYDAAAAAAAOXMMBCvHVmt3qyW9dnyOoGWVGzLKKlB3a1ocJR3d/IjzSWiIxuj9KptjenL8m7vj8rE4v82Yspp9060o+rKUfZk4+4lsTo3Wj6urNdT1X4P5nBUy6tHfSqfpb80T3EpbFmNb+bU/WzyqYmcvWnOXtSbH8PP8ABP8AQ/kfdPA1ZbqdR/0S+Q7DnBK4fR+vLfFQX55L3K7JfB6NU47aknUfJdGPzZibRDG1cwOBqVpWpxvzb2RXay35RlMcOr+tNq0pfCK4I76dNRSjFKKW5JWR9Fc22xMgAIogAAAAAAAAAAAAAwGAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAwGAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAwGAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAwAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAf//Z";

    /// <summary>
    /// Supplied by dependency injection before any render; the null initializer only silences
    /// nullability warnings. The map options, map reference, agent list and click handler all come
    /// from this one instance.
    /// </summary>
    [Inject] private FindAgentsViewModel vm { get; set; } = null;

    /// <summary>
    /// Sequence numbers given to the builder identify each frame's place in the source so the
    /// diffing algorithm can match frames across renders; they must stay constant literals that
    /// rise in order, and each nested RenderFragment gets its own builder, so a child fragment's
    /// numbers restart without clashing.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PageTitle>(0);
        builder.AddAttribute(1, "ChildContent", (RenderFragment)(title => title.AddContent(2, "Find Authorized Agents")));
        builder.CloseComponent();

        // On extra-small screens every cell takes all 12 columns and stacks vertically; from the
        // sm breakpoint the map takes 7 columns and the list 5, so the two sit side by side and
        // fill one row.
        builder.OpenComponent<MudGrid>(3);
        builder.AddAttribute(4, "ChildContent", (RenderFragment)(grid =>
        {
            grid.OpenComponent<MudItem>(5);
            grid.AddAttribute(6, "Class", "mt-4");
            grid.AddAttribute(7, "xs", 12);
            // AddMarkupContent inserts the string as raw HTML, unlike AddContent, which encodes
            // its value as text.
            grid.AddAttribute(8, "ChildContent", (RenderFragment)(item => item.AddMarkupContent(9, "<h2>Pay to Agent</h2>")));
            grid.CloseComponent();

            grid.OpenComponent<MudItem>(10);
            grid.AddAttribute(11, "xs", 12);
            grid.AddAttribute(12, "sm", 7);
            // A method group converts directly to RenderFragment because BuildMap already has the
            // signature void(RenderTreeBuilder).
            grid.AddAttribute(13, "ChildContent", (RenderFragment)BuildMap);
            grid.CloseComponent();

            grid.OpenComponent<MudItem>(14);
            grid.AddAttribute(15, "xs", 12);
            grid.AddAttribute(16, "sm", 5);
            grid.AddAttribute(17, "ChildContent", (RenderFragment)BuildAgentList);
            grid.CloseComponent();

            grid.OpenComponent<MudItem>(18);
            grid.AddAttribute(19, "xs", 12);
            grid.CloseComponent();
        }));
        builder.CloseComponent();
    }

    private void BuildMap(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudPaper>(0);
        builder.AddAttribute(1, "Class", "rounded-lg");
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(paper =>
        {
            paper.OpenComponent<Map>(3);
            paper.AddAttribute(4, "MapOptions", vm.MapOptions);
            // The reference capture has to follow every AddAttribute on the component, because
            // attributes must come right after the open frame. It assigns vm.MapRef only once the
            // Map has been rendered, so the view model can call into the map after the first
            // render but sees no instance before it.
            paper.AddComponentReferenceCapture(5, map => vm.MapRef = (Map)map);
            paper.CloseComponent();
            // This style block fixes the height of the element with id mapId at 600px and is
            // emitted as raw markup next to the map component.
            paper.AddMarkupContent(6, "<style>\r\n                #mapId {\r\n                    height: 600px;\r\n                }\r\n            </style>");
        }));
        builder.CloseComponent();
    }

    private void BuildAgentList(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudStack>(0);
        builder.AddAttribute(1, "ChildContent", (RenderFragment)(stack =>
        {
            // This search field has no Value or ValueChanged binding, so text typed into it is not
            // read anywhere in this component and does not narrow the agent list below.
            stack.OpenComponent<MudTextField<string>>(2);
            stack.AddAttribute(3, "Label", "Search");
            stack.AddAttribute(4, "Variant", Variant.Outlined);
            stack.AddAttribute(5, "InputType", InputType.Search);
            stack.AddAttribute(6, "Adornment", Adornment.End);
            stack.AddAttribute(7, "AdornmentIcon", SearchIcon);
            stack.CloseComponent();

            stack.OpenComponent<MudStack>(8);
            stack.AddAttribute(9, "Spacing", 5);
            // Spacing 5 sets the gap between cards; the inner stack keeps the cards separate from
            // the search field above.
            stack.AddAttribute(10, "ChildContent", (RenderFragment)(agents =>
            {
                // Each Agent yields exactly one card, in list order; an empty Employees collection
                // renders an empty stack. No key is set, so cards are matched by position when the
                // list changes between renders.
                foreach (Agent agent in vm.Employees)
                {
                    BuildAgentCard(agents, agent);
                }
            }));
            stack.CloseComponent();
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Builds one clickable card whose whole surface is a MudButton; everything inside it is laid
    /// out as a row of fixed-width columns so that cards line up vertically.
    /// </summary>
    private void BuildAgentCard(RenderTreeBuilder builder, Agent agent)
    {
        builder.OpenComponent<MudButton>(0);
        builder.AddAttribute(1, "Class", "d-flex align-start justify-start mud-width-full mud-elevation-1 pa-6 rounded-lg white");
        builder.AddAttribute(2, "Variant", Variant.Filled);
        builder.AddAttribute(3, "Color", Color.Default);
        // The lambda captures the agent of this iteration, because C# gives a foreach variable a
        // fresh copy each time, so each card passes its own Name. Passing this as the receiver
        // makes the component re-render after the handler runs. Component parameter names match
        // case-insensitively, so "onclick" binds to the button's OnClick.
        builder.AddAttribute(4, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => vm.OpenAgentProfile(agent.Name)));
        builder.AddAttribute(5, "ChildContent", (RenderFragment)(button =>
        {
            button.OpenComponent<MudStack>(6);
            button.AddAttribute(7, "AlignItems", (AlignItems?)AlignItems.Center);
            // Row true lays the four child stacks out horizontally: avatar, name and area,
            // accepted payment, rating.
            button.AddAttribute(8, "Row", true);
            button.AddAttribute(9, "ChildContent", (RenderFragment)(row =>
            {
                row.OpenComponent<MudAvatar>(10);
                // Every card shows the same fixed avatar image path; nothing from the agent
                // decides which image is used.
                row.AddAttribute(11, "ChildContent", (RenderFragment)(avatar => { avatar.OpenComponent<MudImage>(0); avatar.AddAttribute(1, "Src", "images/mony.jpg"); avatar.CloseComponent(); }));
                // Attribute order among AddAttribute calls does not matter, so setting Style after
                // ChildContent is valid as long as both come before any child frame.
                row.AddAttribute(12, "Style", "width: 60px; height: 60px;");
                row.CloseComponent();

                row.OpenComponent<MudStack>(13);
                row.AddAttribute(14, "AlignItems", (AlignItems?)AlignItems.Start);
                row.AddAttribute(15, "Spacing", 0);
                // The fixed widths here and in the next two columns (140, 110 and 100 px) keep the
                // columns aligned from card to card whatever the length of the agent's name or
                // area.
                row.AddAttribute(16, "Style", "width: 140px");
                row.AddAttribute(17, "ChildContent", (RenderFragment)(info =>
                {
                    info.OpenComponent<MudText>(18);
                    info.AddAttribute(19, "Typo", Typo.h6);
                    info.AddAttribute(20, "Class", "ma-0");
                    // AddContent encodes agent.Name as text, so any markup characters in a name
                    // are displayed literally rather than parsed as HTML.
                    info.AddAttribute(21, "ChildContent", (RenderFragment)(name => name.AddContent(22, agent.Name)));
                    info.CloseComponent();

                    // The chip's height and padding are narrowed through inline style so the area
                    // label fits under the name without making the column taller.
                    info.OpenComponent<MudChip<string>>(23);
                    info.AddAttribute(24, "Color", Color.Primary);
                    info.AddAttribute(25, "Style", "padding: 0 8px 0 8px; margin: 0; height: 19px");
                    info.AddAttribute(26, "ChildContent", (RenderFragment)(chip =>
                    {
                        chip.OpenComponent<MudText>(27);
                        chip.AddAttribute(28, "Style", "font-size: 9pt; font-weight: bold; margin: 0 0 0 0");
                        // A null Area renders nothing inside the chip, which leaves only its
                        // coloured padding visible.
                        chip.AddAttribute(29, "ChildContent", (RenderFragment)(area => area.AddContent(30, agent.Area)));
                        chip.CloseComponent();
                    }));
                    info.CloseComponent();
                }));
                row.CloseComponent();

                row.OpenComponent<MudStack>(31);
                row.AddAttribute(32, "Style", "width: 110px");
                row.AddAttribute(33, "Justify", (Justify?)Justify.Center);
                row.AddAttribute(34, "AlignItems", (AlignItems?)AlignItems.Center);
                row.AddAttribute(35, "ChildContent", (RenderFragment)(accepts =>
                {
                    accepts.OpenComponent<MudText>(36);
                    accepts.AddAttribute(37, "Class", "justify-center");
                    accepts.AddAttribute(38, "Style", "font-size: 9pt; color: slategray");
                    accepts.AddAttribute(39, "ChildContent", (RenderFragment)(label => label.AddContent(40, "Accepts")));
                    accepts.CloseComponent();

                    accepts.OpenComponent<MudAvatar>(41);
                    accepts.AddAttribute(42, "Size", Size.Small);
                    accepts.AddAttribute(43, "Class", "justify-center");
                    // This avatar shows the same embedded image on every card; it does not change
                    // per agent.
                    accepts.AddAttribute(44, "ChildContent", (RenderFragment)(avatar => { avatar.OpenComponent<MudImage>(0); avatar.AddAttribute(1, "Src", AcceptedPaymentImage); avatar.CloseComponent(); }));
                    accepts.CloseComponent();
                }));
                row.CloseComponent();

                row.OpenComponent<MudStack>(45);
                row.AddAttribute(46, "Style", "width: 100px");
                row.AddAttribute(47, "Justify", (Justify?)Justify.Center);
                row.AddAttribute(48, "AlignItems", (AlignItems?)AlignItems.Center);
                row.AddAttribute(49, "ChildContent", (RenderFragment)(rating =>
                {
                    rating.OpenComponent<MudText>(50);
                    // The negative bottom margin class pulls the "Rating" label closer to the
                    // stars beneath it.
                    rating.AddAttribute(51, "Class", "justify-center mb--3");
                    rating.AddAttribute(52, "Style", "font-size: 9pt; color: slategray");
                    rating.AddAttribute(53, "ChildContent", (RenderFragment)(label => label.AddContent(54, "Rating")));
                    rating.CloseComponent();

                    // ReadOnly stops users from changing the rating, and no selected value is
                    // passed, so each card shows the component's default rather than a figure
                    // taken from the agent.
                    rating.OpenComponent<MudRating>(55);
                    rating.AddAttribute(56, "ReadOnly", true);
                    rating.AddAttribute(57, "Class", "justify-end");
                    rating.AddAttribute(58, "Style", "width: 100px");
                    rating.CloseComponent();
                }));
                row.CloseComponent();
            }));
            button.CloseComponent();
        }));
        builder.CloseComponent();
    }
}
