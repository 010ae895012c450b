// Placeholder: the art is missing, so TableView16 is a blank 16x16 image.
using System.Drawing;

namespace ThermalResources.Properties
{
    public static class Resources
    {
        public static Image TableView16 { get; } = new Bitmap(16, 16);
    }
}
