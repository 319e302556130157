/*
 * Builds an agent-finder page directly with Blazor's render tree API. It shows a heading, then a
 * responsive grid with a map on one side and a search field above a list of agent cards on the
 * other. The map takes its options from the injected FindAgentsViewModel and hands its own
 * instance back through agentsvm.MapRef, so that view model is where map state is shared. Each
 * card is built from one entry of agentsvm.Employees. Clicking a card passes that agent's name to
 * OpenPayments on the vm inherited from the base class.
 */
using FisSst.BlazorMaps;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using ObriTor.ViewModels;

namespace ObriTor.Views.Layouts.Forms
{
    /// <summary>
    /// Derives from User.MembershipApplication, which supplies the vm used by the card click
    /// handler. Because the BuildRenderTree override below never calls the base version, none of
    /// the base class's markup is rendered. Only the tree built here appears.
    /// </summary>
    public class AgentsForm : User.MembershipApplication
    {
        /// <summary>
        /// Dependency injection sets this property before the first render, so BuildRenderTree
        /// reads MapOptions and Employees without a null check on agentsvm. Whether MapRef and
        /// Employees are shared with other components depends on the lifetime with which the view
        /// model is registered.
        /// </summary>
        [Inject]
        private FindAgentsViewModel agentsvm { get; set; }

        /// <summary>
        /// Each literal sequence number marks a fixed source position, and the renderer diffs on
        /// these positions between renders. They must stay constant at each call site and must
        /// never be computed at run time, or the diff cannot match old frames to new ones.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<MudStack>(0);
            // None of the ChildContent lambdas run at this point. Each one runs when its owning
            // component renders, so the reads of agentsvm inside them happen at that later time.
            builder.AddAttribute(1, "ChildContent", (RenderFragment)(page =>
            {
                page.OpenComponent<MudText>(2);
                page.AddAttribute(3, "Typo", Typo.h6);
                page.AddAttribute(4, "Align", Align.Center);
                page.AddAttribute(5, "Class", "ma-4");
                page.AddAttribute(6, "ChildContent", (RenderFragment)(title => title.AddContent(7, "Find Agent")));
                page.CloseComponent();

                // The columns add up to 12. From the sm breakpoint upward the map takes 7/12 of
                // the row and the list takes 5/12. On extra-small screens both items have xs 12,
                // so they stack at full width.
                page.OpenComponent<MudGrid>(9);
                page.AddAttribute(10, "Justify", Justify.Center);
                page.AddAttribute(11, "ChildContent", (RenderFragment)(grid =>
                {
                    grid.OpenComponent<MudItem>(12);
                    grid.AddAttribute(13, "xs", 12);
                    grid.AddAttribute(14, "sm", 7);
                    grid.AddAttribute(15, "ChildContent", (RenderFragment)(mapItem =>
                    {
                        mapItem.OpenComponent<MudPaper>(16);
                        mapItem.AddAttribute(17, "Class", "rounded-lg");
                        mapItem.AddAttribute(18, "ChildContent", (RenderFragment)(paper =>
                        {
                            paper.OpenComponent<FisSst.BlazorMaps.Map>(19);
                            // MapOptions is read on every render of this paper. Handing the Map a
                            // different options object gives it new parameters on the next render.
                            paper.AddAttribute(20, "MapOptions", agentsvm.MapOptions);
                            // The renderer assigns the reference only after the Map component has
                            // been created. MapRef is therefore not yet set during the first
                            // render or the initialisation that precedes it. Code that drives the
                            // map through MapRef must wait until after that render, for example in
                            // OnAfterRender. The callback runs again if the Map is ever recreated.
                            paper.AddComponentReferenceCapture(21, value => agentsvm.MapRef = (FisSst.BlazorMaps.Map)value);
                            paper.CloseComponent();
                            // Emitted as raw markup after the map. It gives any element with id
                            // mapId a fixed 600px height, so the rule only takes effect if such an
                            // element exists on the page.
                            paper.AddMarkupContent(23, "<style>\r\n                        #mapId {\r\n                            height: 600px;\r\n                        }\r\n                    </style>");
                        }));
                        mapItem.CloseComponent();
                    }));
                    grid.CloseComponent();

                    grid.OpenComponent<MudItem>(25);
                    grid.AddAttribute(26, "xs", 12);
                    grid.AddAttribute(27, "sm", 5);
                    grid.AddAttribute(28, "ChildContent", (RenderFragment)(listItem =>
                    {
                        listItem.OpenComponent<MudStack>(29);
                        listItem.AddAttribute(30, "ChildContent", (RenderFragment)(listStack =>
                        {
                            listStack.OpenComponent<MudTextField<string>>(31);
                            listStack.AddAttribute(32, "Label", "Search");
                            listStack.AddAttribute(33, "Variant", Variant.Outlined);
                            listStack.AddAttribute(34, "InputType", InputType.Search);
                            listStack.AddAttribute(35, "Adornment", Adornment.End);
                            // AdornmentIcon is given SVG path markup rather than an icon name. The
                            // string is placed inside the icon's svg element as its content.
                            listStack.AddAttribute(36, "AdornmentIcon", "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M15.5 14h-.79l-.28-.27C15.41 12.59 16 11.11 16 9.5 16 5.91 13.09 3 9.5 3S3 5.91 3 9.5 5.91 16 9.5 16c1.61 0 3.09-.59 4.23-1.57l.27.28v.79l5 4.99L20.49 19l-4.99-5zm-6 0C7.01 14 5 11.99 5 9.5S7.01 5 9.5 5 14 7.01 14 9.5 11.99 14 9.5 14z\"/>");
                            listStack.CloseComponent();

                            listStack.OpenComponent<MudStack>(38);
                            listStack.AddAttribute(39, "Spacing", 5);
                            listStack.AddAttribute(40, "ChildContent", (RenderFragment)(agents =>
                            {
                                // The card list is rebuilt from the current contents of Employees
                                // each time this stack renders. An empty collection yields no
                                // cards, and a null collection makes the foreach throw during
                                // rendering. Every card shares sequence number 41 and has no key,
                                // so the diff matches cards by position. Inserting an agent at the
                                // front, for example, updates every following card in place
                                // instead of moving them.
                                foreach (var agent in agentsvm.Employees)
                                {
                                    agents.OpenComponent<MudButton>(41);
                                    agents.AddAttribute(42, "Class", "d-flex align-start justify-start mud-width-full mud-elevation-1 pa-6 rounded-lg white");
                                    agents.AddAttribute(43, "Variant", Variant.Filled);
                                    agents.AddAttribute(44, "Color", Color.Default);
                                    // A foreach variable is scoped to each iteration, so every
                                    // lambda captures its own agent. With agents A then B, the
                                    // first button calls OpenPayments("A") and the second calls
                                    // OpenPayments("B"). Passing this as the receiver makes this
                                    // component re-render after the handler finishes.
                                    agents.AddAttribute(45, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => vm.OpenPayments(agent.Name)));
                                    agents.AddAttribute(46, "ChildContent", (RenderFragment)(card =>
                                    {
                                        card.OpenComponent<MudStack>(47);
                                        card.AddAttribute(48, "AlignItems", (AlignItems?)AlignItems.Center);
                                        card.AddAttribute(49, "Row", true);
                                        card.AddAttribute(50, "ChildContent", (RenderFragment)(row =>
                                        {
                                            row.OpenComponent<MudAvatar>(51);
                                            // Sequence numbers restart at 0 here because MudAvatar
                                            // renders this fragment into its own part of the tree,
                                            // separate from this builder's. Every card uses the
                                            // same avatar image path.
                                            row.AddAttribute(52, "ChildContent", (RenderFragment)(avatar => { avatar.OpenComponent<MudImage>(0); avatar.AddAttribute(1, "Src", "images/mony.jpg"); avatar.CloseComponent(); }));
                                            row.AddAttribute(53, "Style", "width: 60px; height: 60px;");
                                            row.CloseComponent();

                                            row.OpenComponent<MudStack>(55);
                                            row.AddAttribute(56, "AlignItems", (AlignItems?)AlignItems.Start);
                                            row.AddAttribute(57, "Spacing", 0);
                                            row.AddAttribute(58, "Style", "width: 140px");
                                            row.AddAttribute(59, "ChildContent", (RenderFragment)(info =>
                                            {
                                                info.OpenComponent<MudText>(60);
                                                info.AddAttribute(61, "Typo", Typo.h6);
                                                info.AddAttribute(62, "Class", "ma-0");
                                                // AddContent writes agent.Name as text, not markup,
                                                // so any angle brackets in a name are shown
                                                // literally instead of being parsed as HTML.
                                                info.AddAttribute(63, "ChildContent", (RenderFragment)(name => name.AddContent(64, agent.Name)));
                                                info.CloseComponent();

                                                info.OpenComponent<MudChip<string>>(66);
                                                info.AddAttribute(67, "Color", Color.Primary);
                                                info.AddAttribute(68, "Style", "padding: 0 8px 0 8px; margin: 0; height: 19px");
                                                info.AddAttribute(69, "ChildContent", (RenderFragment)(chip =>
                                                {
                                                    chip.OpenComponent<MudText>(70);
                                                    chip.AddAttribute(71, "Style", "font-size: 9pt; font-weight: bold; margin: 0 0 0 0");
                                                    // The chip shows agent.Area with the same text
                                                    // encoding as the name. The fixed 19px height keeps
                                                    // the chip from growing the card.
                                                    chip.AddAttribute(72, "ChildContent", (RenderFragment)(area => area.AddContent(73, agent.Area)));
                                                    chip.CloseComponent();
                                                }));
                                                info.CloseComponent();
                                            }));
                                            row.CloseComponent();

                                            row.OpenComponent<MudStack>(75);
                                            row.AddAttribute(76, "Style", "width: 110px");
                                            row.AddAttribute(77, "Justify", (Justify?)Justify.Center);
                                            row.AddAttribute(78, "AlignItems", (AlignItems?)AlignItems.Center);
                                            row.AddAttribute(79, "ChildContent", (RenderFragment)(accepts =>
                                            {
                                                accepts.OpenComponent<MudText>(80);
                                                accepts.AddAttribute(81, "Class", "justify-center");
                                                accepts.AddAttribute(82, "Style", "font-size: 9pt; color: slategray");
                                                accepts.AddAttribute(83, "ChildContent", (RenderFragment)(label => label.AddContent(84, "Accepts")));
                                                accepts.CloseComponent();

                                                accepts.OpenComponent<MudAvatar>(86);
                                                accepts.AddAttribute(87, "Size", Size.Small);
                                                accepts.AddAttribute(88, "Class", "justify-center");
                                                // The "Accepts" image is embedded as a data URI. It
                                                // is loaded without a separate file request and is
                                                // identical on every card, whatever the agent.
                                                accepts.AddAttribute(89, "ChildContent", (RenderFragment)(avatar => { avatar.OpenComponent<MudImage>(0); avatar.AddAttribute(1, "Src", "data:image/jpeg;base64,/9j/4AAQSkZJRgABAQAAAQABAAD/2wCEAAkGBxMQDxIREBIQEhIRERUREBYPEBUQFRgWFRUWFxUWExYYHSggGBsnGxgTIjEhJikrLi4wFx8zOjUsNygtLisBCgoKDg0OGxAQGy0lHyUvLS0rLS4tKy0rMi8uKy4rKy0tLS03LS0tKysvLi0rLS4tLzctLS0tLS0tLTU2LS0uLf/AABEIAOEA4QMBIgACEQEDEQH/xAAbAAEAAwEBAQEAAAAAAAAAAAAABQYHBAMCAf/EAEEQAAIBAgIGBgYIBAYDAAAAAAABAgMRBAUGEiExQVEiYXGBkaETMnKxwdEHIzNCUmKS4RRTgvEWQ1SywvCTotL/xAAaAQEAAgMBAAAAAAAAAAAAAAAAAgMBBAUG/8QALREBAAICAQIEBAUFAAAAAAAAAAECAxEEEiEFMUGhMlFh4RMicYHwFBVSkdH/2gAMAwEAAhEDEQA/AP1gMHtnBAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAABgMAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAABgMAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAABgMAAAAAAAA88RXjTi5TajFb2wPQ5cZmNKj9pNJ8ltl4IrmZ6RTneNK8I8/vP/5INu+173vuWRT5pRVZcRpSv8un31HbyXzOGppFXe5wj7MF8bkQCfTCWoSDzvEfzX+mPyPWnpBXX3lL2oL4WIm5+jpg0sWH0pl/mU0+uDa8nf3kvgs5o1dkZasvwz6L7uD7mUYGJpDGoaSClZbnlSjZN68Pwye1ey+BbMDjoVo60HfmnsafJormswjMOkAEWAAAAAAAAAAAAAAYDAAAAAD8bsrvYltdwPLGYqNKDnN2S8W+CXWUjM8xnXleWyK9WK3L5vrPXO8ydeps9SOyC98n1sji2tdd04gOrA5fUrO1OOzjJ7IrtZI5HknpbVKl1T4Lc5fJFuw2H9WnTj1QjCPkkha+iZQOD0ZhHbVk5vlHox+b8iUo5dSh6tOC/pTfiy85ToNUmlLET9Gn92FpT73uXmWbCaJ4SmvslN86rc/J7PI5ebxTDSdRO/0X042S3eezKNRcl4I8quDpz9anB9sUbSsmw6Vv4eh/4ofI5sTozhKi20ILrp3pv/1sa8eMY996ynPCt6Sw3FaOUZ+prU31PWXen8Giv5jk1Wjta1ofihtXeuBuGZ6B7G8NUfsVfhJL3rvKdjMJOjN06sHCS3qS4c1wa6zo8fmY8vwT+3qovjvj+KGYEtoxOSxMUtzjJT7ErrzsTON0cp1Ja0G6d96STj3LgdeWZVDDp6t3J7HKW+3JckbU3iYQmYd4AK0H7GN3ZbW+R7ywNRK+r4NN+B0ZPFa0nxSVu/f8CUNfJmmttQxMq2DtzSjqz1lul7+JxF9bdUbZAAZAAAAAAYDAAAACC0qx2pTVKL21NsvZXzfuZOlDznE+lrzlwT1Y9kdi+feSrG5ShxEpkGWenqXl9nDbLrfCPz/cjEruy2t7EX7LcIqNKMFvSvJ85Peyy86hmZSGBwcqs40qUbyk7RS2Lv5JI1HR3R+nhIbLSqtdObW3sjyicGg2TKjR9NNfWVkmr/dhviu/e+7kWg8v4hzJyWnHWfyx7/Z0ONgisdU+YCA0l0mhhFqRSnWauo32RXOb+G9me5jnVfENurUk0/uxerBf0r43ZVxvD8maOryhPLya0nXnLW3i6adnOCfJzR6qSe1beww+x04PH1aLvSqTg/yy2d63PvNy3g/b8t+/6KI5vzhtBU/pFoReGhN2141FGL42kndeSfcR2A09koWrUteS+9Tlq37YtbO4gtIM+qYySckoQj6kE72vvbfFlfE4GemaLWjUR6pZuRjtjmI9USADvuck8LlycU53u9tk7WPPHYFRWtG9lvT296JHD1NaCa4r+59yjdNPc1Zmj+LaLblHaCwdbUmnw3PsZPFdqQ1W0+DsTmCqa1OL6rPu2FnIr5WJfOYUtam+a6S7v2uQZZGV2rDVk1ybRnj27TDNXyADZZAAAAABgMAAAB4Y6tqUqk/wwk1222Gel40ilbC1OyK8ZxRRy2idUlo9Q18TC+6N5v8Ap3edjRMlwfp8TSpcJzWt7K2y8kykaHw+sqPlBLxf7GnfR/S1sbf8FKcl4xj/AMma3MyTTHa0ekJUr1XiGlpW2I4M+zJYbDzqva0rQXOT2RX/AHkyQKR9JWIdqFPg3Ob7VZR/3SPK8TFGXNWk+X8l1M1+ikypNetKcpTm3KUm5Sb4tnwAeuiNdoccBJ6O5S8XXVO7UUnOo1vUVbd1ttI0WloxhIxSVCDtxneT722aXJ5+PBbpncz9F2Lj2yRuGTg1v/DmF/09H9I/w7hf9PR/Qa393x/4z7Lf6K3zhkgNalo3hXs/h6XdG3mijaYZBHCTjKnf0VS9k3dxkuF+Ktu7y/j+I481+iImJQyca1I248oqdGUeTuu/+x3kTlD6bXOPxRLGc0avLTnzQ2ZwtUfWk/h8DqyeXRkuTv4r9jyzhdKL6n7xk72y7F8S23fCl6JQhMyjarLrs/ImyIzZfWL2V72V8f42K+biABupAAAAAAwGAAAAjdI1fC1P6f8AfEpBoGZ0tehUjxcJW7bXXmZ+W0TqsGh8vrKi5wT8H+5p/wBHs7Yxr8VGSX6oP4MyXRmtq4mK/HFw8dq80jRdHcZ6HF0aj2JT1Zdkui3537jV5tJvitWPklSenJEtfKL9JdJ62HnwtOL7ei18fAvRD6VZX/E4aUI+vHp0/ajfZ3ptd55fh5YxZq2ny/72dTPTrxzEMnAa57OdwetcZN6IZrHDYnWqbITi6cnyu00+y68zUqNWM0pRalF7U4tNPsaMSPyyOdy/D657dcTqf9tnDyZxxrW24gw7VXJGhfR7lPo6UsRJWlVsobPuLj3vySObyvD4wY+ub7+mvu2sXJnJbp6fdbymfSVP6uhHi6kpeEbf8i5mb/SFjNfFRprdShZ+1La/LVKvDaTbkR9NynyraxyhMoX1j9l+9EuR2Tw2Sl2Je9/AkTtZ53dxp80XnD6Uex+8ZP60uxe8881lepbkkvj8ToyeOyT5tLw/uWz2ws+iQIjN/tF7K97Jchczleq+pJeRXx/jK+blABupAAAAAAwGAAAAGf5lhvRVpw4KTt2PavKxoBXNLcFdRrLh0J9n3X47O9E6TqUoVulUcZKS3xaa7VtRoOExCq04zjukr/NeNzPCd0ZzLUl6Kb6M30W+EuXY/eSvG42zMN+0OzdYnDpSf1tJKFTm192XevNMnjG8ozKeGqqrT3rZJPdKPGLNWyfNaeKpqpTfVKL9aL5SR5Xn8ScN+qvwz7fR0eNmi8dM+avaV6J+mk62Hsqj2zg9im+afCXk/fQa9GUJOM4yhJb1JOL8Gbac+LwVOqrVacJr88VLwvuJcXxK+KOm8bj3Yy8WLTuvZi4Su7La3usas9FMG3f0C7pzS8Lnbgsqo0fsqVOD5qKv47zct4vj1+Ws7/b7qY4VvWYUrRvQ+dRqpiouFNbVTeyUvaX3V1b+w0GMbKy2JbFbYfp44rEwpQlOpJRjFXblsRyORyMnIvu37Q3MeKuOOzxzbMI4ajOrPdFbFxlJ+rFdrMfxNeVScqk3eU5OUu1u5LaT59LGVNl40ofZxe9/ml1+4hTveH8ScNN2+Kf5pz+Tm/EtqPKE/hKWpBLqu+1nq2cuFxsZRV2lJLbd28DyzDGLVcYu7ex23Jcdo6LTbUtPSNrVNaTlzd/kTOX09WnHr2+P7WIfD0teajze3s4lgRdyJ1EVhmQr9eetOT5tk1jKurTk+NrLtZAmeNXzkqAA2UgAAAAAYDAAAAD4rUlOLjJXUlZrqZ9gCgZlgpUKjg92+L5rgzlL7mmXxrw1XsktsJcn8ikYvDSpTcJqzXg1zT4ourbacSsORZ6mlSrPbuhN8eqT59f/AF2rAY6pQmqlKTjJctzXKS3NGXErlmeVKNovpw5Se1ey/gQvji0aNa7w3XKdOacko4mLpy/FFOUH3LbHz7Sz4THUqqvSqQmvySUvG24wbB53Rqff1HyqdHz3PxJCL4rua+ZyM3hOO07rPT7w2acu9fijbcbnnWxEIK85Rguc5KK8WYwsVU/mVP1y+Z5ybe13b5vaa8eDz639vunPN+nu0rNNNMPSuqbdaX5Nke+b+Fyi5xnVbFSvVl0U+jCOyK7uL62QWKzSjS9acb8o9J+CK/mOkc53jSWpHm/W+UTpcbgY8Pesbn5y18ma+Tz8k9jM2o0nqzn0uKinJrttuPfCYyFWOtTkpLjwa7U9qM9bJbRipJYmKW6UZKXYk2vO3ib001CrS5gArRSGTpa0udlbs4/AlCvUarg7x2M7JZpK2yKT57/I1cuK1rbhGYM2rXkoLhtfa/295wH7KV3d7W95+GxSvTGkoAASAAAAAAYDAAAAAAAOXMMBCvHVmt3qyW9dnyOoGWVGzLKKlB3a1ocJR3d/IjzSWiIxuj9KptjenL8m7vj8rE4v82Yspp9060o+rKUfZk4+4lsTo3Wj6urNdT1X4P5nBUy6tHfSqfpb80T3EpbFmNb+bU/WzyqYmcvWnOXtSbH8PP8ABP8AQ/kfdPA1ZbqdR/0S+Q7DnBK4fR+vLfFQX55L3K7JfB6NU47aknUfJdGPzZibRDG1cwOBqVpWpxvzb2RXay35RlMcOr+tNq0pfCK4I76dNRSjFKKW5JWR9Fc22xMgAIogAAAAAAAAAAAAAwGAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAwGAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAwGAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAwAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAf//Z"); avatar.CloseComponent(); }));
                                                accepts.CloseComponent();
                                            }));
                                            row.CloseComponent();

                                            row.OpenComponent<MudStack>(91);
                                            row.AddAttribute(92, "Style", "width: 100px");
                                            row.AddAttribute(93, "Justify", (Justify?)Justify.Center);
                                            row.AddAttribute(94, "AlignItems", (AlignItems?)AlignItems.Center);
                                            row.AddAttribute(95, "ChildContent", (RenderFragment)(rating =>
                                            {
                                                rating.OpenComponent<MudText>(96);
                                                rating.AddAttribute(97, "Class", "justify-center mb--3");
                                                rating.AddAttribute(98, "Style", "font-size: 9pt; color: slategray");
                                                rating.AddAttribute(99, "ChildContent", (RenderFragment)(label => label.AddContent(100, "Rating")));
                                                rating.CloseComponent();

                                                // No rating value is passed, so this shows whatever
                                                // MudRating displays by default for every agent.
                                                // ReadOnly stops clicks on the stars from changing
                                                // it, which also keeps clicks on the rating from
                                                // acting as rating input inside the card's button.
                                                rating.OpenComponent<MudRating>(102);
                                                rating.AddAttribute(103, "ReadOnly", true);
                                                rating.AddAttribute(104, "Class", "justify-end");
                                                rating.AddAttribute(105, "Style", "width: 100px");
                                                rating.CloseComponent();
                                            }));
                                            row.CloseComponent();
                                        }));
                                        card.CloseComponent();
                                    }));
                                    agents.CloseComponent();
                                }
                            }));
                            listStack.CloseComponent();
                        }));
                        listItem.CloseComponent();
                    }));
                    grid.CloseComponent();

                    // This third full-width grid item is given no child content, so it renders as
                    // an empty item below the map and the list.
                    grid.OpenComponent<MudItem>(107);
                    grid.AddAttribute(108, "xs", 12);
                    grid.CloseComponent();
                }));
                page.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }
}
