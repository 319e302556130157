// Stand-in for the FisSst.BlazorMaps package, which NuGet does not serve here and whose map tiles
// can't be reached: a plain map container with the members this project calls.
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace FisSst.BlazorMaps
{
    public class LatLng
    {
        public LatLng(double lat, double lng)
        {
            Lat = lat;
            Lng = lng;
        }

        public double Lat { get; }
        public double Lng { get; }
    }

    public class MapOptions
    {
        public string DivId { get; set; }
        public LatLng Center { get; set; }
        public int Zoom { get; set; }
    }

    /// <summary>Renders the map's container element, with the id and centre its options give.</summary>
    public class Map : ComponentBase
    {
        [Parameter] public MapOptions MapOptions { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "id", MapOptions?.DivId);
            builder.AddAttribute(2, "data-center", MapOptions?.Center == null ? null : $"{MapOptions.Center.Lat},{MapOptions.Center.Lng}");
            builder.AddAttribute(3, "data-zoom", MapOptions?.Zoom);
            builder.CloseElement();
        }
    }
}
